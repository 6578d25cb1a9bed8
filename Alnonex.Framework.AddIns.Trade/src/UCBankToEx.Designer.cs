namespace Alnonex.Framework.AddIns
{
    partial class UCBankToEx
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
            this.hsPanelBankToEx = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel34 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel51 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPaymentQuery1 = new DevExpress.XtraGrid.GridControl();
            this.dgvPaymentQueryView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel52 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnInQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpInEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpInStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanel84 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel196 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel192 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel193 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel194 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel195 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel152 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel191 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel142 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel120 = new Alnonex.Framework.HSControls.hsLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hsLabel5 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbAccountName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbBankAccount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBankName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.hsPanel22 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel54 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel53 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbInAssetext = new Alnonex.Framework.HSControls.hsLabel();
            this.btnInOpr = new Alnonex.Framework.HSControls.hsButton();
            this.hsGroupBox5 = new Alnonex.Framework.HSControls.hsGroupBox();
            this.hsButton1 = new Alnonex.Framework.HSControls.hsButton();
            this.hsTextBox1 = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbInFundPassword = new Alnonex.Framework.HSControls.hsTextBox();
            this.tbInAmount = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel42 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel44 = new Alnonex.Framework.HSControls.hsLabel();
            this.tbInApplyAmount = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsLabel43 = new Alnonex.Framework.HSControls.hsLabel();
            this.cmbInMoneyType = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.cmbInBankName = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.hsPanelBankExWeb = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel81 = new Alnonex.Framework.HSControls.hsPanel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.hsPanelBankToEx.SuspendLayout();
            this.hsPanel34.SuspendLayout();
            this.hsPanel51.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQuery1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryView1)).BeginInit();
            this.hsPanel52.SuspendLayout();
            this.hsPanel84.SuspendLayout();
            this.panel1.SuspendLayout();
            this.hsPanel22.SuspendLayout();
            this.hsGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInMoneyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInBankName)).BeginInit();
            this.hsPanelBankExWeb.SuspendLayout();
            this.hsPanel81.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelBankToEx
            // 
            this.hsPanelBankToEx.Controls.Add(this.hsPanel34);
            this.hsPanelBankToEx.Controls.Add(this.hsPanel84);
            this.hsPanelBankToEx.Controls.Add(this.panel1);
            this.hsPanelBankToEx.Controls.Add(this.hsPanel22);
            this.hsPanelBankToEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelBankToEx.Location = new System.Drawing.Point(0, 0);
            this.hsPanelBankToEx.Name = "hsPanelBankToEx";
            this.hsPanelBankToEx.Size = new System.Drawing.Size(1325, 292);
            this.hsPanelBankToEx.TabIndex = 8;
            // 
            // hsPanel34
            // 
            this.hsPanel34.Controls.Add(this.hsPanel51);
            this.hsPanel34.Controls.Add(this.hsPanel52);
            this.hsPanel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel34.Location = new System.Drawing.Point(749, 0);
            this.hsPanel34.Name = "hsPanel34";
            this.hsPanel34.Size = new System.Drawing.Size(576, 292);
            this.hsPanel34.TabIndex = 2;
            // 
            // hsPanel51
            // 
            this.hsPanel51.Controls.Add(this.dgvPaymentQuery1);
            this.hsPanel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel51.Location = new System.Drawing.Point(0, 42);
            this.hsPanel51.Name = "hsPanel51";
            this.hsPanel51.Size = new System.Drawing.Size(576, 250);
            this.hsPanel51.TabIndex = 1;
            // 
            // dgvPaymentQuery1
            // 
            this.dgvPaymentQuery1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentQuery1.Location = new System.Drawing.Point(0, 0);
            this.dgvPaymentQuery1.MainView = this.dgvPaymentQueryView1;
            this.dgvPaymentQuery1.Name = "dgvPaymentQuery1";
            this.dgvPaymentQuery1.Size = new System.Drawing.Size(576, 250);
            this.dgvPaymentQuery1.TabIndex = 1;
            this.dgvPaymentQuery1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPaymentQueryView1});
            // 
            // dgvPaymentQueryView1
            // 
            this.dgvPaymentQueryView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvPaymentQueryView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentQueryView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvPaymentQueryView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPaymentQueryView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentQueryView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPaymentQueryView1.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentQueryView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPaymentQueryView1.ColumnPanelRowHeight = 26;
            this.dgvPaymentQueryView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvPaymentQueryView1.GridControl = this.dgvPaymentQuery1;
            this.dgvPaymentQueryView1.GroupRowHeight = 23;
            this.dgvPaymentQueryView1.Name = "dgvPaymentQueryView1";
            this.dgvPaymentQueryView1.OptionsBehavior.Editable = false;
            this.dgvPaymentQueryView1.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPaymentQueryView1.OptionsMenu.EnableColumnMenu = false;
            this.dgvPaymentQueryView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPaymentQueryView1.OptionsView.ColumnAutoWidth = false;
            this.dgvPaymentQueryView1.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPaymentQueryView1.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPaymentQueryView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPaymentQueryView1.OptionsView.ShowGroupPanel = false;
            this.dgvPaymentQueryView1.OptionsView.ShowIndicator = false;
            this.dgvPaymentQueryView1.RowHeight = 23;
            this.dgvPaymentQueryView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPaymentQueryView1_CustomColumnDisplayText);
            // 
            // hsPanel52
            // 
            this.hsPanel52.Controls.Add(this.btnInQuery);
            this.hsPanel52.Controls.Add(this.dtpInEndDate);
            this.hsPanel52.Controls.Add(this.dtpInStartDate);
            this.hsPanel52.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel52.Location = new System.Drawing.Point(0, 0);
            this.hsPanel52.Name = "hsPanel52";
            this.hsPanel52.Size = new System.Drawing.Size(576, 42);
            this.hsPanel52.TabIndex = 0;
            this.hsPanel52.Visible = false;
            // 
            // btnInQuery
            // 
            this.btnInQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnInQuery.CustomTheme = false;
            this.btnInQuery.Location = new System.Drawing.Point(457, 9);
            this.btnInQuery.Name = "btnInQuery";
            this.btnInQuery.Size = new System.Drawing.Size(57, 23);
            this.btnInQuery.TabIndex = 2;
            this.btnInQuery.Text = "查询";
            this.btnInQuery.UseVisualStyleBackColor = false;
            this.btnInQuery.Click += new System.EventHandler(this.btnInQuery_Click);
            // 
            // dtpInEndDate
            // 
            this.dtpInEndDate.LabelText = "终止日期";
            this.dtpInEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpInEndDate.Name = "dtpInEndDate";
            this.dtpInEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpInEndDate.TabIndex = 1;
            this.dtpInEndDate.Value = new System.DateTime(2019, 7, 10, 13, 43, 50, 413);
            // 
            // dtpInStartDate
            // 
            this.dtpInStartDate.LabelText = "起始日期";
            this.dtpInStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpInStartDate.Name = "dtpInStartDate";
            this.dtpInStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpInStartDate.TabIndex = 0;
            this.dtpInStartDate.Value = new System.DateTime(2019, 7, 10, 13, 43, 50, 416);
            // 
            // hsPanel84
            // 
            this.hsPanel84.Controls.Add(this.hsLabel196);
            this.hsPanel84.Controls.Add(this.hsLabel192);
            this.hsPanel84.Controls.Add(this.hsLabel193);
            this.hsPanel84.Controls.Add(this.hsLabel194);
            this.hsPanel84.Controls.Add(this.hsLabel195);
            this.hsPanel84.Controls.Add(this.hsLabel152);
            this.hsPanel84.Controls.Add(this.hsLabel191);
            this.hsPanel84.Controls.Add(this.hsLabel142);
            this.hsPanel84.Controls.Add(this.hsLabel120);
            this.hsPanel84.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel84.Location = new System.Drawing.Point(749, 0);
            this.hsPanel84.Name = "hsPanel84";
            this.hsPanel84.Size = new System.Drawing.Size(576, 292);
            this.hsPanel84.TabIndex = 3;
            this.hsPanel84.Visible = false;
            // 
            // hsLabel196
            // 
            this.hsLabel196.CustomTheme = false;
            this.hsLabel196.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel196.ForeColor = System.Drawing.Color.Red;
            this.hsLabel196.Location = new System.Drawing.Point(11, 218);
            this.hsLabel196.Name = "hsLabel196";
            this.hsLabel196.Size = new System.Drawing.Size(382, 23);
            this.hsLabel196.TabIndex = 8;
            this.hsLabel196.Text = "如有疑问，请致电: 400-000-0000咨询。";
            this.hsLabel196.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel192
            // 
            this.hsLabel192.CustomTheme = false;
            this.hsLabel192.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel192.ForeColor = System.Drawing.Color.Red;
            this.hsLabel192.Location = new System.Drawing.Point(11, 193);
            this.hsLabel192.Name = "hsLabel192";
            this.hsLabel192.Size = new System.Drawing.Size(382, 23);
            this.hsLabel192.TabIndex = 7;
            this.hsLabel192.Text = "注官网www.exchange.example了解交易所最新信息。";
            this.hsLabel192.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel193
            // 
            this.hsLabel193.CustomTheme = false;
            this.hsLabel193.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel193.ForeColor = System.Drawing.Color.Red;
            this.hsLabel193.Location = new System.Drawing.Point(11, 168);
            this.hsLabel193.Name = "hsLabel193";
            this.hsLabel193.Size = new System.Drawing.Size(491, 23);
            this.hsLabel193.TabIndex = 6;
            this.hsLabel193.Text = "午3：30，其他时间暂不支持入金操作，请理解并支持。请随时关";
            this.hsLabel193.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel194
            // 
            this.hsLabel194.CustomTheme = false;
            this.hsLabel194.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel194.ForeColor = System.Drawing.Color.Red;
            this.hsLabel194.Location = new System.Drawing.Point(11, 143);
            this.hsLabel194.Name = "hsLabel194";
            this.hsLabel194.Size = new System.Drawing.Size(525, 23);
            this.hsLabel194.TabIndex = 5;
            this.hsLabel194.Text = "系统允许的入金时间为：工作日（每周一至周五）的上午9:00至下";
            this.hsLabel194.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel195
            // 
            this.hsLabel195.CustomTheme = false;
            this.hsLabel195.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel195.ForeColor = System.Drawing.Color.Red;
            this.hsLabel195.Location = new System.Drawing.Point(11, 118);
            this.hsLabel195.Name = "hsLabel195";
            this.hsLabel195.Size = new System.Drawing.Size(382, 23);
            this.hsLabel195.TabIndex = 4;
            this.hsLabel195.Text = "  3) 持银行卡到您的发卡行柜台办理转账。";
            this.hsLabel195.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel152
            // 
            this.hsLabel152.CustomTheme = false;
            this.hsLabel152.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel152.ForeColor = System.Drawing.Color.Red;
            this.hsLabel152.Location = new System.Drawing.Point(11, 93);
            this.hsLabel152.Name = "hsLabel152";
            this.hsLabel152.Size = new System.Drawing.Size(382, 23);
            this.hsLabel152.TabIndex = 3;
            this.hsLabel152.Text = "进行银行转账， 或您也可以";
            this.hsLabel152.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel191
            // 
            this.hsLabel191.CustomTheme = false;
            this.hsLabel191.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel191.ForeColor = System.Drawing.Color.Red;
            this.hsLabel191.Location = new System.Drawing.Point(11, 68);
            this.hsLabel191.Name = "hsLabel191";
            this.hsLabel191.Size = new System.Drawing.Size(382, 23);
            this.hsLabel191.TabIndex = 2;
            this.hsLabel191.Text = "  2) 手机银行 ;";
            this.hsLabel191.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel142
            // 
            this.hsLabel142.CustomTheme = false;
            this.hsLabel142.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel142.ForeColor = System.Drawing.Color.Red;
            this.hsLabel142.Location = new System.Drawing.Point(11, 43);
            this.hsLabel142.Name = "hsLabel142";
            this.hsLabel142.Size = new System.Drawing.Size(382, 23);
            this.hsLabel142.TabIndex = 1;
            this.hsLabel142.Text = "  1) 网银；";
            this.hsLabel142.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel120
            // 
            this.hsLabel120.CustomTheme = false;
            this.hsLabel120.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel120.ForeColor = System.Drawing.Color.Red;
            this.hsLabel120.Location = new System.Drawing.Point(11, 18);
            this.hsLabel120.Name = "hsLabel120";
            this.hsLabel120.Size = new System.Drawing.Size(382, 23);
            this.hsLabel120.TabIndex = 0;
            this.hsLabel120.Text = "目前系统暂支持线下方式入金，请您利用：";
            this.hsLabel120.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hsLabel5);
            this.panel1.Controls.Add(this.hsLabel4);
            this.panel1.Controls.Add(this.hsLabel3);
            this.panel1.Controls.Add(this.hsLabel2);
            this.panel1.Controls.Add(this.lbAccountName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lbBankAccount);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lbBankName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(302, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 292);
            this.panel1.TabIndex = 62;
            // 
            // hsLabel5
            // 
            this.hsLabel5.CustomTheme = false;
            this.hsLabel5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel5.ForeColor = System.Drawing.Color.Black;
            this.hsLabel5.Location = new System.Drawing.Point(22, 158);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new System.Drawing.Size(399, 29);
            this.hsLabel5.TabIndex = 18;
            this.hsLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel4
            // 
            this.hsLabel4.CustomTheme = false;
            this.hsLabel4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel4.ForeColor = System.Drawing.Color.Black;
            this.hsLabel4.Location = new System.Drawing.Point(22, 195);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(399, 29);
            this.hsLabel4.TabIndex = 17;
            this.hsLabel4.Text = "请在交易日9:00-15:00进行操作";
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel3
            // 
            this.hsLabel3.CustomTheme = false;
            this.hsLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel3.ForeColor = System.Drawing.Color.Black;
            this.hsLabel3.Location = new System.Drawing.Point(17, 44);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(399, 23);
            this.hsLabel3.TabIndex = 16;
            this.hsLabel3.Text = "（此为资金托管银行，您可绑定任意银行储蓄卡后进行转账）";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel2
            // 
            this.hsLabel2.CustomTheme = false;
            this.hsLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel2.ForeColor = System.Drawing.Color.Black;
            this.hsLabel2.Location = new System.Drawing.Point(22, 125);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(379, 33);
            this.hsLabel2.TabIndex = 15;
            this.hsLabel2.Text = "提示：请用绑定银行储蓄卡，通过网银转账至以上收款账号，收款方为";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAccountName
            // 
            this.lbAccountName.Location = new System.Drawing.Point(100, 96);
            this.lbAccountName.Name = "lbAccountName";
            this.lbAccountName.Size = new System.Drawing.Size(200, 24);
            this.lbAccountName.TabIndex = 14;
            this.lbAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(17, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 24);
            this.label5.TabIndex = 13;
            this.label5.Text = "收款户名:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBankAccount
            // 
            this.lbBankAccount.Location = new System.Drawing.Point(100, 68);
            this.lbBankAccount.Name = "lbBankAccount";
            this.lbBankAccount.Size = new System.Drawing.Size(200, 24);
            this.lbBankAccount.TabIndex = 12;
            this.lbBankAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 24);
            this.label3.TabIndex = 11;
            this.label3.Text = "收款账号:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbBankName
            // 
            this.lbBankName.Location = new System.Drawing.Point(99, 20);
            this.lbBankName.Name = "lbBankName";
            this.lbBankName.Size = new System.Drawing.Size(200, 24);
            this.lbBankName.TabIndex = 10;
            this.lbBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 24);
            this.label1.TabIndex = 9;
            this.label1.Text = "收款银行:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsPanel22
            // 
            this.hsPanel22.Controls.Add(this.hsLabel54);
            this.hsPanel22.Controls.Add(this.hsLabel53);
            this.hsPanel22.Controls.Add(this.lbInAssetext);
            this.hsPanel22.Controls.Add(this.btnInOpr);
            this.hsPanel22.Controls.Add(this.hsGroupBox5);
            this.hsPanel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel22.Location = new System.Drawing.Point(0, 0);
            this.hsPanel22.Name = "hsPanel22";
            this.hsPanel22.Size = new System.Drawing.Size(302, 292);
            this.hsPanel22.TabIndex = 1;
            // 
            // hsLabel54
            // 
            this.hsLabel54.CustomTheme = false;
            this.hsLabel54.Font = new System.Drawing.Font("宋体", 10F);
            this.hsLabel54.ForeColor = System.Drawing.Color.Red;
            this.hsLabel54.Location = new System.Drawing.Point(8, 213);
            this.hsLabel54.Name = "hsLabel54";
            this.hsLabel54.Size = new System.Drawing.Size(286, 42);
            this.hsLabel54.TabIndex = 60;
            this.hsLabel54.Text = "登录网上营业厅-账号管理-银商转账";
            this.hsLabel54.Visible = false;
            // 
            // hsLabel53
            // 
            this.hsLabel53.CustomTheme = false;
            this.hsLabel53.Font = new System.Drawing.Font("宋体", 10F);
            this.hsLabel53.ForeColor = System.Drawing.Color.Red;
            this.hsLabel53.Location = new System.Drawing.Point(9, 190);
            this.hsLabel53.Name = "hsLabel53";
            this.hsLabel53.Size = new System.Drawing.Size(117, 20);
            this.hsLabel53.TabIndex = 59;
            this.hsLabel53.Text = "入金温馨提示：";
            this.hsLabel53.Visible = false;
            // 
            // lbInAssetext
            // 
            this.lbInAssetext.Location = new System.Drawing.Point(3, 210);
            this.lbInAssetext.Name = "lbInAssetext";
            this.lbInAssetext.Size = new System.Drawing.Size(25, 14);
            this.lbInAssetext.TabIndex = 2;
            this.lbInAssetext.Text = "本交易中心当前汇率为0.820元人民币=1.000元港币";
            this.lbInAssetext.Visible = false;
            // 
            // btnInOpr
            // 
            this.btnInOpr.BackColor = System.Drawing.Color.Transparent;
            this.btnInOpr.CustomTheme = false;
            this.btnInOpr.Location = new System.Drawing.Point(195, 186);
            this.btnInOpr.Name = "btnInOpr";
            this.btnInOpr.Size = new System.Drawing.Size(75, 23);
            this.btnInOpr.TabIndex = 56;
            this.btnInOpr.Text = "提交申请";
            this.btnInOpr.UseVisualStyleBackColor = false;
            this.btnInOpr.Click += new System.EventHandler(this.btnInOpr_Click);
            // 
            // hsGroupBox5
            // 
            this.hsGroupBox5.Controls.Add(this.hsButton1);
            this.hsGroupBox5.Controls.Add(this.hsTextBox1);
            this.hsGroupBox5.Controls.Add(this.hsLabel1);
            this.hsGroupBox5.Controls.Add(this.tbInFundPassword);
            this.hsGroupBox5.Controls.Add(this.tbInAmount);
            this.hsGroupBox5.Controls.Add(this.hsLabel42);
            this.hsGroupBox5.Controls.Add(this.hsLabel44);
            this.hsGroupBox5.Controls.Add(this.tbInApplyAmount);
            this.hsGroupBox5.Controls.Add(this.hsLabel43);
            this.hsGroupBox5.Controls.Add(this.cmbInMoneyType);
            this.hsGroupBox5.Controls.Add(this.cmbInBankName);
            this.hsGroupBox5.Location = new System.Drawing.Point(12, 10);
            this.hsGroupBox5.Name = "hsGroupBox5";
            this.hsGroupBox5.Size = new System.Drawing.Size(258, 170);
            this.hsGroupBox5.TabIndex = 0;
            this.hsGroupBox5.TabStop = false;
            // 
            // hsButton1
            // 
            this.hsButton1.BackColor = System.Drawing.Color.Transparent;
            this.hsButton1.CustomTheme = false;
            this.hsButton1.Location = new System.Drawing.Point(184, 136);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new System.Drawing.Size(54, 23);
            this.hsButton1.TabIndex = 603;
            this.hsButton1.Text = "验证码";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new System.EventHandler(this.hsButton1_Click);
            // 
            // hsTextBox1
            // 
            this.hsTextBox1.CustomTheme = false;
            this.hsTextBox1.ForeColor = System.Drawing.Color.Black;
            this.hsTextBox1.Location = new System.Drawing.Point(78, 138);
            this.hsTextBox1.Name = "hsTextBox1";
            this.hsTextBox1.Size = new System.Drawing.Size(100, 21);
            this.hsTextBox1.TabIndex = 602;
            this.hsTextBox1.Visible = false;
            this.hsTextBox1.TextChanged += new System.EventHandler(this.hsTextBox1_TextChanged);
            // 
            // hsLabel1
            // 
            this.hsLabel1.Location = new System.Drawing.Point(15, 136);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(61, 23);
            this.hsLabel1.TabIndex = 601;
            this.hsLabel1.Text = "验证码:";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hsLabel1.Visible = false;
            // 
            // tbInFundPassword
            // 
            this.tbInFundPassword.CustomTheme = false;
            this.tbInFundPassword.ForeColor = System.Drawing.Color.Black;
            this.tbInFundPassword.Location = new System.Drawing.Point(78, 111);
            this.tbInFundPassword.Name = "tbInFundPassword";
            this.tbInFundPassword.PasswordChar = '*';
            this.tbInFundPassword.Size = new System.Drawing.Size(100, 21);
            this.tbInFundPassword.TabIndex = 53;
            this.tbInFundPassword.Visible = false;
            this.tbInFundPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInFundPassword_KeyDown);
            // 
            // tbInAmount
            // 
            this.tbInAmount.CustomTheme = false;
            this.tbInAmount.Enabled = false;
            this.tbInAmount.ForeColor = System.Drawing.Color.Black;
            this.tbInAmount.Location = new System.Drawing.Point(78, 86);
            this.tbInAmount.Name = "tbInAmount";
            this.tbInAmount.Size = new System.Drawing.Size(100, 21);
            this.tbInAmount.TabIndex = 55;
            this.tbInAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbInAmount_KeyPress);
            // 
            // hsLabel42
            // 
            this.hsLabel42.Location = new System.Drawing.Point(15, 85);
            this.hsLabel42.Name = "hsLabel42";
            this.hsLabel42.Size = new System.Drawing.Size(61, 23);
            this.hsLabel42.TabIndex = 500;
            this.hsLabel42.Text = "入金金额:";
            this.hsLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabel44
            // 
            this.hsLabel44.Location = new System.Drawing.Point(15, 110);
            this.hsLabel44.Name = "hsLabel44";
            this.hsLabel44.Size = new System.Drawing.Size(61, 23);
            this.hsLabel44.TabIndex = 100;
            this.hsLabel44.Text = "支付密码:";
            this.hsLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hsLabel44.Visible = false;
            // 
            // tbInApplyAmount
            // 
            this.tbInApplyAmount.CustomTheme = false;
            this.tbInApplyAmount.ForeColor = System.Drawing.Color.Red;
            this.tbInApplyAmount.Location = new System.Drawing.Point(78, 61);
            this.tbInApplyAmount.Name = "tbInApplyAmount";
            this.tbInApplyAmount.Size = new System.Drawing.Size(100, 21);
            this.tbInApplyAmount.TabIndex = 54;
            this.tbInApplyAmount.TextChanged += new System.EventHandler(this.tbInApplyAmount_TextChanged);
            this.tbInApplyAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInApplyAmount_KeyDown);
            this.tbInApplyAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbInApplyAmount_KeyPress);
            // 
            // hsLabel43
            // 
            this.hsLabel43.Location = new System.Drawing.Point(15, 60);
            this.hsLabel43.Name = "hsLabel43";
            this.hsLabel43.Size = new System.Drawing.Size(61, 23);
            this.hsLabel43.TabIndex = 600;
            this.hsLabel43.Text = "申请金额:";
            this.hsLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbInMoneyType
            // 
            this.cmbInMoneyType.DefaultSelect = 0;
            this.cmbInMoneyType.EnableLostFocusValidate = true;
            this.cmbInMoneyType.KeyName = "money_type";
            this.cmbInMoneyType.LabelText = "转账币种";
            this.cmbInMoneyType.Location = new System.Drawing.Point(7, 36);
            this.cmbInMoneyType.Name = "cmbInMoneyType";
            this.cmbInMoneyType.Size = new System.Drawing.Size(245, 21);
            this.cmbInMoneyType.TabIndex = 52;
            this.cmbInMoneyType.VisibleColumnIndexs = "1";
            this.cmbInMoneyType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInMoneyType_KeyDown);
            // 
            // cmbInBankName
            // 
            this.cmbInBankName.DefaultSelect = 0;
            this.cmbInBankName.EnableLostFocusValidate = true;
            this.cmbInBankName.LabelText = "转账银行";
            this.cmbInBankName.Location = new System.Drawing.Point(7, 14);
            this.cmbInBankName.Name = "cmbInBankName";
            this.cmbInBankName.Size = new System.Drawing.Size(245, 21);
            this.cmbInBankName.TabIndex = 50;
            this.cmbInBankName.Visible = false;
            this.cmbInBankName.VisibleColumnIndexs = "bank_no_name";
            this.cmbInBankName.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbInBankName_ValueChanged);
            this.cmbInBankName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInBankName_KeyDown);
            // 
            // hsPanelBankExWeb
            // 
            this.hsPanelBankExWeb.Controls.Add(this.hsPanel81);
            this.hsPanelBankExWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelBankExWeb.Location = new System.Drawing.Point(0, 0);
            this.hsPanelBankExWeb.Name = "hsPanelBankExWeb";
            this.hsPanelBankExWeb.Size = new System.Drawing.Size(1325, 292);
            this.hsPanelBankExWeb.TabIndex = 31;
            // 
            // hsPanel81
            // 
            this.hsPanel81.Controls.Add(this.webBrowser);
            this.hsPanel81.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel81.Location = new System.Drawing.Point(0, 0);
            this.hsPanel81.Name = "hsPanel81";
            this.hsPanel81.Size = new System.Drawing.Size(1325, 292);
            this.hsPanel81.TabIndex = 4;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1325, 292);
            this.webBrowser.TabIndex = 1;
            // 
            // UCBankToEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelBankToEx);
            this.Controls.Add(this.hsPanelBankExWeb);
            this.Name = "UCBankToEx";
            this.Size = new System.Drawing.Size(1325, 292);
            this.hsPanelBankToEx.ResumeLayout(false);
            this.hsPanel34.ResumeLayout(false);
            this.hsPanel51.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQuery1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentQueryView1)).EndInit();
            this.hsPanel52.ResumeLayout(false);
            this.hsPanel84.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.hsPanel22.ResumeLayout(false);
            this.hsGroupBox5.ResumeLayout(false);
            this.hsGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInMoneyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInBankName)).EndInit();
            this.hsPanelBankExWeb.ResumeLayout(false);
            this.hsPanel81.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelBankToEx;
        private Alnonex.Framework.HSControls.hsPanel hsPanel22;
        private Alnonex.Framework.HSControls.hsPanel hsPanel84;
        private Alnonex.Framework.HSControls.hsLabel hsLabel196;
        private Alnonex.Framework.HSControls.hsLabel hsLabel192;
        private Alnonex.Framework.HSControls.hsLabel hsLabel193;
        private Alnonex.Framework.HSControls.hsLabel hsLabel194;
        private Alnonex.Framework.HSControls.hsLabel hsLabel195;
        private Alnonex.Framework.HSControls.hsLabel hsLabel152;
        private Alnonex.Framework.HSControls.hsLabel hsLabel191;
        private Alnonex.Framework.HSControls.hsLabel hsLabel142;
        private Alnonex.Framework.HSControls.hsLabel hsLabel120;
        private Alnonex.Framework.HSControls.hsPanel hsPanel34;
        private Alnonex.Framework.HSControls.hsPanel hsPanel51;
        private DevExpress.XtraGrid.GridControl dgvPaymentQuery1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPaymentQueryView1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel52;
        private Alnonex.Framework.HSControls.hsButton btnInQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpInEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpInStartDate;
        public Alnonex.Framework.HSControls.hsLabelDateTimePicker DtpInStartDate
        {
            get { return dtpInStartDate; }
            set { dtpInStartDate = value; }
        }
        
        private Alnonex.Framework.HSControls.hsLabel lbInAssetext;
        private Alnonex.Framework.HSControls.hsButton btnInOpr;
        private Alnonex.Framework.HSControls.hsGroupBox hsGroupBox5;
        private Alnonex.Framework.HSControls.hsTextBox tbInFundPassword;
        private Alnonex.Framework.HSControls.hsTextBox tbInAmount;
        private Alnonex.Framework.HSControls.hsLabel hsLabel42;
        private Alnonex.Framework.HSControls.hsLabel hsLabel44;
        private Alnonex.Framework.HSControls.hsTextBox tbInApplyAmount;
        private Alnonex.Framework.HSControls.hsLabel hsLabel43;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbInMoneyType;
        public Alnonex.Framework.HSControls.hsLabelComboBox CmbInMoneyType
        {
            get { return cmbInMoneyType; }
            set { cmbInMoneyType = value; }
        }
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbInBankName;
        public System.Windows.Forms.WebBrowser WbBrowser
        {
            get { return webBrowser; }
            set { webBrowser = value; }
        }
        public Alnonex.Framework.HSControls.hsLabelComboBox CmbInBankName
        {
            get { return cmbInBankName; }
            set { cmbInBankName = value; }
        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelBankExWeb;
        private Alnonex.Framework.HSControls.hsPanel hsPanel81;
        public System.Windows.Forms.WebBrowser webBrowser;
        public Alnonex.Framework.HSControls.hsPanel PanelBankToEx
        {
            get { return hsPanelBankToEx; }
            set { hsPanelBankToEx = value; }
        }
        public Alnonex.Framework.HSControls.hsPanel PanelBankToExWeb
        {
            get { return hsPanelBankExWeb; }
            set { hsPanelBankExWeb = value; }
        }
        public Alnonex.Framework.HSControls.hsLabel HsLabel53
        {
            get { return hsLabel53; }
            set { hsLabel53 = value; }
        }
        public Alnonex.Framework.HSControls.hsLabel HsLabel54
        {
            get { return hsLabel54; }
            set { hsLabel54 = value; }
        }
        public DevExpress.XtraGrid.GridControl DgvPaymentQuery1
        {
            get { return dgvPaymentQuery1; }
            set { dgvPaymentQuery1 = value; }
        }
        public DevExpress.XtraGrid.Views.Grid.GridView DgvPaymentQueryView1
        {
            get { return dgvPaymentQueryView1; }
            set { dgvPaymentQueryView1 = value; }
        }
        
        
        
        private Alnonex.Framework.HSControls.hsLabel hsLabel53;
        private Alnonex.Framework.HSControls.hsLabel hsLabel54;
        private Alnonex.Framework.HSControls.hsTextBox hsTextBox1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel1;
        public Alnonex.Framework.HSControls.hsButton hsButton1;
        private System.Windows.Forms.Panel panel1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel4;
        private Alnonex.Framework.HSControls.hsLabel hsLabel3;
        private Alnonex.Framework.HSControls.hsLabel hsLabel2;
        public System.Windows.Forms.Label lbAccountName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbBankAccount;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbBankName;
        private System.Windows.Forms.Label label1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel5;
        #endregion
    }
}
