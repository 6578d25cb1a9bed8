/*
 * Popup lookup list for a code typed into its text box. Each text change queries the global stock
 * data for matching IDs and names and rebinds the grid. Up and Down in the text box move the grid
 * selection, and Enter or a double-click picks the current row. Picking a row stores its ID
 * globally, raises the subscribed events and closes the popup. Losing focus closes it too, and
 * first raises keyBoardSendCode with null when nothing was sent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns {
    public class KeyBoardForm : Form {
        /// <summary>
        /// Raised with the picked code as sender, only when the global account is non-empty. When
        /// the popup is dismissed without a send, it is raised with a null sender.
        /// </summary>
        public event EventHandler keyBoardSendCode;
        /// <summary>
        /// Raised with null arguments after a pick, only when isExitStockFunc accepts the picked
        /// code.
        /// </summary>
        public event EventHandler keyBoardSendCodeToBJP;

        private hsPanel hsPanel1;
        private hsTextBox hsTextBox1;
        private hsPanel hsPanel2;
        private hsDataGridView KeyBoardDGV;
        private hsPanel hsPanel3;
        private hsButton hsButton1;
        private IContainer components = null;

        private DataTable stockInfo = null;
        /// <summary>
        /// The starting text goes into the box and the caret is placed after it, so typing
        /// continues the code. The default result stays Cancel, because no path here sets another
        /// result.
        /// </summary>
        public KeyBoardForm(String value) {
            InitializeComponent();
            // The grid shows only the code and name columns OnLoad adds, not columns made from the lookup table.
            KeyBoardDGV.AutoGenerateColumns = false;
            hsTextBox1.Focus();
            hsTextBox1.Text = value;
            hsTextBox1.SelectionStart = value.Length;
            this.DialogResult = DialogResult.Cancel;
            hsTextBox1.MaxLength = AddIns_Global_View.GlobalData.codeLength;
        }

        protected override void OnLoad(EventArgs e) {
            this.setDataTableColumn(KeyBoardDGV);

        }

        /// <summary>
        /// An empty box closes the popup. Otherwise the grid is rebound to the query result for the
        /// current text.
        /// </summary>
        private void hsTextBox1_TextChanged(object sender, EventArgs e) {
            if (hsTextBox1.Text.Length == 0) {
                this.Close();
            }
            //分析股票代码，在股票信息表里查找和股票代码或简称相关的记录
            String str = hsTextBox1.Text;
            stockInfo = AddIns_Global_View.GlobalData.GetSelectStockIDAndName(str);
            KeyBoardDGV.DataSource = stockInfo;
        }

        /// <summary>
        /// Adds the ID and name columns bound by column name; the Contains checks stop a second
        /// call from adding them twice. The name column takes the form width minus 58, for example
        /// 140 - 58 = 82 beside the 45-pixel ID column.
        /// </summary>
        private void setDataTableColumn(DataGridView dgv) {
            DataGridViewTextBoxColumn txtcCellId = new DataGridViewTextBoxColumn();
            txtcCellId.Name = "StockID";
            txtcCellId.Width = 45;
            txtcCellId.DataPropertyName = "StockID";

            if (!dgv.Columns.Contains("StockID"))
                dgv.Columns.Add(txtcCellId);
            DataGridViewTextBoxColumn txtcCellName = new DataGridViewTextBoxColumn();
            txtcCellName.Name = "StockName";
            txtcCellName.Width = this.Width - 58;
            txtcCellName.DataPropertyName = "StockName";
            txtcCellName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            if (!dgv.Columns.Contains("StockName"))
                dgv.Columns.Add(txtcCellName);
        }

        /// <summary>
        /// Enter publishes the current row's StockID and closes the popup. With no current row,
        /// nothing is sent and the popup stays open. Escape only closes.
        /// </summary>
        private void KeyBoardDGV_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                if (this.KeyBoardDGV.CurrentRow == null)
                    return;
                int index = this.KeyBoardDGV.CurrentRow.Index;
                String selectStockCode = (String)this.KeyBoardDGV.Rows[index].Cells["StockID"].Value;

                AddIns_Global_View.GlobalData.keyBoardSeleStockID = selectStockCode;
                if (this.keyBoardSendCode != null && AddIns_Global_View.GlobalData.account != "") {
                    // Set before Close so that a Deactivate during closing does not raise a
                    // second, null notification.
                    isSend = true;
                    this.keyBoardSendCode(selectStockCode, null);

                }
                if (this.keyBoardSendCodeToBJP != null) {
                    if (AddIns_Global_View.GlobalData.isExitStockFunc(selectStockCode)) {
                        this.keyBoardSendCodeToBJP(null, null);
                    }                    
                }
                this.Close();

            }
            else if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }

        private void KeyBoardDGV_DoubleClick(object sender, EventArgs e) {
            // Reuses the Enter path so that double-click and keyboard selection behave the same
            // way. It runs after the grid has finished its double-click, since the grid still
            // reads its handle then and the Enter path closes and disposes the popup.
            KeyEventArgs kk = new KeyEventArgs(Keys.Enter);
            this.BeginInvoke(new KeyEventHandler(this.KeyBoardDGV_KeyDown), sender, kk);
        }

        /// <summary>
        /// The focus stays in the text box while Up and Down move the grid's current row. With no
        /// current row the index is -1, so Down selects row 0. The bounds checks stop at the first
        /// and last rows, so with 3 rows a current index of 2 stays at 2.
        /// </summary>
        private void hsTextBox1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Down) {
                int index = this.KeyBoardDGV.CurrentRow == null ? -1 : this.KeyBoardDGV.CurrentRow.Index;
                if (index < this.KeyBoardDGV.Rows.Count - 1) {
                    this.KeyBoardDGV.CurrentCell = this.KeyBoardDGV.Rows[index + 1].Cells[0];
                    this.KeyBoardDGV.Rows[index + 1].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Up) {
                int index = this.KeyBoardDGV.CurrentRow == null ? -1 : this.KeyBoardDGV.CurrentRow.Index;
                if (index > 0) {
                    this.KeyBoardDGV.CurrentCell = this.KeyBoardDGV.Rows[index - 1].Cells[0];
                    this.KeyBoardDGV.Rows[index - 1].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Enter) {
                this.KeyBoardDGV_KeyDown(sender, e);
            }
            else if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
            // Set for every key, whether or not it is one of the four handled above.
            e.Handled = true;
        }

        private void hsButton1_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void hsButton1_MouseHover(object sender, EventArgs e) {
            this.hsButton1.BackgroundImage = Resources.jpjl_close_1;
        }

        private void hsButton1_MouseLeave(object sender, EventArgs e) {
            this.hsButton1.BackgroundImage = Resources.jpjl_close;
        }

        /// <summary>
        /// Marks that keyBoardSendCode has already been raised with a code, so that Deactivate does
        /// not also report a dismissal.
        /// </summary>
        public bool isSend = false;
        /// <summary>
        /// Runs when the popup loses focus. It reports a dismissal with a null sender unless a code
        /// was sent, then closes the popup.
        /// </summary>
        private void KeyBoardForm_Deactivate(object sender, EventArgs e) {
            if (this.keyBoardSendCode != null) {
                if (!isSend)
                    this.keyBoardSendCode(null, null);
            }
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KeyBoardForm));
            this.hsPanel1 = new hsPanel();
            this.hsTextBox1 = new hsTextBox();
            this.hsPanel2 = new hsPanel();
            this.KeyBoardDGV = new hsDataGridView();
            this.hsPanel3 = new hsPanel();
            this.hsButton1 = new hsButton();
            this.hsPanel1.SuspendLayout();
            this.hsPanel2.SuspendLayout();
            ((ISupportInitialize)(this.KeyBoardDGV)).BeginInit();
            this.hsPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.hsTextBox1);
            this.hsPanel1.Dock = DockStyle.Top;
            this.hsPanel1.Location = new Point(0, 17);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new Size(140, 16);
            this.hsPanel1.TabIndex = 0;
            // 
            // hsTextBox1
            // 
            this.hsTextBox1.BorderStyle = BorderStyle.None;
            this.hsTextBox1.IsSkipNextControl = false;
            this.hsTextBox1.Location = new Point(2, 0);
            this.hsTextBox1.Name = "hsTextBox1";
            this.hsTextBox1.Size = new Size(135, 14);
            this.hsTextBox1.TabIndex = 0;
            this.hsTextBox1.TextChanged += new EventHandler(this.hsTextBox1_TextChanged);
            this.hsTextBox1.KeyDown += new KeyEventHandler(this.hsTextBox1_KeyDown);
            // 
            // hsPanel2
            // 
            this.hsPanel2.Controls.Add(this.KeyBoardDGV);
            this.hsPanel2.Dock = DockStyle.Fill;
            this.hsPanel2.Location = new Point(0, 33);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new Size(140, 164);
            this.hsPanel2.TabIndex = 1;
            // 
            // KeyBoardDGV
            // 
            this.KeyBoardDGV.AllowUserToAddRows = false;
            this.KeyBoardDGV.AlternatingBackColor = Color.FromArgb(239, 241, 243);
            this.KeyBoardDGV.BackgroundColor = Color.FromArgb(239, 241, 243);
            this.KeyBoardDGV.BorderStyle = BorderStyle.None;
            this.KeyBoardDGV.CellBackColor = Color.FromArgb(239, 241, 243);
            this.KeyBoardDGV.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.KeyBoardDGV.CellSelectionBackColor = Color.FromArgb(251, 215, 100);
            this.KeyBoardDGV.CellSelectionForeColor = Color.Black;
            this.KeyBoardDGV.ColumnHeadersHeight = 4;
            this.KeyBoardDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.KeyBoardDGV.ColumnHeadersVisible = false;
            this.KeyBoardDGV.CustomTheme = false;
            this.KeyBoardDGV.Location = new Point(0, 0);
            this.KeyBoardDGV.Margin = new Padding(0);
            this.KeyBoardDGV.Name = "KeyBoardDGV";
            this.KeyBoardDGV.ReadOnly = true;
            this.KeyBoardDGV.RowHeadersVisible = false;
            this.KeyBoardDGV.RowTemplate.Height = 18;
            this.KeyBoardDGV.Size = new Size(140, 164);
            this.KeyBoardDGV.TabIndex = 0;
            this.KeyBoardDGV.DoubleClick += new EventHandler(this.KeyBoardDGV_DoubleClick);
            this.KeyBoardDGV.KeyDown += new KeyEventHandler(this.KeyBoardDGV_KeyDown);
            // 
            // hsPanel3
            // 
            this.hsPanel3.BackgroundImage = Resources.jpjl_title;
            this.hsPanel3.Controls.Add(this.hsButton1);
            this.hsPanel3.Dock = DockStyle.Top;
            this.hsPanel3.Location = new Point(0, 0);
            this.hsPanel3.Name = "hsPanel3";
            this.hsPanel3.Size = new Size(140, 17);
            this.hsPanel3.TabIndex = 1;
            // 
            // hsButton1
            // 
            this.hsButton1.BackColor = Color.Transparent;
            this.hsButton1.BackgroundImage = Resources.jpjl_close;
            this.hsButton1.CustomTheme = false;
            this.hsButton1.FlatAppearance.BorderSize = 0;
            this.hsButton1.FlatStyle = FlatStyle.Flat;
            this.hsButton1.Location = new Point(126, 3);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new Size(11, 11);
            this.hsButton1.TabIndex = 0;
            this.hsButton1.Text = "hsButton1";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new EventHandler(this.hsButton1_Click);
            this.hsButton1.MouseLeave += new EventHandler(this.hsButton1_MouseLeave);
            this.hsButton1.MouseHover += new EventHandler(this.hsButton1_MouseHover);
            // 
            // KeyBoardForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(246, 247, 248);
            this.ClientSize = new Size(140, 197);
            this.Controls.Add(this.hsPanel2);
            this.Controls.Add(this.hsPanel1);
            this.Controls.Add(this.hsPanel3);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyBoardForm";
            this.Text = "键盘精灵";
            this.Deactivate += new EventHandler(this.KeyBoardForm_Deactivate);
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel1.PerformLayout();
            this.hsPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.KeyBoardDGV)).EndInit();
            this.hsPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
