namespace Alnonex.Framework.AddIns
{
    partial class UCExToBankHK
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelExToBankHK = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel28 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel31 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPaymentQueryHK2 = new DevExpress.XtraGrid.GridControl();
            this.dgvPaymentQueryHK2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel29 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnOutCancleHK = new Alnonex.Framework.HSControls.hsButton();
            this.btnOutQueryHK = new Alnonex.Framework.HSControls.hsButton();
            this.dtpOutEndDateHK = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpOutStartDateHK = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanel27 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnOutOprHK = new Alnonex.Framework.HSControls.hsButton();
            this.hsGroupBox2 = new Alnonex.Framework.HSControls.hsGroupBox();
            this.tbOutAmountHK = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel187 = new Alnonex.Framework.HSControls.hsLabel();
            this.cmbOutBnakAccountHK = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.cmbOutBnakNameHK = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsPanelExToBankHK.SuspendLayout();
            this.hsPanel28.SuspendLayout();
            this.hsPanel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK2View)).BeginInit();
            this.hsPanel29.SuspendLayout();
            this.hsPanel27.SuspendLayout();
            this.hsGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutBnakAccountHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutBnakNameHK)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelExToBankHK
            // 
            this.hsPanelExToBankHK.Controls.Add(this.hsPanel28);
            this.hsPanelExToBankHK.Controls.Add(this.hsPanel27);
            this.hsPanelExToBankHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelExToBankHK.Location = new System.Drawing.Point(0, 0);
            this.hsPanelExToBankHK.Name = "hsPanelExToBankHK";
            this.hsPanelExToBankHK.Size = new System.Drawing.Size(1235, 227);
            this.hsPanelExToBankHK.TabIndex = 13;
            // 
            // hsPanel28
            // 
            this.hsPanel28.Controls.Add(this.hsPanel31);
            this.hsPanel28.Controls.Add(this.hsPanel29);
            this.hsPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel28.Location = new System.Drawing.Point(302, 0);
            this.hsPanel28.Name = "hsPanel28";
            this.hsPanel28.Size = new System.Drawing.Size(933, 227);
            this.hsPanel28.TabIndex = 1;
            // 
            // hsPanel31
            // 
            this.hsPanel31.Controls.Add(this.dgvPaymentQueryHK2);
            this.hsPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel31.Location = new System.Drawing.Point(0, 42);
            this.hsPanel31.Name = "hsPanel31";
            this.hsPanel31.Size = new System.Drawing.Size(933, 185);
            this.hsPanel31.TabIndex = 2;
            // 
            // dgvPaymentQueryHK2
            // 
            this.dgvPaymentQueryHK2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentQueryHK2.Location = new System.Drawing.Point(0, 0);
            this.dgvPaymentQueryHK2.MainView = this.dgvPaymentQueryHK2View;
            this.dgvPaymentQueryHK2.Name = "dgvPaymentQueryHK2";
            this.dgvPaymentQueryHK2.Size = new System.Drawing.Size(933, 185);
            this.dgvPaymentQueryHK2.TabIndex = 9;
            this.dgvPaymentQueryHK2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPaymentQueryHK2View});
            // 
            // dgvPaymentQueryHK2View
            // 
            this.dgvPaymentQueryHK2View.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvPaymentQueryHK2View.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK2View.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvPaymentQueryHK2View.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK2View.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvPaymentQueryHK2View.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPaymentQueryHK2View.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvPaymentQueryHK2View.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK2View.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPaymentQueryHK2View.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK2View.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvPaymentQueryHK2View.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryHK2View.ColumnPanelRowHeight = 26;
            this.dgvPaymentQueryHK2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvPaymentQueryHK2View.GridControl = this.dgvPaymentQueryHK2;
            this.dgvPaymentQueryHK2View.GroupRowHeight = 23;
            this.dgvPaymentQueryHK2View.Name = "dgvPaymentQueryHK2View";
            this.dgvPaymentQueryHK2View.OptionsBehavior.Editable = false;
            this.dgvPaymentQueryHK2View.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPaymentQueryHK2View.OptionsMenu.EnableColumnMenu = false;
            this.dgvPaymentQueryHK2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPaymentQueryHK2View.OptionsView.ColumnAutoWidth = false;
            this.dgvPaymentQueryHK2View.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPaymentQueryHK2View.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPaymentQueryHK2View.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPaymentQueryHK2View.OptionsView.ShowGroupPanel = false;
            this.dgvPaymentQueryHK2View.OptionsView.ShowIndicator = false;
            this.dgvPaymentQueryHK2View.RowHeight = 23;
            this.dgvPaymentQueryHK2View.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPaymentQueryHK2View_CustomColumnDisplayText);
            // 
            // hsPanel29
            // 
            this.hsPanel29.Controls.Add(this.btnOutCancleHK);
            this.hsPanel29.Controls.Add(this.btnOutQueryHK);
            this.hsPanel29.Controls.Add(this.dtpOutEndDateHK);
            this.hsPanel29.Controls.Add(this.dtpOutStartDateHK);
            this.hsPanel29.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel29.Location = new System.Drawing.Point(0, 0);
            this.hsPanel29.Name = "hsPanel29";
            this.hsPanel29.Size = new System.Drawing.Size(933, 42);
            this.hsPanel29.TabIndex = 1;
            // 
            // btnOutCancleHK
            // 
            this.btnOutCancleHK.BackColor = System.Drawing.Color.Transparent;
            this.btnOutCancleHK.CustomTheme = false;
            this.btnOutCancleHK.Location = new System.Drawing.Point(529, 9);
            this.btnOutCancleHK.Name = "btnOutCancleHK";
            this.btnOutCancleHK.Size = new System.Drawing.Size(57, 23);
            this.btnOutCancleHK.TabIndex = 3;
            this.btnOutCancleHK.Text = "撤单";
            this.btnOutCancleHK.UseVisualStyleBackColor = false;
            this.btnOutCancleHK.Click += new System.EventHandler(this.btnOutCancleHK_Click);
            // 
            // btnOutQueryHK
            // 
            this.btnOutQueryHK.BackColor = System.Drawing.Color.Transparent;
            this.btnOutQueryHK.CustomTheme = false;
            this.btnOutQueryHK.Location = new System.Drawing.Point(457, 9);
            this.btnOutQueryHK.Name = "btnOutQueryHK";
            this.btnOutQueryHK.Size = new System.Drawing.Size(57, 23);
            this.btnOutQueryHK.TabIndex = 2;
            this.btnOutQueryHK.Text = "查询";
            this.btnOutQueryHK.UseVisualStyleBackColor = false;
            this.btnOutQueryHK.Click += new System.EventHandler(this.btnOutQueryHK_Click);
            // 
            // dtpOutEndDateHK
            // 
            this.dtpOutEndDateHK.LabelText = "终止日期";
            this.dtpOutEndDateHK.Location = new System.Drawing.Point(231, 11);
            this.dtpOutEndDateHK.Name = "dtpOutEndDateHK";
            this.dtpOutEndDateHK.Size = new System.Drawing.Size(220, 21);
            this.dtpOutEndDateHK.TabIndex = 1;
            this.dtpOutEndDateHK.Value = new System.DateTime(2016, 10, 28, 11, 1, 6, 510);
            this.dtpOutEndDateHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpOutEndDateHK_KeyDown);
            // 
            // dtpOutStartDateHK
            // 
            this.dtpOutStartDateHK.LabelText = "起始日期";
            this.dtpOutStartDateHK.Location = new System.Drawing.Point(7, 11);
            this.dtpOutStartDateHK.Name = "dtpOutStartDateHK";
            this.dtpOutStartDateHK.Size = new System.Drawing.Size(220, 21);
            this.dtpOutStartDateHK.TabIndex = 0;
            this.dtpOutStartDateHK.Value = new System.DateTime(2016, 10, 28, 11, 1, 6, 516);
            this.dtpOutStartDateHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpOutStartDateHK_KeyDown);
            // 
            // hsPanel27
            // 
            this.hsPanel27.Controls.Add(this.btnOutOprHK);
            this.hsPanel27.Controls.Add(this.hsGroupBox2);
            this.hsPanel27.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel27.Location = new System.Drawing.Point(0, 0);
            this.hsPanel27.Name = "hsPanel27";
            this.hsPanel27.Size = new System.Drawing.Size(302, 227);
            this.hsPanel27.TabIndex = 2;
            // 
            // btnOutOprHK
            // 
            this.btnOutOprHK.BackColor = System.Drawing.Color.Transparent;
            this.btnOutOprHK.CustomTheme = false;
            this.btnOutOprHK.Location = new System.Drawing.Point(191, 98);
            this.btnOutOprHK.Name = "btnOutOprHK";
            this.btnOutOprHK.Size = new System.Drawing.Size(75, 23);
            this.btnOutOprHK.TabIndex = 3;
            this.btnOutOprHK.Text = "提交申请";
            this.btnOutOprHK.UseVisualStyleBackColor = false;
            this.btnOutOprHK.Click += new System.EventHandler(this.btnOutOprHK_Click);
            this.btnOutOprHK.Enter += new System.EventHandler(this.btnOutOprHK_Enter);
            // 
            // hsGroupBox2
            // 
            this.hsGroupBox2.Controls.Add(this.tbOutAmountHK);
            this.hsGroupBox2.Controls.Add(this.hsLabel187);
            this.hsGroupBox2.Controls.Add(this.cmbOutBnakAccountHK);
            this.hsGroupBox2.Controls.Add(this.cmbOutBnakNameHK);
            this.hsGroupBox2.Location = new System.Drawing.Point(12, 10);
            this.hsGroupBox2.Name = "hsGroupBox2";
            this.hsGroupBox2.Size = new System.Drawing.Size(258, 87);
            this.hsGroupBox2.TabIndex = 0;
            this.hsGroupBox2.TabStop = false;
            // 
            // tbOutAmountHK
            // 
            this.tbOutAmountHK.CustomTheme = false;
            this.tbOutAmountHK.ForeColor = System.Drawing.Color.Red;
            this.tbOutAmountHK.Location = new System.Drawing.Point(78, 61);
            this.tbOutAmountHK.Name = "tbOutAmountHK";
            this.tbOutAmountHK.Size = new System.Drawing.Size(100, 21);
            this.tbOutAmountHK.TabIndex = 2;
            this.tbOutAmountHK.Enter += new System.EventHandler(this.tbOutAmountHK_Enter);
            this.tbOutAmountHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOutAmountHK_KeyDown);
            this.tbOutAmountHK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbOutAmountHK_KeyPress);
            // 
            // hsLabel187
            // 
            this.hsLabel187.Location = new System.Drawing.Point(15, 61);
            this.hsLabel187.Name = "hsLabel187";
            this.hsLabel187.Size = new System.Drawing.Size(61, 23);
            this.hsLabel187.TabIndex = 55;
            this.hsLabel187.Text = "转账金额:";
            this.hsLabel187.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOutBnakAccountHK
            // 
            this.cmbOutBnakAccountHK.DefaultSelect = 0;
            this.cmbOutBnakAccountHK.EnableLostFocusValidate = true;
            this.cmbOutBnakAccountHK.LabelText = "出入金账号";
            this.cmbOutBnakAccountHK.Location = new System.Drawing.Point(7, 38);
            this.cmbOutBnakAccountHK.Name = "cmbOutBnakAccountHK";
            this.cmbOutBnakAccountHK.Size = new System.Drawing.Size(245, 21);
            this.cmbOutBnakAccountHK.TabIndex = 1;
            this.cmbOutBnakAccountHK.VisibleColumnIndexs = "2";
            this.cmbOutBnakAccountHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOutBnakAccountHK_KeyDown);
            // 
            // cmbOutBnakNameHK
            // 
            this.cmbOutBnakNameHK.DefaultSelect = 0;
            this.cmbOutBnakNameHK.EnableLostFocusValidate = true;
            this.cmbOutBnakNameHK.LabelText = "出入金银行";
            this.cmbOutBnakNameHK.Location = new System.Drawing.Point(7, 14);
            this.cmbOutBnakNameHK.Name = "cmbOutBnakNameHK";
            this.cmbOutBnakNameHK.Size = new System.Drawing.Size(245, 21);
            this.cmbOutBnakNameHK.TabIndex = 0;
            this.cmbOutBnakNameHK.VisibleColumnIndexs = "3";
            this.cmbOutBnakNameHK.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbOutBnakNameHK_ValueChanged);
            this.cmbOutBnakNameHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOutBnakNameHK_KeyDown);
            // 
            // UCExToBankHK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelExToBankHK);
            this.Name = "UCExToBankHK";
            this.Size = new System.Drawing.Size(1235, 227);
            this.hsPanelExToBankHK.ResumeLayout(false);
            this.hsPanel28.ResumeLayout(false);
            this.hsPanel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryHK2View)).EndInit();
            this.hsPanel29.ResumeLayout(false);
            this.hsPanel27.ResumeLayout(false);
            this.hsGroupBox2.ResumeLayout(false);
            this.hsGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutBnakAccountHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutBnakNameHK)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private HSControls.hsPanel hsPanelExToBankHK;
        private HSControls.hsPanel hsPanel28;
        private HSControls.hsPanel hsPanel31;
        private DevExpress.XtraGrid.GridControl dgvPaymentQueryHK2;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPaymentQueryHK2View;
        private HSControls.hsPanel hsPanel29;
        private HSControls.hsButton btnOutCancleHK;
        private HSControls.hsButton btnOutQueryHK;
        private HSControls.hsLabelDateTimePicker dtpOutEndDateHK;
        private HSControls.hsLabelDateTimePicker dtpOutStartDateHK;
        private HSControls.hsPanel hsPanel27;
        private HSControls.hsButton btnOutOprHK;
        private HSControls.hsGroupBox hsGroupBox2;
        private HSControls.hsTextBox tbOutAmountHK;
        private HSControls.hsLabel hsLabel187;
        private HSControls.hsLabelComboBox cmbOutBnakAccountHK;
        private HSControls.hsLabelComboBox cmbOutBnakNameHK;
    }
}
