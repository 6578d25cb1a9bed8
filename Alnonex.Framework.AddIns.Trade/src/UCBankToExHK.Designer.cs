namespace Alnonex.Framework.AddIns
{
    partial class UCBankToExHK
    {
        private System.ComponentModel.IContainer components = null;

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
            this.hsPanelBankToExHK = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel24 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel26 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPaymentQueryHK1 = new DevExpress.XtraGrid.GridControl();
            this.dgvPaymentQueryHK1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel25 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnInCancleHK = new Alnonex.Framework.HSControls.hsButton();
            this.btnInQueryHK = new Alnonex.Framework.HSControls.hsButton();
            this.dtpInEndDateHK = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpInStartDateHK = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanel23 = new Alnonex.Framework.HSControls.hsPanel();
            this.lbInAssetextHK = new Alnonex.Framework.HSControls.hsLabel();
            this.btnInOprHK = new Alnonex.Framework.HSControls.hsButton();
            this.hsGroupBox1 = new Alnonex.Framework.HSControls.hsGroupBox();
            this.tbInAmountHK = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel186 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbInApplyAmountHK = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel156 = new Alnonex.Framework.HSControls.hsLabel();
            this.cmbInMoneyTypeHK = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.cmbInBankAccountHK = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.cmbInBankNameHK = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsPanelBankToExHK.SuspendLayout();
            this.hsPanel24.SuspendLayout();
            this.hsPanel26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK1View)).BeginInit();
            this.hsPanel25.SuspendLayout();
            this.hsPanel23.SuspendLayout();
            this.hsGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInMoneyTypeHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInBankAccountHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInBankNameHK)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelBankToExHK
            // 
            this.hsPanelBankToExHK.Controls.Add(this.hsPanel24);
            this.hsPanelBankToExHK.Controls.Add(this.hsPanel23);
            this.hsPanelBankToExHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelBankToExHK.Location = new System.Drawing.Point(0, 0);
            this.hsPanelBankToExHK.Name = "hsPanelBankToExHK";
            this.hsPanelBankToExHK.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBankToExHK.TabIndex = 12;
            // 
            // hsPanel24
            // 
            this.hsPanel24.Controls.Add(this.hsPanel26);
            this.hsPanel24.Controls.Add(this.hsPanel25);
            this.hsPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel24.Location = new System.Drawing.Point(302, 0);
            this.hsPanel24.Name = "hsPanel24";
            this.hsPanel24.Size = new System.Drawing.Size(1023, 227);
            this.hsPanel24.TabIndex = 1;
            // 
            // hsPanel26
            // 
            this.hsPanel26.Controls.Add(this.dgvPaymentQueryHK1);
            this.hsPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel26.Location = new System.Drawing.Point(0, 42);
            this.hsPanel26.Name = "hsPanel26";
            this.hsPanel26.Size = new System.Drawing.Size(1023, 185);
            this.hsPanel26.TabIndex = 1;
            // 
            // dgvPaymentQueryHK1
            // 
            this.dgvPaymentQueryHK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentQueryHK1.Location = new System.Drawing.Point(0, 0);
            this.dgvPaymentQueryHK1.MainView = this.dgvPaymentQueryHK1View;
            this.dgvPaymentQueryHK1.Name = "dgvPaymentQueryHK1";
            this.dgvPaymentQueryHK1.Size = new System.Drawing.Size(1023, 185);
            this.dgvPaymentQueryHK1.TabIndex = 10;
            this.dgvPaymentQueryHK1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPaymentQueryHK1View});
            // 
            // dgvPaymentQueryHK1View
            // 
            this.dgvPaymentQueryHK1View.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvPaymentQueryHK1View.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK1View.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvPaymentQueryHK1View.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK1View.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvPaymentQueryHK1View.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPaymentQueryHK1View.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvPaymentQueryHK1View.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK1View.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPaymentQueryHK1View.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK1View.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvPaymentQueryHK1View.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK1View.ColumnPanelRowHeight = 26;
            this.dgvPaymentQueryHK1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvPaymentQueryHK1View.GridControl = this.dgvPaymentQueryHK1;
            this.dgvPaymentQueryHK1View.GroupRowHeight = 23;
            this.dgvPaymentQueryHK1View.Name = "dgvPaymentQueryHK1View";
            this.dgvPaymentQueryHK1View.OptionsBehavior.Editable = false;
            this.dgvPaymentQueryHK1View.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPaymentQueryHK1View.OptionsMenu.EnableColumnMenu = false;
            this.dgvPaymentQueryHK1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPaymentQueryHK1View.OptionsView.ColumnAutoWidth = false;
            this.dgvPaymentQueryHK1View.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPaymentQueryHK1View.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPaymentQueryHK1View.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPaymentQueryHK1View.OptionsView.ShowGroupPanel = false;
            this.dgvPaymentQueryHK1View.OptionsView.ShowIndicator = false;
            this.dgvPaymentQueryHK1View.RowHeight = 23;
            this.dgvPaymentQueryHK1View.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPaymentQueryHK1View_CustomColumnDisplayText);
            // 
            // hsPanel25
            // 
            this.hsPanel25.Controls.Add(this.btnInCancleHK);
            this.hsPanel25.Controls.Add(this.btnInQueryHK);
            this.hsPanel25.Controls.Add(this.dtpInEndDateHK);
            this.hsPanel25.Controls.Add(this.dtpInStartDateHK);
            this.hsPanel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel25.Location = new System.Drawing.Point(0, 0);
            this.hsPanel25.Name = "hsPanel25";
            this.hsPanel25.Size = new System.Drawing.Size(1023, 42);
            this.hsPanel25.TabIndex = 0;
            // 
            // btnInCancleHK
            // 
            this.btnInCancleHK.BackColor = System.Drawing.Color.Transparent;
            this.btnInCancleHK.CustomTheme = false;
            this.btnInCancleHK.Location = new System.Drawing.Point(529, 9);
            this.btnInCancleHK.Name = "btnInCancleHK";
            this.btnInCancleHK.Size = new System.Drawing.Size(57, 23);
            this.btnInCancleHK.TabIndex = 3;
            this.btnInCancleHK.Text = "撤单";
            this.btnInCancleHK.UseVisualStyleBackColor = false;
            this.btnInCancleHK.Click += new System.EventHandler(this.btnInCancleHK_Click);
            // 
            // btnInQueryHK
            // 
            this.btnInQueryHK.BackColor = System.Drawing.Color.Transparent;
            this.btnInQueryHK.CustomTheme = false;
            this.btnInQueryHK.Location = new System.Drawing.Point(457, 9);
            this.btnInQueryHK.Name = "btnInQueryHK";
            this.btnInQueryHK.Size = new System.Drawing.Size(57, 23);
            this.btnInQueryHK.TabIndex = 2;
            this.btnInQueryHK.Text = "查询";
            this.btnInQueryHK.UseVisualStyleBackColor = false;
            this.btnInQueryHK.Click += new System.EventHandler(this.btnInQueryHK_Click);
            // 
            // dtpInEndDateHK
            // 
            this.dtpInEndDateHK.LabelText = "终止日期";
            this.dtpInEndDateHK.Location = new System.Drawing.Point(231, 11);
            this.dtpInEndDateHK.Name = "dtpInEndDateHK";
            this.dtpInEndDateHK.Size = new System.Drawing.Size(220, 21);
            this.dtpInEndDateHK.TabIndex = 1;
            this.dtpInEndDateHK.Value = new System.DateTime(2016, 10, 24, 9, 28, 6, 715);
            this.dtpInEndDateHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpInEndDateHK_KeyDown);
            // 
            // dtpInStartDateHK
            // 
            this.dtpInStartDateHK.LabelText = "起始日期";
            this.dtpInStartDateHK.Location = new System.Drawing.Point(7, 11);
            this.dtpInStartDateHK.Name = "dtpInStartDateHK";
            this.dtpInStartDateHK.Size = new System.Drawing.Size(220, 21);
            this.dtpInStartDateHK.TabIndex = 0;
            this.dtpInStartDateHK.Value = new System.DateTime(2016, 10, 24, 9, 28, 6, 718);
            this.dtpInStartDateHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpInStartDateHK_KeyDown);
            // 
            // hsPanel23
            // 
            this.hsPanel23.Controls.Add(this.lbInAssetextHK);
            this.hsPanel23.Controls.Add(this.btnInOprHK);
            this.hsPanel23.Controls.Add(this.hsGroupBox1);
            this.hsPanel23.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel23.Location = new System.Drawing.Point(0, 0);
            this.hsPanel23.Name = "hsPanel23";
            this.hsPanel23.Size = new System.Drawing.Size(302, 227);
            this.hsPanel23.TabIndex = 0;
            // 
            // lbInAssetextHK
            // 
            this.lbInAssetextHK.Location = new System.Drawing.Point(11, 201);
            this.lbInAssetextHK.Name = "lbInAssetextHK";
            this.lbInAssetextHK.Size = new System.Drawing.Size(288, 55);
            this.lbInAssetextHK.TabIndex = 2;
            this.lbInAssetextHK.Text = "本交易中心当前汇率为0.820元人民币=1.000元港币";
            // 
            // btnInOprHK
            // 
            this.btnInOprHK.BackColor = System.Drawing.Color.Transparent;
            this.btnInOprHK.CustomTheme = false;
            this.btnInOprHK.Location = new System.Drawing.Point(196, 157);
            this.btnInOprHK.Name = "btnInOprHK";
            this.btnInOprHK.Size = new System.Drawing.Size(75, 23);
            this.btnInOprHK.TabIndex = 55;
            this.btnInOprHK.Text = "提交申请";
            this.btnInOprHK.UseVisualStyleBackColor = false;
            this.btnInOprHK.Click += new System.EventHandler(this.btnInOprHK_Click);
            this.btnInOprHK.Enter += new System.EventHandler(this.btnInOprHK_Enter);
            // 
            // hsGroupBox1
            // 
            this.hsGroupBox1.Controls.Add(this.tbInAmountHK);
            this.hsGroupBox1.Controls.Add(this.hsLabel186);
            this.hsGroupBox1.Controls.Add(this.tbInApplyAmountHK);
            this.hsGroupBox1.Controls.Add(this.hsLabel156);
            this.hsGroupBox1.Controls.Add(this.cmbInMoneyTypeHK);
            this.hsGroupBox1.Controls.Add(this.cmbInBankAccountHK);
            this.hsGroupBox1.Controls.Add(this.cmbInBankNameHK);
            this.hsGroupBox1.Location = new System.Drawing.Point(12, 10);
            this.hsGroupBox1.Name = "hsGroupBox1";
            this.hsGroupBox1.Size = new System.Drawing.Size(258, 140);
            this.hsGroupBox1.TabIndex = 0;
            this.hsGroupBox1.TabStop = false;
            // 
            // tbInAmountHK
            // 
            this.tbInAmountHK.CustomTheme = false;
            this.tbInAmountHK.Enabled = false;
            this.tbInAmountHK.ForeColor = System.Drawing.Color.Black;
            this.tbInAmountHK.Location = new System.Drawing.Point(78, 111);
            this.tbInAmountHK.Name = "tbInAmountHK";
            this.tbInAmountHK.Size = new System.Drawing.Size(100, 21);
            this.tbInAmountHK.TabIndex = 59;
            // 
            // hsLabel186
            // 
            this.hsLabel186.Location = new System.Drawing.Point(15, 111);
            this.hsLabel186.Name = "hsLabel186";
            this.hsLabel186.Size = new System.Drawing.Size(61, 23);
            this.hsLabel186.TabIndex = 55;
            this.hsLabel186.Text = "入金金额:";
            this.hsLabel186.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInApplyAmountHK
            // 
            this.tbInApplyAmountHK.CustomTheme = false;
            this.tbInApplyAmountHK.ForeColor = System.Drawing.Color.Red;
            this.tbInApplyAmountHK.Location = new System.Drawing.Point(78, 87);
            this.tbInApplyAmountHK.Name = "tbInApplyAmountHK";
            this.tbInApplyAmountHK.Size = new System.Drawing.Size(100, 21);
            this.tbInApplyAmountHK.TabIndex = 54;
            this.tbInApplyAmountHK.TextChanged += new System.EventHandler(this.tbInApplyAmountHK_TextChanged);
            this.tbInApplyAmountHK.Enter += new System.EventHandler(this.tbInApplyAmountHK_Enter);
            this.tbInApplyAmountHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInApplyAmountHK_KeyDown);
            this.tbInApplyAmountHK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbInApplyAmountHK_KeyPress);
            // 
            // hsLabel156
            // 
            this.hsLabel156.Location = new System.Drawing.Point(15, 87);
            this.hsLabel156.Name = "hsLabel156";
            this.hsLabel156.Size = new System.Drawing.Size(61, 23);
            this.hsLabel156.TabIndex = 53;
            this.hsLabel156.Text = "申请金额:";
            this.hsLabel156.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbInMoneyTypeHK
            // 
            this.cmbInMoneyTypeHK.DefaultSelect = 0;
            this.cmbInMoneyTypeHK.EnableLostFocusValidate = true;
            this.cmbInMoneyTypeHK.KeyName = "money_type";
            this.cmbInMoneyTypeHK.LabelText = "转账币种";
            this.cmbInMoneyTypeHK.Location = new System.Drawing.Point(7, 63);
            this.cmbInMoneyTypeHK.Name = "cmbInMoneyTypeHK";
            this.cmbInMoneyTypeHK.Size = new System.Drawing.Size(245, 21);
            this.cmbInMoneyTypeHK.TabIndex = 52;
            this.cmbInMoneyTypeHK.VisibleColumnIndexs = "1";
            this.cmbInMoneyTypeHK.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbInMoneyTypeHK_ValueChanged);
            this.cmbInMoneyTypeHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInMoneyTypeHK_KeyDown);
            // 
            // cmbInBankAccountHK
            // 
            this.cmbInBankAccountHK.DefaultSelect = 0;
            this.cmbInBankAccountHK.EnableLostFocusValidate = true;
            this.cmbInBankAccountHK.LabelText = "出入金账号";
            this.cmbInBankAccountHK.Location = new System.Drawing.Point(7, 38);
            this.cmbInBankAccountHK.Name = "cmbInBankAccountHK";
            this.cmbInBankAccountHK.Size = new System.Drawing.Size(245, 21);
            this.cmbInBankAccountHK.TabIndex = 51;
            this.cmbInBankAccountHK.VisibleColumnIndexs = "2";
            this.cmbInBankAccountHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInBankAccountHK_KeyDown);
            // 
            // cmbInBankNameHK
            // 
            this.cmbInBankNameHK.DefaultSelect = 0;
            this.cmbInBankNameHK.EnableLostFocusValidate = true;
            this.cmbInBankNameHK.LabelText = "出入金银行";
            this.cmbInBankNameHK.Location = new System.Drawing.Point(7, 14);
            this.cmbInBankNameHK.Name = "cmbInBankNameHK";
            this.cmbInBankNameHK.Size = new System.Drawing.Size(245, 21);
            this.cmbInBankNameHK.TabIndex = 50;
            this.cmbInBankNameHK.VisibleColumnIndexs = "3";
            this.cmbInBankNameHK.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbInBankNameHK_ValueChanged);
            this.cmbInBankNameHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInBankNameHK_KeyDown);
            // 
            // UCBankToExHK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelBankToExHK);
            this.Name = "UCBankToExHK";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBankToExHK.ResumeLayout(false);
            this.hsPanel24.ResumeLayout(false);
            this.hsPanel26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK1View)).EndInit();
            this.hsPanel25.ResumeLayout(false);
            this.hsPanel23.ResumeLayout(false);
            this.hsGroupBox1.ResumeLayout(false);
            this.hsGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInMoneyTypeHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInBankAccountHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInBankNameHK)).EndInit();
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelBankToExHK;
        private Alnonex.Framework.HSControls.hsPanel hsPanel24;
        private Alnonex.Framework.HSControls.hsPanel hsPanel26;
        private DevExpress.XtraGrid.GridControl dgvPaymentQueryHK1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPaymentQueryHK1View;
        private Alnonex.Framework.HSControls.hsPanel hsPanel25;
        private Alnonex.Framework.HSControls.hsButton btnInCancleHK;
        private Alnonex.Framework.HSControls.hsButton btnInQueryHK;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpInEndDateHK;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpInStartDateHK;
        private Alnonex.Framework.HSControls.hsPanel hsPanel23;
        private Alnonex.Framework.HSControls.hsLabel lbInAssetextHK;
        private Alnonex.Framework.HSControls.hsButton btnInOprHK;
        private Alnonex.Framework.HSControls.hsGroupBox hsGroupBox1;
        private Alnonex.Framework.HSControls.hsTextBox tbInAmountHK;
        private Alnonex.Framework.HSControls.hsLabel hsLabel186;
        private Alnonex.Framework.HSControls.hsTextBox tbInApplyAmountHK;
        private Alnonex.Framework.HSControls.hsLabel hsLabel156;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbInMoneyTypeHK;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbInBankAccountHK;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbInBankNameHK;
    }
}
