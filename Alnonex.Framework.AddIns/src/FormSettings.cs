/*
 * Settings dialog for the maximum number of workspaces, shown as a spin box limited to 1 to 50
 * with a design-time default of 5. On load it shows the maximum stored in AddInUtility. When the
 * OK button passes its automatic validation, the value is copied into Count, saved back to
 * AddInUtility, and the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.MVP;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.MVP.EventBroker;
using System.ComponentModel;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public class FormSettings : AddInFormBase
    {
        private IContainer components = null;
        private hsButton hsOK;
        private hsButton btnCancel;
        private hsPanel hsPanel1;
        private hsNumericUpDown txtCount;
        private hsLabel hsLabel1;
        private TextBox txtCountTextBox;
        /// <summary>
        /// Set only after a successful OK; otherwise it keeps its default of 0.
        /// </summary>
        public int Count;

        public FormSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造
        /// </summary>
        public FormSettings(int count)
        {
            InitializeComponent();
            // The Load handler later replaces this value with the stored workspace maximum.
            txtCount.Value = count;
            txtCount.DoubleClick += txtCountTextBox_DoubleClick;
            // The inner edit box is taken by position from the spin box's child controls. The
            // parameterless constructor skips this and leaves it null, which the KeyDown handler
            // checks for.
            txtCountTextBox = (TextBox)txtCount.Controls[1];
        }

        private void txtCountTextBox_DoubleClick(object sender, EventArgs e)
        {
            txtCountTextBox.SelectionLength = 0;
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            txtCount.Value = Convert.ToDecimal(AddInUtility.WorkSpaceMaxCount);
            Show();
        }


        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled stops typed characters from reaching the edit box.
            e.Handled = true;
        }

        private void txtCount_KeyDown(object sender, KeyEventArgs e)
        {
            // When the whole text is selected, the selection collapses to a caret at the end, so a
            // key cannot replace it.
            if (txtCountTextBox != null && txtCountTextBox.SelectionLength == txtCountTextBox.TextLength)
            {
                txtCountTextBox.SelectionLength = 0;
                txtCountTextBox.SelectionStart = txtCountTextBox.TextLength;
            }

            e.Handled = true;
        }

        private void hsOK_AfterAutoValidate(object sender, AutoValidateResultEventArgs e)
        {
            if (e.Result)
            {
                Count = Convert.ToInt32(txtCount.Value);
                DialogResult = DialogResult.OK;
                AddInUtility.WorkSpaceMaxCount = Convert.ToInt32(txtCount.Value);
            }
        }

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSettings));
            this.hsOK = new hsButton();
            this.btnCancel = new hsButton();
            this.hsPanel1 = new hsPanel();
            this.txtCount = new hsNumericUpDown();
            this.hsLabel1 = new hsLabel();
            this.hsPanel1.SuspendLayout();
            ((ISupportInitialize)(this.txtCount)).BeginInit();
            this.SuspendLayout();
            // 
            // hsOK
            // 
            this.hsOK.CommandType = (HSButton_CommandType)12;
            this.hsOK.EnableAutoValidate = true;
            this.hsOK.Image = ((Image)(resources.GetObject("hsOK.Image")));
            this.hsOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.hsOK.Location = new Point(122, 90);
            this.hsOK.Name = "hsOK";
            this.hsOK.Size = new Size(75, 23);
            this.hsOK.TabIndex = 1;
            this.hsOK.Text = " 确定";
            this.hsOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.hsOK.UseVisualStyleBackColor = true;
            this.hsOK.AfterAutoValidate += new EventHandler<AutoValidateResultEventArgs>(this.hsOK_AfterAutoValidate);
            // 
            // btnCancel
            // 
            this.btnCancel.CommandType = (HSButton_CommandType)20;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(203, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = " 取消";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.txtCount);
            this.hsPanel1.Controls.Add(this.hsLabel1);
            this.hsPanel1.Controls.Add(this.btnCancel);
            this.hsPanel1.Controls.Add(this.hsOK);
            this.hsPanel1.Dock = DockStyle.Fill;
            this.hsPanel1.Location = new Point(2, 24);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new Size(309, 124);
            this.hsPanel1.TabIndex = 3;
            // 
            // txtCount
            // 
            this.txtCount.Location = new Point(102, 41);
            this.txtCount.MaxAllow = true;
            this.txtCount.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(176, 21);
            this.txtCount.TabIndex = 4;
            this.toolTipBase.SetToolTip(this.txtCount, "请使用微调按钮或滚轮设置工作区数量");
            this.txtCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtCount.KeyDown += new KeyEventHandler(this.txtCount_KeyDown);
            this.txtCount.KeyPress += new KeyPressEventHandler(this.txtCount_KeyPress);
            // 
            // hsLabel1
            // 
            this.hsLabel1.Location = new Point(31, 43);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new Size(76, 23);
            this.hsLabel1.TabIndex = 3;
            this.hsLabel1.Text = "工作区数量:";
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(313, 150);
            this.ColorTable.Back = Color.WhiteSmoke;
            this.ColorTable.Border = Color.FromArgb(55, 126, 168);
            this.ColorTable.CaptionActive = Color.FromArgb(98, 167, 233);
            this.ColorTable.CaptionDeactive = Color.FromArgb(98, 167, 233);
            this.ColorTable.CaptionText = Color.FromArgb(40, 111, 152);
            this.ColorTable.ControlBoxActive = Color.FromArgb(51, 136, 204);
            this.ColorTable.ControlBoxDeactive = Color.FromArgb(88, 172, 218);
            this.ColorTable.ControlBoxHover = Color.FromArgb(37, 107, 151);
            this.ColorTable.ControlBoxInnerBorder = Color.FromArgb(128, 250, 250, 250);
            this.ColorTable.ControlBoxPressed = Color.FromArgb(27, 76, 111);
            this.ColorTable.ControlCloseBoxHover = Color.FromArgb(213, 66, 22);
            this.ColorTable.ControlCloseBoxPressed = Color.FromArgb(171, 53, 17);
            this.ColorTable.InnerBorder = Color.FromArgb(200, 250, 250, 250);
            this.Controls.Add(this.hsPanel1);
            this.Name = "FormSettings";
            this.ParentContainer = this.components;
            this.Text = "设置";
            this.Load += new EventHandler(this.FormSettings_Load);
            this.hsPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.txtCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
