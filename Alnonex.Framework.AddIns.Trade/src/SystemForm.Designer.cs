namespace Alnonex.Framework.AddIns
{
    partial class SystemForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanel1 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel4 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanelShortcuts = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvFunction = new DevExpress.XtraGrid.GridControl();
            this.dgvFunctionView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.hsPanelNormalTrade = new Alnonex.Framework.HSControls.hsPanel();
            this.hsCheckBox9 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox8 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox7 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox6 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox5 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox4 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox3 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox2 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsCheckBox1 = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsPanelSystem = new Alnonex.Framework.HSControls.hsPanel();
            this.isCheckFreshTime = new Alnonex.Framework.HSControls.hsCheckBox();
            this.isCheckLockTime = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsLabel9 = new Alnonex.Framework.HSControls.hsLabel();
            this.NEPaoMaDengTime = new Alnonex.Framework.HSControls.hsNumericEditor();
            this.hsLabel10 = new Alnonex.Framework.HSControls.hsLabel();
            this.cbQuoteTrade = new Alnonex.Framework.HSControls.hsCheckBox();
            this.systemExitTip = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsLabel7 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel6 = new Alnonex.Framework.HSControls.hsLabel();
            this.NEAutoFresh = new Alnonex.Framework.HSControls.hsNumericEditor();
            this.hsLabel5 = new Alnonex.Framework.HSControls.hsLabel();
            this.NElockTime = new Alnonex.Framework.HSControls.hsNumericEditor();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanel5 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsButton2 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton1 = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelbutton = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel7 = new Alnonex.Framework.HSControls.hsPanel();
            this.CLBAllColumnName = new System.Windows.Forms.CheckedListBox();
            this.hsPanel6 = new Alnonex.Framework.HSControls.hsPanel();
            this.cbAllCheck = new Alnonex.Framework.HSControls.hsCheckBox();
            this.hsPanelPassword = new Alnonex.Framework.HSControls.hsPanel();
            this.tbSurePassword = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.tbNewPassword = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.tbOldPassword = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.cmbPasswordType = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsPanel11 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel2 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel3 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel12 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel8 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanel9 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel8 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel11 = new Alnonex.Framework.HSControls.hsLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hsPanel10 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel1.SuspendLayout();
            this.hsPanel4.SuspendLayout();
            this.hsPanelShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunctionView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.hsPanelNormalTrade.SuspendLayout();
            this.hsPanelSystem.SuspendLayout();
            this.hsPanel5.SuspendLayout();
            this.hsPanelbutton.SuspendLayout();
            this.hsPanel7.SuspendLayout();
            this.hsPanel6.SuspendLayout();
            this.hsPanelPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPasswordType)).BeginInit();
            this.hsPanel2.SuspendLayout();
            this.hsPanel3.SuspendLayout();
            this.hsPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.hsPanel4);
            this.hsPanel1.Controls.Add(this.hsPanel11);
            this.hsPanel1.Controls.Add(this.hsPanel2);
            this.hsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel1.Location = new System.Drawing.Point(0, 37);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new System.Drawing.Size(518, 286);
            this.hsPanel1.TabIndex = 0;
            // 
            // hsPanel4
            // 
            this.hsPanel4.BackColor = System.Drawing.Color.White;
            this.hsPanel4.Controls.Add(this.hsPanelSystem);
            this.hsPanel4.Controls.Add(this.hsPanelShortcuts);
            this.hsPanel4.Controls.Add(this.hsPanelNormalTrade);
            this.hsPanel4.Controls.Add(this.hsPanel5);
            this.hsPanel4.Controls.Add(this.hsPanelbutton);
            this.hsPanel4.Controls.Add(this.hsPanelPassword);
            this.hsPanel4.CustomTheme = false;
            this.hsPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel4.Location = new System.Drawing.Point(145, 0);
            this.hsPanel4.Name = "hsPanel4";
            this.hsPanel4.Size = new System.Drawing.Size(366, 286);
            this.hsPanel4.TabIndex = 1;
            // 
            // hsPanelShortcuts
            // 
            this.hsPanelShortcuts.BackColor = System.Drawing.Color.White;
            this.hsPanelShortcuts.Controls.Add(this.dgvFunction);
            this.hsPanelShortcuts.CustomTheme = false;
            this.hsPanelShortcuts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelShortcuts.Location = new System.Drawing.Point(0, 0);
            this.hsPanelShortcuts.Name = "hsPanelShortcuts";
            this.hsPanelShortcuts.Size = new System.Drawing.Size(366, 194);
            this.hsPanelShortcuts.TabIndex = 2;
            // 
            // dgvFunction
            // 
            this.dgvFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFunction.Location = new System.Drawing.Point(0, 0);
            this.dgvFunction.MainView = this.dgvFunctionView;
            this.dgvFunction.Name = "dgvFunction";
            this.dgvFunction.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.dgvFunction.Size = new System.Drawing.Size(366, 194);
            this.dgvFunction.TabIndex = 1;
            this.dgvFunction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvFunctionView});
            // 
            // dgvFunctionView
            // 
            this.dgvFunctionView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvFunctionView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvFunctionView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvFunctionView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvFunctionView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvFunctionView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvFunctionView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvFunctionView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvFunctionView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvFunctionView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvFunctionView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvFunctionView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvFunctionView.ColumnPanelRowHeight = 26;
            this.dgvFunctionView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvFunctionView.GridControl = this.dgvFunction;
            this.dgvFunctionView.GroupRowHeight = 23;
            this.dgvFunctionView.Name = "dgvFunctionView";
            this.dgvFunctionView.OptionsBehavior.Editable = false;
            this.dgvFunctionView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvFunctionView.OptionsMenu.EnableColumnMenu = false;
            this.dgvFunctionView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvFunctionView.OptionsView.ColumnAutoWidth = false;
            this.dgvFunctionView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvFunctionView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvFunctionView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvFunctionView.OptionsView.ShowGroupPanel = false;
            this.dgvFunctionView.OptionsView.ShowIndicator = false;
            this.dgvFunctionView.RowHeight = 23;
            this.dgvFunctionView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvFunctionView_MouseDown);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "编辑", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit1.HideSelection = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // hsPanelNormalTrade
            // 
            this.hsPanelNormalTrade.BackColor = System.Drawing.Color.White;
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox9);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox8);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox7);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox6);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox5);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox4);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox3);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox2);
            this.hsPanelNormalTrade.Controls.Add(this.hsCheckBox1);
            this.hsPanelNormalTrade.CustomTheme = false;
            this.hsPanelNormalTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelNormalTrade.Location = new System.Drawing.Point(0, 0);
            this.hsPanelNormalTrade.Name = "hsPanelNormalTrade";
            this.hsPanelNormalTrade.Size = new System.Drawing.Size(366, 194);
            this.hsPanelNormalTrade.TabIndex = 4;
            // 
            // hsCheckBox9
            // 
            this.hsCheckBox9.Checked = true;
            this.hsCheckBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox9.Location = new System.Drawing.Point(196, 64);
            this.hsCheckBox9.Name = "hsCheckBox9";
            this.hsCheckBox9.Size = new System.Drawing.Size(170, 24);
            this.hsCheckBox9.TabIndex = 8;
            this.hsCheckBox9.Text = "交易中是否显示分时成交";
            this.hsCheckBox9.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox8
            // 
            this.hsCheckBox8.Checked = true;
            this.hsCheckBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox8.Location = new System.Drawing.Point(196, 37);
            this.hsCheckBox8.Name = "hsCheckBox8";
            this.hsCheckBox8.Size = new System.Drawing.Size(170, 24);
            this.hsCheckBox8.TabIndex = 7;
            this.hsCheckBox8.Text = "交易持仓价格联动";
            this.hsCheckBox8.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox7
            // 
            this.hsCheckBox7.Checked = true;
            this.hsCheckBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox7.Location = new System.Drawing.Point(196, 10);
            this.hsCheckBox7.Name = "hsCheckBox7";
            this.hsCheckBox7.Size = new System.Drawing.Size(164, 24);
            this.hsCheckBox7.TabIndex = 6;
            this.hsCheckBox7.Text = "下单校验涨跌停价格";
            this.hsCheckBox7.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox6
            // 
            this.hsCheckBox6.Checked = true;
            this.hsCheckBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox6.Location = new System.Drawing.Point(15, 149);
            this.hsCheckBox6.Name = "hsCheckBox6";
            this.hsCheckBox6.Size = new System.Drawing.Size(164, 24);
            this.hsCheckBox6.TabIndex = 5;
            this.hsCheckBox6.Text = "输入代码时使用键盘精灵";
            this.hsCheckBox6.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox5
            // 
            this.hsCheckBox5.Checked = true;
            this.hsCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox5.Location = new System.Drawing.Point(15, 119);
            this.hsCheckBox5.Name = "hsCheckBox5";
            this.hsCheckBox5.Size = new System.Drawing.Size(164, 24);
            this.hsCheckBox5.TabIndex = 4;
            this.hsCheckBox5.Text = "双击持仓切换普通卖出";
            this.hsCheckBox5.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox4
            // 
            this.hsCheckBox4.Checked = true;
            this.hsCheckBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox4.Location = new System.Drawing.Point(15, 91);
            this.hsCheckBox4.Name = "hsCheckBox4";
            this.hsCheckBox4.Size = new System.Drawing.Size(164, 24);
            this.hsCheckBox4.TabIndex = 3;
            this.hsCheckBox4.Text = "委托成功加入自选";
            this.hsCheckBox4.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox3
            // 
            this.hsCheckBox3.Checked = true;
            this.hsCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox3.Location = new System.Drawing.Point(15, 64);
            this.hsCheckBox3.Name = "hsCheckBox3";
            this.hsCheckBox3.Size = new System.Drawing.Size(164, 24);
            this.hsCheckBox3.TabIndex = 2;
            this.hsCheckBox3.Text = "订单确认提示";
            this.hsCheckBox3.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox2
            // 
            this.hsCheckBox2.Checked = true;
            this.hsCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox2.Location = new System.Drawing.Point(15, 37);
            this.hsCheckBox2.Name = "hsCheckBox2";
            this.hsCheckBox2.Size = new System.Drawing.Size(164, 24);
            this.hsCheckBox2.TabIndex = 1;
            this.hsCheckBox2.Text = "发出委托提示";
            this.hsCheckBox2.UseVisualStyleBackColor = false;
            // 
            // hsCheckBox1
            // 
            this.hsCheckBox1.Checked = true;
            this.hsCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hsCheckBox1.Location = new System.Drawing.Point(15, 10);
            this.hsCheckBox1.Name = "hsCheckBox1";
            this.hsCheckBox1.Size = new System.Drawing.Size(180, 24);
            this.hsCheckBox1.TabIndex = 0;
            this.hsCheckBox1.Text = "委托后清空填写的信息";
            this.hsCheckBox1.UseVisualStyleBackColor = false;
            // 
            // hsPanelSystem
            // 
            this.hsPanelSystem.BackColor = System.Drawing.Color.White;
            this.hsPanelSystem.Controls.Add(this.isCheckFreshTime);
            this.hsPanelSystem.Controls.Add(this.isCheckLockTime);
            this.hsPanelSystem.Controls.Add(this.hsLabel9);
            this.hsPanelSystem.Controls.Add(this.NEPaoMaDengTime);
            this.hsPanelSystem.Controls.Add(this.hsLabel10);
            this.hsPanelSystem.Controls.Add(this.cbQuoteTrade);
            this.hsPanelSystem.Controls.Add(this.systemExitTip);
            this.hsPanelSystem.Controls.Add(this.hsLabel7);
            this.hsPanelSystem.Controls.Add(this.hsLabel6);
            this.hsPanelSystem.Controls.Add(this.NEAutoFresh);
            this.hsPanelSystem.Controls.Add(this.hsLabel5);
            this.hsPanelSystem.Controls.Add(this.NElockTime);
            this.hsPanelSystem.Controls.Add(this.hsLabel3);
            this.hsPanelSystem.CustomTheme = false;
            this.hsPanelSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelSystem.Location = new System.Drawing.Point(0, 0);
            this.hsPanelSystem.Name = "hsPanelSystem";
            this.hsPanelSystem.Size = new System.Drawing.Size(366, 194);
            this.hsPanelSystem.TabIndex = 1;
            // 
            // isCheckFreshTime
            // 
            this.isCheckFreshTime.Checked = true;
            this.isCheckFreshTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCheckFreshTime.Location = new System.Drawing.Point(57, 72);
            this.isCheckFreshTime.Name = "isCheckFreshTime";
            this.isCheckFreshTime.Size = new System.Drawing.Size(15, 24);
            this.isCheckFreshTime.TabIndex = 12;
            this.isCheckFreshTime.UseVisualStyleBackColor = false;
            this.isCheckFreshTime.Visible = false;
            this.isCheckFreshTime.CheckedChanged += new System.EventHandler(this.isCheckFreshTime_CheckedChanged);
            // 
            // isCheckLockTime
            // 
            this.isCheckLockTime.Checked = true;
            this.isCheckLockTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isCheckLockTime.Location = new System.Drawing.Point(57, 21);
            this.isCheckLockTime.Name = "isCheckLockTime";
            this.isCheckLockTime.Size = new System.Drawing.Size(15, 24);
            this.isCheckLockTime.TabIndex = 11;
            this.isCheckLockTime.UseVisualStyleBackColor = false;
            this.isCheckLockTime.CheckedChanged += new System.EventHandler(this.isCheckLockTime_CheckedChanged);
            // 
            // hsLabel9
            // 
            this.hsLabel9.Location = new System.Drawing.Point(275, 53);
            this.hsLabel9.Name = "hsLabel9";
            this.hsLabel9.Size = new System.Drawing.Size(37, 23);
            this.hsLabel9.TabIndex = 10;
            this.hsLabel9.Text = "毫秒";
            // 
            // NEPaoMaDengTime
            // 
            this.NEPaoMaDengTime.Location = new System.Drawing.Point(139, 50);
            this.NEPaoMaDengTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NEPaoMaDengTime.Name = "NEPaoMaDengTime";
            this.NEPaoMaDengTime.Size = new System.Drawing.Size(130, 21);
            this.NEPaoMaDengTime.TabIndex = 9;
            this.NEPaoMaDengTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hsLabel10
            // 
            this.hsLabel10.Location = new System.Drawing.Point(50, 48);
            this.hsLabel10.Name = "hsLabel10";
            this.hsLabel10.Size = new System.Drawing.Size(83, 23);
            this.hsLabel10.TabIndex = 8;
            this.hsLabel10.Text = "跑马灯频率:";
            this.hsLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbQuoteTrade
            // 
            this.cbQuoteTrade.Location = new System.Drawing.Point(115, 151);
            this.cbQuoteTrade.Name = "cbQuoteTrade";
            this.cbQuoteTrade.Size = new System.Drawing.Size(167, 24);
            this.cbQuoteTrade.TabIndex = 7;
            this.cbQuoteTrade.Text = "行情联动交易";
            this.cbQuoteTrade.UseVisualStyleBackColor = false;
            // 
            // systemExitTip
            // 
            this.systemExitTip.Location = new System.Drawing.Point(115, 121);
            this.systemExitTip.Name = "systemExitTip";
            this.systemExitTip.Size = new System.Drawing.Size(167, 24);
            this.systemExitTip.TabIndex = 6;
            this.systemExitTip.Text = "系统退出提示";
            this.systemExitTip.UseVisualStyleBackColor = false;
            this.systemExitTip.CheckedChanged += new System.EventHandler(this.systemExitTip_CheckedChanged);
            // 
            // hsLabel7
            // 
            this.hsLabel7.Location = new System.Drawing.Point(275, 76);
            this.hsLabel7.Name = "hsLabel7";
            this.hsLabel7.Size = new System.Drawing.Size(22, 23);
            this.hsLabel7.TabIndex = 5;
            this.hsLabel7.Text = "秒";
            this.hsLabel7.Visible = false;
            // 
            // hsLabel6
            // 
            this.hsLabel6.Location = new System.Drawing.Point(275, 25);
            this.hsLabel6.Name = "hsLabel6";
            this.hsLabel6.Size = new System.Drawing.Size(22, 23);
            this.hsLabel6.TabIndex = 4;
            this.hsLabel6.Text = "秒";
            // 
            // NEAutoFresh
            // 
            this.NEAutoFresh.Location = new System.Drawing.Point(139, 75);
            this.NEAutoFresh.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NEAutoFresh.Name = "NEAutoFresh";
            this.NEAutoFresh.Size = new System.Drawing.Size(130, 21);
            this.NEAutoFresh.TabIndex = 3;
            this.NEAutoFresh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NEAutoFresh.Visible = false;
            // 
            // hsLabel5
            // 
            this.hsLabel5.Location = new System.Drawing.Point(70, 73);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new System.Drawing.Size(63, 23);
            this.hsLabel5.TabIndex = 2;
            this.hsLabel5.Text = "刷新时间:";
            this.hsLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hsLabel5.Visible = false;
            // 
            // NElockTime
            // 
            this.NElockTime.Location = new System.Drawing.Point(139, 22);
            this.NElockTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NElockTime.Name = "NElockTime";
            this.NElockTime.Size = new System.Drawing.Size(130, 21);
            this.NElockTime.TabIndex = 1;
            this.NElockTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hsLabel3
            // 
            this.hsLabel3.Location = new System.Drawing.Point(70, 22);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(63, 23);
            this.hsLabel3.TabIndex = 0;
            this.hsLabel3.Text = "锁屏时间:";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsPanel5
            // 
            this.hsPanel5.BackColor = System.Drawing.Color.White;
            this.hsPanel5.Controls.Add(this.hsButton2);
            this.hsPanel5.Controls.Add(this.hsButton1);
            this.hsPanel5.CustomTheme = false;
            this.hsPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel5.Location = new System.Drawing.Point(0, 194);
            this.hsPanel5.Name = "hsPanel5";
            this.hsPanel5.Size = new System.Drawing.Size(366, 92);
            this.hsPanel5.TabIndex = 0;
            // 
            // hsButton2
            // 
            this.hsButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.hsButton2.CustomTheme = false;
            this.hsButton2.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.hsButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton2.Location = new System.Drawing.Point(202, 25);
            this.hsButton2.Name = "hsButton2";
            this.hsButton2.Size = new System.Drawing.Size(80, 30);
            this.hsButton2.TabIndex = 1;
            this.hsButton2.Text = "取消";
            this.hsButton2.UseVisualStyleBackColor = false;
            this.hsButton2.Click += new System.EventHandler(this.hsButton2_Click);
            // 
            // hsButton1
            // 
            this.hsButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.hsButton1.CustomTheme = false;
            this.hsButton1.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.hsButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton1.Location = new System.Drawing.Point(90, 25);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new System.Drawing.Size(80, 30);
            this.hsButton1.TabIndex = 0;
            this.hsButton1.Text = "确定";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new System.EventHandler(this.hsButton1_Click);
            // 
            // hsPanelbutton
            // 
            this.hsPanelbutton.BackColor = System.Drawing.Color.White;
            this.hsPanelbutton.Controls.Add(this.hsPanel7);
            this.hsPanelbutton.Controls.Add(this.hsPanel6);
            this.hsPanelbutton.CustomTheme = false;
            this.hsPanelbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelbutton.Location = new System.Drawing.Point(0, 0);
            this.hsPanelbutton.Name = "hsPanelbutton";
            this.hsPanelbutton.Size = new System.Drawing.Size(366, 286);
            this.hsPanelbutton.TabIndex = 1;
            // 
            // hsPanel7
            // 
            this.hsPanel7.Controls.Add(this.CLBAllColumnName);
            this.hsPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel7.Location = new System.Drawing.Point(0, 27);
            this.hsPanel7.Name = "hsPanel7";
            this.hsPanel7.Size = new System.Drawing.Size(366, 259);
            this.hsPanel7.TabIndex = 26;
            // 
            // CLBAllColumnName
            // 
            this.CLBAllColumnName.CheckOnClick = true;
            this.CLBAllColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLBAllColumnName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CLBAllColumnName.FormattingEnabled = true;
            this.CLBAllColumnName.Location = new System.Drawing.Point(0, 0);
            this.CLBAllColumnName.Name = "CLBAllColumnName";
            this.CLBAllColumnName.Size = new System.Drawing.Size(366, 259);
            this.CLBAllColumnName.TabIndex = 25;
            // 
            // hsPanel6
            // 
            this.hsPanel6.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.top_bg;
            this.hsPanel6.Controls.Add(this.cbAllCheck);
            this.hsPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel6.Location = new System.Drawing.Point(0, 0);
            this.hsPanel6.Name = "hsPanel6";
            this.hsPanel6.Size = new System.Drawing.Size(366, 27);
            this.hsPanel6.TabIndex = 25;
            // 
            // cbAllCheck
            // 
            this.cbAllCheck.Location = new System.Drawing.Point(0, 1);
            this.cbAllCheck.Name = "cbAllCheck";
            this.cbAllCheck.Size = new System.Drawing.Size(50, 24);
            this.cbAllCheck.TabIndex = 28;
            this.cbAllCheck.Text = "全选";
            this.cbAllCheck.UseVisualStyleBackColor = false;
            this.cbAllCheck.CheckedChanged += new System.EventHandler(this.cbAllCheck_CheckedChanged);
            // 
            // hsPanelPassword
            // 
            this.hsPanelPassword.BackColor = System.Drawing.Color.White;
            this.hsPanelPassword.Controls.Add(this.tbSurePassword);
            this.hsPanelPassword.Controls.Add(this.tbNewPassword);
            this.hsPanelPassword.Controls.Add(this.tbOldPassword);
            this.hsPanelPassword.Controls.Add(this.cmbPasswordType);
            this.hsPanelPassword.CustomTheme = false;
            this.hsPanelPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelPassword.Location = new System.Drawing.Point(0, 0);
            this.hsPanelPassword.Name = "hsPanelPassword";
            this.hsPanelPassword.Size = new System.Drawing.Size(366, 286);
            this.hsPanelPassword.TabIndex = 3;
            // 
            // tbSurePassword
            // 
            this.tbSurePassword.LabelText = "确认密码";
            this.tbSurePassword.Location = new System.Drawing.Point(15, 94);
            this.tbSurePassword.Name = "tbSurePassword";
            this.tbSurePassword.PasswordChar = '*';
            this.tbSurePassword.Size = new System.Drawing.Size(180, 21);
            this.tbSurePassword.TabIndex = 3;
            this.tbSurePassword.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSurePassword_TextBoxKeyDown);
            // 
            // tbNewPassword
            // 
            this.tbNewPassword.LabelText = "新密码";
            this.tbNewPassword.Location = new System.Drawing.Point(15, 67);
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.PasswordChar = '*';
            this.tbNewPassword.Size = new System.Drawing.Size(180, 21);
            this.tbNewPassword.TabIndex = 2;
            this.tbNewPassword.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNewPassword_TextBoxKeyDown);
            // 
            // tbOldPassword
            // 
            this.tbOldPassword.LabelText = "旧密码";
            this.tbOldPassword.Location = new System.Drawing.Point(15, 40);
            this.tbOldPassword.Name = "tbOldPassword";
            this.tbOldPassword.PasswordChar = '*';
            this.tbOldPassword.Size = new System.Drawing.Size(180, 21);
            this.tbOldPassword.TabIndex = 1;
            this.tbOldPassword.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOldPassword_TextBoxKeyDown);
            // 
            // cmbPasswordType
            // 
            this.cmbPasswordType.DefaultSelect = 0;
            this.cmbPasswordType.EnableLostFocusValidate = true;
            this.cmbPasswordType.Items.AddRange(new object[] {
            "2|登录密码",
            "1|资金密码"});
            this.cmbPasswordType.KeyName = "1";
            this.cmbPasswordType.LabelText = "修改类型";
            this.cmbPasswordType.Location = new System.Drawing.Point(15, 13);
            this.cmbPasswordType.Name = "cmbPasswordType";
            this.cmbPasswordType.Size = new System.Drawing.Size(180, 21);
            this.cmbPasswordType.TabIndex = 0;
            this.cmbPasswordType.VisibleColumnIndexs = "1";
            // 
            // hsPanel11
            // 
            this.hsPanel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.hsPanel11.Location = new System.Drawing.Point(511, 0);
            this.hsPanel11.Name = "hsPanel11";
            this.hsPanel11.Size = new System.Drawing.Size(7, 286);
            this.hsPanel11.TabIndex = 1;
            // 
            // hsPanel2
            // 
            this.hsPanel2.Controls.Add(this.hsPanel3);
            this.hsPanel2.Controls.Add(this.hsPanel9);
            this.hsPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel2.Location = new System.Drawing.Point(0, 0);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new System.Drawing.Size(145, 286);
            this.hsPanel2.TabIndex = 0;
            // 
            // hsPanel3
            // 
            this.hsPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.hsPanel3.Controls.Add(this.hsLabel12);
            this.hsPanel3.Controls.Add(this.hsLabel2);
            this.hsPanel3.Controls.Add(this.hsLabel1);
            this.hsPanel3.Controls.Add(this.hsLabel4);
            this.hsPanel3.Controls.Add(this.hsLabel8);
            this.hsPanel3.CustomTheme = false;
            this.hsPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel3.Location = new System.Drawing.Point(7, 0);
            this.hsPanel3.Name = "hsPanel3";
            this.hsPanel3.Size = new System.Drawing.Size(138, 286);
            this.hsPanel3.TabIndex = 1;
            this.hsPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.hsPanel3_Paint);
            // 
            // hsLabel12
            // 
            this.hsLabel12.Location = new System.Drawing.Point(4, 104);
            this.hsLabel12.Name = "hsLabel12";
            this.hsLabel12.Size = new System.Drawing.Size(131, 31);
            this.hsLabel12.TabIndex = 5;
            this.hsLabel12.Text = "普通交易";
            this.hsLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsLabel12.Click += new System.EventHandler(this.hsLabel12_Click);
            // 
            // hsLabel2
            // 
            this.hsLabel2.Location = new System.Drawing.Point(3, 34);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(134, 31);
            this.hsLabel2.TabIndex = 2;
            this.hsLabel2.Text = "快捷键浏览";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsLabel2.Click += new System.EventHandler(this.hsLabel2_Click);
            // 
            // hsLabel1
            // 
            this.hsLabel1.Location = new System.Drawing.Point(3, 0);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(134, 31);
            this.hsLabel1.TabIndex = 1;
            this.hsLabel1.Text = "系统";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsLabel1.Click += new System.EventHandler(this.hsLabel1_Click);
            // 
            // hsLabel4
            // 
            this.hsLabel4.Location = new System.Drawing.Point(3, 69);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(134, 31);
            this.hsLabel4.TabIndex = 3;
            this.hsLabel4.Text = "快捷按钮";
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsLabel4.Click += new System.EventHandler(this.hsLabel4_Click);
            // 
            // hsLabel8
            // 
            this.hsLabel8.Location = new System.Drawing.Point(6, 165);
            this.hsLabel8.Name = "hsLabel8";
            this.hsLabel8.Size = new System.Drawing.Size(88, 20);
            this.hsLabel8.TabIndex = 4;
            this.hsLabel8.Text = "修改密码";
            this.hsLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsLabel8.Visible = false;
            this.hsLabel8.Click += new System.EventHandler(this.hsLabel8_Click);
            // 
            // hsPanel9
            // 
            this.hsPanel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel9.Location = new System.Drawing.Point(0, 0);
            this.hsPanel9.Name = "hsPanel9";
            this.hsPanel9.Size = new System.Drawing.Size(7, 286);
            this.hsPanel9.TabIndex = 2;
            // 
            // hsPanel8
            // 
            this.hsPanel8.Controls.Add(this.hsLabel11);
            this.hsPanel8.Controls.Add(this.label1);
            this.hsPanel8.Controls.Add(this.label2);
            this.hsPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel8.Location = new System.Drawing.Point(0, 0);
            this.hsPanel8.Name = "hsPanel8";
            this.hsPanel8.Size = new System.Drawing.Size(518, 37);
            this.hsPanel8.TabIndex = 1;
            // 
            // hsLabel11
            // 
            this.hsLabel11.Location = new System.Drawing.Point(13, 9);
            this.hsLabel11.Name = "hsLabel11";
            this.hsLabel11.Size = new System.Drawing.Size(79, 23);
            this.hsLabel11.TabIndex = 27;
            this.hsLabel11.Text = "系统设置";
            this.hsLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Image = global::Alnonex.Framework.AddIns.Properties.Resources.min;
            this.label1.Location = new System.Drawing.Point(472, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 15);
            this.label1.TabIndex = 25;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Image = global::Alnonex.Framework.AddIns.Properties.Resources.close;
            this.label2.Location = new System.Drawing.Point(490, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 15);
            this.label2.TabIndex = 24;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // hsPanel10
            // 
            this.hsPanel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel10.Location = new System.Drawing.Point(0, 323);
            this.hsPanel10.Name = "hsPanel10";
            this.hsPanel10.Size = new System.Drawing.Size(518, 7);
            this.hsPanel10.TabIndex = 1;
            // 
            // SystemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 330);
            this.Controls.Add(this.hsPanel1);
            this.Controls.Add(this.hsPanel10);
            this.Controls.Add(this.hsPanel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemForm";
            this.Text = "系统设置";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SystemForm_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SystemForm_MouseUp);
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel4.ResumeLayout(false);
            this.hsPanelShortcuts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunctionView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.hsPanelNormalTrade.ResumeLayout(false);
            this.hsPanelSystem.ResumeLayout(false);
            this.hsPanelSystem.PerformLayout();
            this.hsPanel5.ResumeLayout(false);
            this.hsPanelbutton.ResumeLayout(false);
            this.hsPanel7.ResumeLayout(false);
            this.hsPanel6.ResumeLayout(false);
            this.hsPanelPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPasswordType)).EndInit();
            this.hsPanel2.ResumeLayout(false);
            this.hsPanel3.ResumeLayout(false);
            this.hsPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanel1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel2;
        private Alnonex.Framework.HSControls.hsPanel hsPanel3;
        private Alnonex.Framework.HSControls.hsLabel hsLabel2;
        private Alnonex.Framework.HSControls.hsLabel hsLabel1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel4;
        private Alnonex.Framework.HSControls.hsPanel hsPanelSystem;
        private Alnonex.Framework.HSControls.hsNumericEditor NElockTime;
        private Alnonex.Framework.HSControls.hsLabel hsLabel3;
        private Alnonex.Framework.HSControls.hsPanel hsPanel5;
        private Alnonex.Framework.HSControls.hsPanel hsPanelShortcuts;
        private Alnonex.Framework.HSControls.hsButton hsButton2;
        private Alnonex.Framework.HSControls.hsButton hsButton1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel4;
        private Alnonex.Framework.HSControls.hsPanel hsPanelbutton;
        private Alnonex.Framework.HSControls.hsLabel hsLabel7;
        private Alnonex.Framework.HSControls.hsLabel hsLabel6;
        private Alnonex.Framework.HSControls.hsNumericEditor NEAutoFresh;
        private Alnonex.Framework.HSControls.hsLabel hsLabel5;
        private Alnonex.Framework.HSControls.hsPanel hsPanel7;
        public System.Windows.Forms.CheckedListBox CLBAllColumnName;
        private Alnonex.Framework.HSControls.hsPanel hsPanel6;
        private Alnonex.Framework.HSControls.hsCheckBox cbAllCheck;
        private Alnonex.Framework.HSControls.hsPanel hsPanelPassword;
        private Alnonex.Framework.HSControls.hsLabelTextBox tbSurePassword;
        private Alnonex.Framework.HSControls.hsLabelTextBox tbNewPassword;
        private Alnonex.Framework.HSControls.hsLabelTextBox tbOldPassword;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbPasswordType;
        private Alnonex.Framework.HSControls.hsLabel hsLabel8;
        private Alnonex.Framework.HSControls.hsCheckBox systemExitTip;
        private Alnonex.Framework.HSControls.hsCheckBox cbQuoteTrade;
        private Alnonex.Framework.HSControls.hsLabel hsLabel9;
        private Alnonex.Framework.HSControls.hsNumericEditor NEPaoMaDengTime;
        private Alnonex.Framework.HSControls.hsLabel hsLabel10;
        private Alnonex.Framework.HSControls.hsPanel hsPanel8;
        private Alnonex.Framework.HSControls.hsPanel hsPanel11;
        private Alnonex.Framework.HSControls.hsPanel hsPanel9;
        private Alnonex.Framework.HSControls.hsPanel hsPanel10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Alnonex.Framework.HSControls.hsLabel hsLabel11;
        private Alnonex.Framework.HSControls.hsCheckBox isCheckLockTime;
        private Alnonex.Framework.HSControls.hsLabel hsLabel12;
        private Alnonex.Framework.HSControls.hsPanel hsPanelNormalTrade;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox6;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox5;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox4;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox3;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox2;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox1;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox7;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox8;
        private Alnonex.Framework.HSControls.hsCheckBox isCheckFreshTime;
        private Alnonex.Framework.HSControls.hsCheckBox hsCheckBox9;
        private DevExpress.XtraGrid.GridControl dgvFunction;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvFunctionView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
