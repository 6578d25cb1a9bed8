namespace Alnonex.Framework.AddIns
{
    partial class UCExToBank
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
            this.hsPanelExToBank = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel86 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel197 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanel53 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel55 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnOutQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpOutEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpOutStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanel54 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPaymentQuery2 = new DevExpress.XtraGrid.GridControl();
            this.dgvPaymentQueryView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel21 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel52 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel50 = new Alnonex.Framework.HSControls.hsLabel();
            this.btnOutOpr = new Alnonex.Framework.HSControls.hsButton();
            this.hsGroupBox6 = new Alnonex.Framework.HSControls.hsGroupBox();
            this.tbOutFundPassword = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel45 = new Alnonex.Framework.HSControls.hsLabel();
            this.cmbOutMoneyType = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.tbOutAmount = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel41 = new Alnonex.Framework.HSControls.hsLabel();
            this.cmbOutBnakName = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsPanelExToBank.SuspendLayout();
            this.hsPanel86.SuspendLayout();
            this.hsPanel53.SuspendLayout();
            this.hsPanel55.SuspendLayout();
            this.hsPanel54.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQuery2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryView2)).BeginInit();
            this.hsPanel21.SuspendLayout();
            this.hsGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutMoneyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutBnakName)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelExToBank
            // 
            this.hsPanelExToBank.Controls.Add(this.hsPanel86);
            this.hsPanelExToBank.Controls.Add(this.hsPanel53);
            this.hsPanelExToBank.Controls.Add(this.hsPanel21);
            this.hsPanelExToBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelExToBank.Location = new System.Drawing.Point(0, 0);
            this.hsPanelExToBank.Name = "hsPanelExToBank";
            this.hsPanelExToBank.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelExToBank.TabIndex = 7;
            // 
            // hsPanel86
            // 
            this.hsPanel86.Controls.Add(this.hsLabel197);
            this.hsPanel86.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel86.Location = new System.Drawing.Point(302, 0);
            this.hsPanel86.Name = "hsPanel86";
            this.hsPanel86.Size = new System.Drawing.Size(1023, 227);
            this.hsPanel86.TabIndex = 5;
            this.hsPanel86.Visible = false;
            // 
            // hsLabel197
            // 
            this.hsLabel197.CustomTheme = false;
            this.hsLabel197.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel197.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.hsLabel197.Location = new System.Drawing.Point(6, 19);
            this.hsLabel197.Name = "hsLabel197";
            this.hsLabel197.Size = new System.Drawing.Size(389, 39);
            this.hsLabel197.TabIndex = 1;
            this.hsLabel197.Text = "此业务需到网上营业厅办理";
            this.hsLabel197.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsPanel53
            // 
            this.hsPanel53.Controls.Add(this.hsPanel55);
            this.hsPanel53.Controls.Add(this.hsPanel54);
            this.hsPanel53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel53.Location = new System.Drawing.Point(302, 0);
            this.hsPanel53.Name = "hsPanel53";
            this.hsPanel53.Size = new System.Drawing.Size(1023, 227);
            this.hsPanel53.TabIndex = 4;
            // 
            // hsPanel55
            // 
            this.hsPanel55.Controls.Add(this.btnOutQuery);
            this.hsPanel55.Controls.Add(this.dtpOutEndDate);
            this.hsPanel55.Controls.Add(this.dtpOutStartDate);
            this.hsPanel55.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel55.Location = new System.Drawing.Point(0, 0);
            this.hsPanel55.Name = "hsPanel55";
            this.hsPanel55.Size = new System.Drawing.Size(1023, 42);
            this.hsPanel55.TabIndex = 1;
            this.hsPanel55.Visible = false;
            // 
            // btnOutQuery
            // 
            this.btnOutQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnOutQuery.CustomTheme = false;
            this.btnOutQuery.Location = new System.Drawing.Point(457, 9);
            this.btnOutQuery.Name = "btnOutQuery";
            this.btnOutQuery.Size = new System.Drawing.Size(57, 23);
            this.btnOutQuery.TabIndex = 2;
            this.btnOutQuery.Text = "查询";
            this.btnOutQuery.UseVisualStyleBackColor = false;
            this.btnOutQuery.Click += new System.EventHandler(this.btnOutQuery_Click);
            // 
            // dtpOutEndDate
            // 
            this.dtpOutEndDate.LabelText = "终止日期";
            this.dtpOutEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpOutEndDate.Name = "dtpOutEndDate";
            this.dtpOutEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpOutEndDate.TabIndex = 1;
            this.dtpOutEndDate.Value = new System.DateTime(2016, 12, 13, 10, 48, 55, 9);
            // 
            // dtpOutStartDate
            // 
            this.dtpOutStartDate.LabelText = "起始日期";
            this.dtpOutStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpOutStartDate.Name = "dtpOutStartDate";
            this.dtpOutStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpOutStartDate.TabIndex = 0;
            this.dtpOutStartDate.Value = new System.DateTime(2016, 12, 13, 10, 48, 55, 14);
            // 
            // hsPanel54
            // 
            this.hsPanel54.Controls.Add(this.dgvPaymentQuery2);
            this.hsPanel54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel54.Location = new System.Drawing.Point(0, 0);
            this.hsPanel54.Name = "hsPanel54";
            this.hsPanel54.Size = new System.Drawing.Size(1023, 227);
            this.hsPanel54.TabIndex = 2;
            // 
            // dgvPaymentQuery2
            // 
            this.dgvPaymentQuery2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentQuery2.Location = new System.Drawing.Point(0, 0);
            this.dgvPaymentQuery2.MainView = this.dgvPaymentQueryView2;
            this.dgvPaymentQuery2.Name = "dgvPaymentQuery2";
            this.dgvPaymentQuery2.Size = new System.Drawing.Size(1023, 227);
            this.dgvPaymentQuery2.TabIndex = 1;
            this.dgvPaymentQuery2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPaymentQueryView2});
            // 
            // dgvPaymentQueryView2
            // 
            this.dgvPaymentQueryView2.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvPaymentQueryView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentQueryView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView2.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvPaymentQueryView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPaymentQueryView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentQueryView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView2.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPaymentQueryView2.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentQueryView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView2.ColumnPanelRowHeight = 26;
            this.dgvPaymentQueryView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvPaymentQueryView2.GridControl = this.dgvPaymentQuery2;
            this.dgvPaymentQueryView2.GroupRowHeight = 23;
            this.dgvPaymentQueryView2.Name = "dgvPaymentQueryView2";
            this.dgvPaymentQueryView2.OptionsBehavior.Editable = false;
            this.dgvPaymentQueryView2.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPaymentQueryView2.OptionsMenu.EnableColumnMenu = false;
            this.dgvPaymentQueryView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPaymentQueryView2.OptionsView.ColumnAutoWidth = false;
            this.dgvPaymentQueryView2.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPaymentQueryView2.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPaymentQueryView2.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPaymentQueryView2.OptionsView.ShowGroupPanel = false;
            this.dgvPaymentQueryView2.OptionsView.ShowIndicator = false;
            this.dgvPaymentQueryView2.RowHeight = 23;
            this.dgvPaymentQueryView2.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPaymentQueryView2_CustomColumnDisplayText);
            // 
            // hsPanel21
            // 
            this.hsPanel21.Controls.Add(this.hsLabel52);
            this.hsPanel21.Controls.Add(this.hsLabel50);
            this.hsPanel21.Controls.Add(this.btnOutOpr);
            this.hsPanel21.Controls.Add(this.hsGroupBox6);
            this.hsPanel21.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel21.Location = new System.Drawing.Point(0, 0);
            this.hsPanel21.Name = "hsPanel21";
            this.hsPanel21.Size = new System.Drawing.Size(302, 227);
            this.hsPanel21.TabIndex = 3;
            // 
            // hsLabel52
            // 
            this.hsLabel52.CustomTheme = false;
            this.hsLabel52.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel52.ForeColor = System.Drawing.Color.Red;
            this.hsLabel52.Location = new System.Drawing.Point(114, 130);
            this.hsLabel52.Name = "hsLabel52";
            this.hsLabel52.Size = new System.Drawing.Size(182, 24);
            this.hsLabel52.TabIndex = 57;
            this.hsLabel52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel50
            // 
            this.hsLabel50.CustomTheme = false;
            this.hsLabel50.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel50.ForeColor = System.Drawing.Color.Red;
            this.hsLabel50.Location = new System.Drawing.Point(8, 130);
            this.hsLabel50.Name = "hsLabel50";
            this.hsLabel50.Size = new System.Drawing.Size(100, 24);
            this.hsLabel50.TabIndex = 56;
            this.hsLabel50.Text = "可转金额:";
            this.hsLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOutOpr
            // 
            this.btnOutOpr.BackColor = System.Drawing.Color.Transparent;
            this.btnOutOpr.CustomTheme = false;
            this.btnOutOpr.Location = new System.Drawing.Point(188, 166);
            this.btnOutOpr.Name = "btnOutOpr";
            this.btnOutOpr.Size = new System.Drawing.Size(75, 23);
            this.btnOutOpr.TabIndex = 5;
            this.btnOutOpr.Text = "提交申请";
            this.btnOutOpr.UseVisualStyleBackColor = false;
            this.btnOutOpr.Click += new System.EventHandler(this.btnOutOpr_Click);
            // 
            // hsGroupBox6
            // 
            this.hsGroupBox6.Controls.Add(this.tbOutFundPassword);
            this.hsGroupBox6.Controls.Add(this.hsLabel45);
            this.hsGroupBox6.Controls.Add(this.cmbOutMoneyType);
            this.hsGroupBox6.Controls.Add(this.tbOutAmount);
            this.hsGroupBox6.Controls.Add(this.hsLabel41);
            this.hsGroupBox6.Controls.Add(this.cmbOutBnakName);
            this.hsGroupBox6.Location = new System.Drawing.Point(12, 10);
            this.hsGroupBox6.Name = "hsGroupBox6";
            this.hsGroupBox6.Size = new System.Drawing.Size(258, 88);
            this.hsGroupBox6.TabIndex = 0;
            this.hsGroupBox6.TabStop = false;
            // 
            // tbOutFundPassword
            // 
            this.tbOutFundPassword.CustomTheme = false;
            this.tbOutFundPassword.ForeColor = System.Drawing.Color.Black;
            this.tbOutFundPassword.Location = new System.Drawing.Point(76, 37);
            this.tbOutFundPassword.Name = "tbOutFundPassword";
            this.tbOutFundPassword.PasswordChar = '*';
            this.tbOutFundPassword.Size = new System.Drawing.Size(100, 21);
            this.tbOutFundPassword.TabIndex = 3;
            this.tbOutFundPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOutFundPassword_KeyDown);
            // 
            // hsLabel45
            // 
            this.hsLabel45.Location = new System.Drawing.Point(14, 36);
            this.hsLabel45.Name = "hsLabel45";
            this.hsLabel45.Size = new System.Drawing.Size(61, 23);
            this.hsLabel45.TabIndex = 62;
            this.hsLabel45.Text = "支付密码:";
            this.hsLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOutMoneyType
            // 
            this.cmbOutMoneyType.DefaultSelect = 0;
            this.cmbOutMoneyType.EnableLostFocusValidate = true;
            this.cmbOutMoneyType.KeyName = "money_type";
            this.cmbOutMoneyType.LabelText = "转账币种";
            this.cmbOutMoneyType.Location = new System.Drawing.Point(6, 13);
            this.cmbOutMoneyType.Name = "cmbOutMoneyType";
            this.cmbOutMoneyType.Size = new System.Drawing.Size(245, 21);
            this.cmbOutMoneyType.TabIndex = 2;
            this.cmbOutMoneyType.VisibleColumnIndexs = "1";
            this.cmbOutMoneyType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOutMoneyType_KeyDown);
            // 
            // tbOutAmount
            // 
            this.tbOutAmount.CustomTheme = false;
            this.tbOutAmount.ForeColor = System.Drawing.Color.Red;
            this.tbOutAmount.Location = new System.Drawing.Point(76, 62);
            this.tbOutAmount.Name = "tbOutAmount";
            this.tbOutAmount.Size = new System.Drawing.Size(100, 21);
            this.tbOutAmount.TabIndex = 4;
            this.tbOutAmount.Enter += new System.EventHandler(this.tbOutAmount_Enter);
            this.tbOutAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOutAmount_KeyDown);
            this.tbOutAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbOutAmount_KeyPress);
            this.tbOutAmount.Validating += new System.ComponentModel.CancelEventHandler(this.tbOutAmount_Validating);
            // 
            // hsLabel41
            // 
            this.hsLabel41.Location = new System.Drawing.Point(14, 60);
            this.hsLabel41.Name = "hsLabel41";
            this.hsLabel41.Size = new System.Drawing.Size(61, 23);
            this.hsLabel41.TabIndex = 55;
            this.hsLabel41.Text = "转账金额:";
            this.hsLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOutBnakName
            // 
            this.cmbOutBnakName.DefaultSelect = 0;
            this.cmbOutBnakName.EnableLostFocusValidate = true;
            this.cmbOutBnakName.LabelText = "转账银行";
            this.cmbOutBnakName.Location = new System.Drawing.Point(7, 14);
            this.cmbOutBnakName.Name = "cmbOutBnakName";
            this.cmbOutBnakName.Size = new System.Drawing.Size(245, 21);
            this.cmbOutBnakName.TabIndex = 0;
            this.cmbOutBnakName.Visible = false;
            this.cmbOutBnakName.VisibleColumnIndexs = "bank_no_name";
            this.cmbOutBnakName.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbOutBnakName_ValueChanged);
            this.cmbOutBnakName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOutBnakName_KeyDown);
            // 
            // UCExToBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelExToBank);
            this.Name = "UCExToBank";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelExToBank.ResumeLayout(false);
            this.hsPanel86.ResumeLayout(false);
            this.hsPanel53.ResumeLayout(false);
            this.hsPanel55.ResumeLayout(false);
            this.hsPanel54.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQuery2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryView2)).EndInit();
            this.hsPanel21.ResumeLayout(false);
            this.hsGroupBox6.ResumeLayout(false);
            this.hsGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutMoneyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutBnakName)).EndInit();
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelExToBank;
        private Alnonex.Framework.HSControls.hsPanel hsPanel86;
        private Alnonex.Framework.HSControls.hsLabel hsLabel197;
        private Alnonex.Framework.HSControls.hsPanel hsPanel53;
        private Alnonex.Framework.HSControls.hsPanel hsPanel54;
        private DevExpress.XtraGrid.GridControl dgvPaymentQuery2;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPaymentQueryView2;
        private Alnonex.Framework.HSControls.hsPanel hsPanel55;
        private Alnonex.Framework.HSControls.hsButton btnOutQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpOutEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpOutStartDate;
        private Alnonex.Framework.HSControls.hsPanel hsPanel21;
        private Alnonex.Framework.HSControls.hsLabel hsLabel52;
        private Alnonex.Framework.HSControls.hsLabel hsLabel50;
        private Alnonex.Framework.HSControls.hsButton btnOutOpr;
        private Alnonex.Framework.HSControls.hsGroupBox hsGroupBox6;
        private Alnonex.Framework.HSControls.hsTextBox tbOutFundPassword;
        private Alnonex.Framework.HSControls.hsLabel hsLabel45;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbOutMoneyType;
        private Alnonex.Framework.HSControls.hsTextBox tbOutAmount;
        private Alnonex.Framework.HSControls.hsLabel hsLabel41;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbOutBnakName;
    }
}
