/*
 * Asks for the quantity of an exit application. The code, name, type and minimum boxes are
 * disabled and public, so the caller fills them before showing the form, and the user only sets
 * numericUpDown1. Commit warns and leaves the form open unless the quantity is above zero and,
 * when a minimum is given, not below it. Only then is DialogResult OK. Cancel sets Cancel and
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Exit application form. The caller reads DialogResult, which is OK only after both quantity
    /// checks pass.
    /// </summary>
    public class QuitForm : Form
    {
        public TextBox otc_code;
        public Alnonex.Framework.HSControls.hsLabel hsLabel3;
        public TextBox otc_name;
        public Alnonex.Framework.HSControls.hsLabel hsLabel1;
        public Alnonex.Framework.HSControls.hsLabel hsLabel2;
        public TextBox quit_type;
        public Alnonex.Framework.HSControls.hsLabel hsLabel4;
        public Alnonex.Framework.HSControls.hsButton btnCommit;
        public Alnonex.Framework.HSControls.hsButton hsButton1;
        public NumericUpDown numericUpDown1;
        /// <summary>
        /// Read by btnCommit_Click as the lower bound on the quantity; leaving it empty turns that
        /// check off.
        /// </summary>
        public TextBox minAmount;
        public Alnonex.Framework.HSControls.hsLabel hsLabel5;
        private IContainer components = null;

        public QuitForm()
        {
            InitializeComponent();
            // These lines must run after InitializeComponent, or the designer text would replace
            // them.
            hsLabel3.Text = GlobalData.productName + "代码";
            hsLabel1.Text = GlobalData.productName + "名称";
        }

        #region 事件
        private void hsButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // NumericUpDown keeps its default minimum of 0, so this check catches a quantity of
            // zero.
            if (this.numericUpDown1.Value <= 0)
            {
                MessageBox.Show("委托数量不能为0", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning here leaves DialogResult unset, so the form stays open and the user
                // can correct the entry.
                return;
            }
            // An empty minimum skips the check. Text that is not numeric makes Convert.ToDecimal
            // throw. Example: with a minimum of 100, an entry of 50 is rejected.
            if (this.minAmount.Text != "" && this.numericUpDown1.Value < Convert.ToDecimal(this.minAmount.Text))
            {
                MessageBox.Show("委托数量不能少于最少数量", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Set only once both checks above pass; this is the value the caller reads.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.otc_code = new TextBox();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.otc_name = new TextBox();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.quit_type = new TextBox();
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            this.btnCommit = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton1 = new Alnonex.Framework.HSControls.hsButton();
            this.numericUpDown1 = new NumericUpDown();
            this.minAmount = new TextBox();
            this.hsLabel5 = new Alnonex.Framework.HSControls.hsLabel();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // otc_code
            // 
            this.otc_code.Enabled = false;
            this.otc_code.Location = new Point(110, 20);
            this.otc_code.Name = "otc_code";
            this.otc_code.Size = new Size(117, 21);
            this.otc_code.TabIndex = 67;
            // 
            // hsLabel3
            // 
            this.hsLabel3.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel3.Location = new Point(24, 19);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new Size(73, 23);
            this.hsLabel3.TabIndex = 66;
            this.hsLabel3.Text = "知票代码";
            this.hsLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // otc_name
            // 
            this.otc_name.Enabled = false;
            this.otc_name.Location = new Point(110, 48);
            this.otc_name.Name = "otc_name";
            this.otc_name.Size = new Size(117, 21);
            this.otc_name.TabIndex = 69;
            // 
            // hsLabel1
            // 
            this.hsLabel1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel1.Location = new Point(24, 47);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new Size(73, 23);
            this.hsLabel1.TabIndex = 68;
            this.hsLabel1.Text = "知票名称";
            this.hsLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hsLabel2
            // 
            this.hsLabel2.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel2.Location = new Point(24, 131);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new Size(73, 23);
            this.hsLabel2.TabIndex = 72;
            this.hsLabel2.Text = "委托数量";
            this.hsLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // quit_type
            // 
            this.quit_type.Enabled = false;
            this.quit_type.Location = new Point(110, 76);
            this.quit_type.Name = "quit_type";
            this.quit_type.Size = new Size(117, 21);
            this.quit_type.TabIndex = 71;
            // 
            // hsLabel4
            // 
            this.hsLabel4.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel4.Location = new Point(24, 75);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new Size(73, 23);
            this.hsLabel4.TabIndex = 70;
            this.hsLabel4.Text = "退出类型";
            this.hsLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCommit
            // 
            this.btnCommit.BackColor = Color.Transparent;
            this.btnCommit.CustomTheme = false;
            this.btnCommit.Location = new Point(47, 168);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new Size(75, 23);
            this.btnCommit.TabIndex = 73;
            this.btnCommit.Text = "申请";
            this.btnCommit.UseVisualStyleBackColor = false;
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            // 
            // hsButton1
            // 
            this.hsButton1.BackColor = Color.Transparent;
            this.hsButton1.CustomTheme = false;
            this.hsButton1.Location = new Point(128, 168);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new Size(75, 23);
            this.hsButton1.TabIndex = 74;
            this.hsButton1.Text = "取消";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new EventHandler(this.hsButton1_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new Point(110, 132);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(117, 21);
            this.numericUpDown1.TabIndex = 75;
            // 
            // minAmount
            // 
            this.minAmount.Enabled = false;
            this.minAmount.ForeColor = Color.Red;
            this.minAmount.Location = new Point(110, 104);
            this.minAmount.Name = "minAmount";
            this.minAmount.Size = new Size(117, 21);
            this.minAmount.TabIndex = 77;
            // 
            // hsLabel5
            // 
            this.hsLabel5.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel5.Location = new Point(24, 103);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new Size(73, 23);
            this.hsLabel5.TabIndex = 78;
            this.hsLabel5.Text = "最少数量";
            this.hsLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // QuitForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(261, 204);
            this.Controls.Add(this.hsLabel5);
            this.Controls.Add(this.minAmount);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.hsButton1);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.hsLabel2);
            this.Controls.Add(this.quit_type);
            this.Controls.Add(this.hsLabel4);
            this.Controls.Add(this.otc_name);
            this.Controls.Add(this.hsLabel1);
            this.Controls.Add(this.otc_code);
            this.Controls.Add(this.hsLabel3);
            this.Name = "QuitForm";
            this.Text = "退市申请";
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
