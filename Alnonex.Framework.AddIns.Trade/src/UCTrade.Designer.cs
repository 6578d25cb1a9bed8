namespace Alnonex.Framework.AddIns
{
    partial class UCTrade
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
            this.hsPanel11 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel8 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel1 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.hsPanel68 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnBuy = new Alnonex.Framework.HSControls.hsButton();
            this.btnSell = new Alnonex.Framework.HSControls.hsButton();
            this.btnRevoke = new Alnonex.Framework.HSControls.hsButton();
            this.btnFund = new Alnonex.Framework.HSControls.hsButton();
            this.btnNowDayOrder = new Alnonex.Framework.HSControls.hsButton();
            this.btnDeal = new Alnonex.Framework.HSControls.hsButton();
            this.btnTopIn = new Alnonex.Framework.HSControls.hsButton();
            this.btnTopOut = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel2 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.hsPanel72 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnDeleteAccount = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelCloseSecond = new Alnonex.Framework.HSControls.hsPanel();
            this.btnTradeMin = new Alnonex.Framework.HSControls.hsButton();
            this.btnTradeMax = new Alnonex.Framework.HSControls.hsButton();
            this.btnTradeClose = new Alnonex.Framework.HSControls.hsButton();
            this.btnHelp = new Alnonex.Framework.HSControls.hsButton();
            this.btnSystem = new Alnonex.Framework.HSControls.hsButton();
            this.btnLock = new Alnonex.Framework.HSControls.hsButton();
            this.btnAllOut = new Alnonex.Framework.HSControls.hsButton();
            this.btnAllFresh = new Alnonex.Framework.HSControls.hsButton();
            this.cmbManyLoginAccount = new Alnonex.Framework.HSControls.hsComboBox();
            this.btnManyLoginAccount = new Alnonex.Framework.HSControls.hsButton();
            this.pnlTrade = new System.Windows.Forms.Panel();
            this.ucBuyView1 = new Alnonex.Framework.AddIns.UCBuyView();
            this.hsPanel8.SuspendLayout();
            this.hsFlowLayoutPanel1.SuspendLayout();
            this.hsPanel68.SuspendLayout();
            this.hsFlowLayoutPanel2.SuspendLayout();
            this.hsPanel72.SuspendLayout();
            this.hsPanelCloseSecond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbManyLoginAccount)).BeginInit();
            this.pnlTrade.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanel11
            // 
            this.hsPanel11.Location = new System.Drawing.Point(0, 0);
            this.hsPanel11.Name = "hsPanel11";
            this.hsPanel11.Size = new System.Drawing.Size(200, 100);
            this.hsPanel11.TabIndex = 0;
            // 
            // hsPanel8
            // 
            this.hsPanel8.BackColor = System.Drawing.Color.White;
            this.hsPanel8.Controls.Add(this.hsFlowLayoutPanel1);
            this.hsPanel8.Controls.Add(this.hsFlowLayoutPanel2);
            this.hsPanel8.CustomTheme = false;
            this.hsPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel8.Location = new System.Drawing.Point(0, 0);
            this.hsPanel8.Name = "hsPanel8";
            this.hsPanel8.Size = new System.Drawing.Size(1473, 36);
            this.hsPanel8.TabIndex = 2;
            // 
            // hsFlowLayoutPanel1
            // 
            this.hsFlowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.hsFlowLayoutPanel1.Controls.Add(this.hsPanel68);
            this.hsFlowLayoutPanel1.CustomTheme = false;
            this.hsFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.hsFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.hsFlowLayoutPanel1.Name = "hsFlowLayoutPanel1";
            this.hsFlowLayoutPanel1.Size = new System.Drawing.Size(746, 36);
            this.hsFlowLayoutPanel1.TabIndex = 11;
            // 
            // hsPanel68
            // 
            this.hsPanel68.Controls.Add(this.btnBuy);
            this.hsPanel68.Controls.Add(this.btnSell);
            this.hsPanel68.Controls.Add(this.btnRevoke);
            this.hsPanel68.Controls.Add(this.btnFund);
            this.hsPanel68.Controls.Add(this.btnNowDayOrder);
            this.hsPanel68.Controls.Add(this.btnDeal);
            this.hsPanel68.Controls.Add(this.btnTopIn);
            this.hsPanel68.Controls.Add(this.btnTopOut);
            this.hsPanel68.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel68.Location = new System.Drawing.Point(0, 0);
            this.hsPanel68.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel68.Name = "hsPanel68";
            this.hsPanel68.Size = new System.Drawing.Size(598, 36);
            this.hsPanel68.TabIndex = 21;
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnBuy.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.f2_1;
            this.btnBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBuy.CustomTheme = false;
            this.btnBuy.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBuy.FlatAppearance.BorderSize = 0;
            this.btnBuy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBuy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuy.ForeColor = System.Drawing.Color.Black;
            this.btnBuy.Location = new System.Drawing.Point(5, 7);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(58, 23);
            this.btnBuy.TabIndex = 0;
            this.btnBuy.Tag = "false";
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Visible = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            this.btnBuy.MouseLeave += new System.EventHandler(this.btnBuy_MouseLeave);
            this.btnBuy.MouseHover += new System.EventHandler(this.btnBuy_MouseHover);
            // 
            // btnSell
            // 
            this.btnSell.BackColor = System.Drawing.Color.Transparent;
            this.btnSell.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.f3_11;
            this.btnSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSell.CustomTheme = false;
            this.btnSell.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSell.FlatAppearance.BorderSize = 0;
            this.btnSell.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSell.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSell.ForeColor = System.Drawing.Color.Black;
            this.btnSell.Location = new System.Drawing.Point(67, 7);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(58, 23);
            this.btnSell.TabIndex = 1;
            this.btnSell.Tag = "false";
            this.btnSell.UseVisualStyleBackColor = false;
            this.btnSell.Visible = false;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            this.btnSell.MouseLeave += new System.EventHandler(this.btnSell_MouseLeave);
            this.btnSell.MouseHover += new System.EventHandler(this.btnSell_MouseHover);
            // 
            // btnRevoke
            // 
            this.btnRevoke.BackColor = System.Drawing.Color.Transparent;
            this.btnRevoke.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.f4_11;
            this.btnRevoke.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRevoke.CustomTheme = false;
            this.btnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRevoke.FlatAppearance.BorderSize = 0;
            this.btnRevoke.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRevoke.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevoke.ForeColor = System.Drawing.Color.Black;
            this.btnRevoke.Location = new System.Drawing.Point(129, 7);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(58, 23);
            this.btnRevoke.TabIndex = 5;
            this.btnRevoke.Tag = "false";
            this.btnRevoke.UseVisualStyleBackColor = false;
            this.btnRevoke.Visible = false;
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            this.btnRevoke.MouseLeave += new System.EventHandler(this.btnRevoke_MouseLeave);
            this.btnRevoke.MouseHover += new System.EventHandler(this.btnRevoke_MouseHover);
            // 
            // btnFund
            // 
            this.btnFund.BackColor = System.Drawing.Color.Transparent;
            this.btnFund.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.f7_11;
            this.btnFund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFund.CustomTheme = false;
            this.btnFund.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFund.FlatAppearance.BorderSize = 0;
            this.btnFund.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFund.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFund.ForeColor = System.Drawing.Color.Black;
            this.btnFund.Location = new System.Drawing.Point(191, 7);
            this.btnFund.Name = "btnFund";
            this.btnFund.Size = new System.Drawing.Size(58, 23);
            this.btnFund.TabIndex = 3;
            this.btnFund.Tag = "false";
            this.btnFund.UseVisualStyleBackColor = false;
            this.btnFund.Visible = false;
            this.btnFund.Click += new System.EventHandler(this.btnFund_Click);
            this.btnFund.MouseLeave += new System.EventHandler(this.btnFund_MouseLeave);
            this.btnFund.MouseHover += new System.EventHandler(this.btnFund_MouseHover);
            // 
            // btnNowDayOrder
            // 
            this.btnNowDayOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnNowDayOrder.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.f8_11;
            this.btnNowDayOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNowDayOrder.CustomTheme = false;
            this.btnNowDayOrder.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNowDayOrder.FlatAppearance.BorderSize = 0;
            this.btnNowDayOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNowDayOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNowDayOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNowDayOrder.ForeColor = System.Drawing.Color.Black;
            this.btnNowDayOrder.Location = new System.Drawing.Point(253, 7);
            this.btnNowDayOrder.Name = "btnNowDayOrder";
            this.btnNowDayOrder.Size = new System.Drawing.Size(58, 23);
            this.btnNowDayOrder.TabIndex = 9;
            this.btnNowDayOrder.Tag = "false";
            this.btnNowDayOrder.UseVisualStyleBackColor = false;
            this.btnNowDayOrder.Visible = false;
            this.btnNowDayOrder.Click += new System.EventHandler(this.btnNowDayOrder_Click);
            this.btnNowDayOrder.MouseLeave += new System.EventHandler(this.btnNowDayOrder_MouseLeave);
            this.btnNowDayOrder.MouseHover += new System.EventHandler(this.btnNowDayOrder_MouseHover);
            // 
            // btnDeal
            // 
            this.btnDeal.BackColor = System.Drawing.Color.Transparent;
            this.btnDeal.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.f9_11;
            this.btnDeal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeal.CustomTheme = false;
            this.btnDeal.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeal.FlatAppearance.BorderSize = 0;
            this.btnDeal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeal.ForeColor = System.Drawing.Color.Black;
            this.btnDeal.Location = new System.Drawing.Point(315, 7);
            this.btnDeal.Name = "btnDeal";
            this.btnDeal.Size = new System.Drawing.Size(58, 23);
            this.btnDeal.TabIndex = 4;
            this.btnDeal.Tag = "false";
            this.btnDeal.UseVisualStyleBackColor = false;
            this.btnDeal.Visible = false;
            this.btnDeal.Click += new System.EventHandler(this.btnDeal_Click);
            this.btnDeal.MouseLeave += new System.EventHandler(this.btnDeal_MouseLeave);
            this.btnDeal.MouseHover += new System.EventHandler(this.btnDeal_MouseHover);
            // 
            // btnTopIn
            // 
            this.btnTopIn.BackColor = System.Drawing.Color.Transparent;
            this.btnTopIn.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.btn8;
            this.btnTopIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTopIn.CustomTheme = false;
            this.btnTopIn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnTopIn.FlatAppearance.BorderSize = 0;
            this.btnTopIn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTopIn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTopIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTopIn.ForeColor = System.Drawing.Color.Black;
            this.btnTopIn.Location = new System.Drawing.Point(377, 7);
            this.btnTopIn.Name = "btnTopIn";
            this.btnTopIn.Size = new System.Drawing.Size(55, 23);
            this.btnTopIn.TabIndex = 14;
            this.btnTopIn.Tag = "false";
            this.btnTopIn.Text = "入金";
            this.btnTopIn.UseVisualStyleBackColor = false;
            this.btnTopIn.Visible = false;
            this.btnTopIn.Click += new System.EventHandler(this.btnTopIn_Click);
            this.btnTopIn.MouseLeave += new System.EventHandler(this.btnTopIn_MouseLeave);
            this.btnTopIn.MouseHover += new System.EventHandler(this.btnTopIn_MouseHover);
            // 
            // btnTopOut
            // 
            this.btnTopOut.BackColor = System.Drawing.Color.Transparent;
            this.btnTopOut.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.btn8;
            this.btnTopOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTopOut.CustomTheme = false;
            this.btnTopOut.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnTopOut.FlatAppearance.BorderSize = 0;
            this.btnTopOut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTopOut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTopOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTopOut.ForeColor = System.Drawing.Color.Black;
            this.btnTopOut.Location = new System.Drawing.Point(439, 7);
            this.btnTopOut.Name = "btnTopOut";
            this.btnTopOut.Size = new System.Drawing.Size(55, 23);
            this.btnTopOut.TabIndex = 15;
            this.btnTopOut.Tag = "false";
            this.btnTopOut.Text = "出金";
            this.btnTopOut.UseVisualStyleBackColor = false;
            this.btnTopOut.Visible = false;
            this.btnTopOut.Click += new System.EventHandler(this.btnTopOut_Click);
            this.btnTopOut.MouseLeave += new System.EventHandler(this.btnTopOut_MouseLeave);
            this.btnTopOut.MouseHover += new System.EventHandler(this.btnTopOut_MouseHover);
            // 
            // hsFlowLayoutPanel2
            // 
            this.hsFlowLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.hsFlowLayoutPanel2.Controls.Add(this.hsPanel72);
            this.hsFlowLayoutPanel2.CustomTheme = false;
            this.hsFlowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.hsFlowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.hsFlowLayoutPanel2.Location = new System.Drawing.Point(746, 0);
            this.hsFlowLayoutPanel2.Name = "hsFlowLayoutPanel2";
            this.hsFlowLayoutPanel2.Size = new System.Drawing.Size(727, 36);
            this.hsFlowLayoutPanel2.TabIndex = 12;
            this.hsFlowLayoutPanel2.WrapContents = false;
            // 
            // hsPanel72
            // 
            this.hsPanel72.Controls.Add(this.btnDeleteAccount);
            this.hsPanel72.Controls.Add(this.hsPanelCloseSecond);
            this.hsPanel72.Controls.Add(this.btnHelp);
            this.hsPanel72.Controls.Add(this.btnSystem);
            this.hsPanel72.Controls.Add(this.btnLock);
            this.hsPanel72.Controls.Add(this.btnAllOut);
            this.hsPanel72.Controls.Add(this.btnAllFresh);
            this.hsPanel72.Controls.Add(this.cmbManyLoginAccount);
            this.hsPanel72.Controls.Add(this.btnManyLoginAccount);
            this.hsPanel72.Location = new System.Drawing.Point(3, 3);
            this.hsPanel72.Name = "hsPanel72";
            this.hsPanel72.Size = new System.Drawing.Size(721, 33);
            this.hsPanel72.TabIndex = 17;
            // 
            // btnDeleteAccount
            // 
            this.btnDeleteAccount.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAccount.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.注销1;
            this.btnDeleteAccount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteAccount.CustomTheme = false;
            this.btnDeleteAccount.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeleteAccount.FlatAppearance.BorderSize = 0;
            this.btnDeleteAccount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAccount.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteAccount.Location = new System.Drawing.Point(270, 4);
            this.btnDeleteAccount.Name = "btnDeleteAccount";
            this.btnDeleteAccount.Size = new System.Drawing.Size(53, 25);
            this.btnDeleteAccount.TabIndex = 18;
            this.btnDeleteAccount.UseVisualStyleBackColor = false;
            this.btnDeleteAccount.Click += new System.EventHandler(this.btnDeleteAccount_Click);
            this.btnDeleteAccount.MouseLeave += new System.EventHandler(this.btnDeleteAccount_MouseLeave);
            this.btnDeleteAccount.MouseHover += new System.EventHandler(this.btnDeleteAccount_MouseHover);
            // 
            // hsPanelCloseSecond
            // 
            this.hsPanelCloseSecond.BackColor = System.Drawing.Color.White;
            this.hsPanelCloseSecond.Controls.Add(this.btnTradeMin);
            this.hsPanelCloseSecond.Controls.Add(this.btnTradeMax);
            this.hsPanelCloseSecond.Controls.Add(this.btnTradeClose);
            this.hsPanelCloseSecond.CustomTheme = false;
            this.hsPanelCloseSecond.Location = new System.Drawing.Point(646, 2);
            this.hsPanelCloseSecond.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanelCloseSecond.Name = "hsPanelCloseSecond";
            this.hsPanelCloseSecond.Size = new System.Drawing.Size(75, 29);
            this.hsPanelCloseSecond.TabIndex = 17;
            // 
            // btnTradeMin
            // 
            this.btnTradeMin.BackColor = System.Drawing.Color.Transparent;
            this.btnTradeMin.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.缩小1;
            this.btnTradeMin.CustomTheme = false;
            this.btnTradeMin.FlatAppearance.BorderSize = 0;
            this.btnTradeMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTradeMin.Location = new System.Drawing.Point(15, 2);
            this.btnTradeMin.Name = "btnTradeMin";
            this.btnTradeMin.Size = new System.Drawing.Size(21, 21);
            this.btnTradeMin.TabIndex = 2;
            this.btnTradeMin.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnTradeMin.UseVisualStyleBackColor = false;
            this.btnTradeMin.Click += new System.EventHandler(this.btnTradeMin_Click);
            this.btnTradeMin.MouseLeave += new System.EventHandler(this.btnTradeMin_MouseLeave);
            this.btnTradeMin.MouseHover += new System.EventHandler(this.btnTradeMin_MouseHover);
            // 
            // btnTradeMax
            // 
            this.btnTradeMax.BackColor = System.Drawing.Color.Transparent;
            this.btnTradeMax.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.放大1;
            this.btnTradeMax.CustomTheme = false;
            this.btnTradeMax.FlatAppearance.BorderSize = 0;
            this.btnTradeMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTradeMax.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnTradeMax.Location = new System.Drawing.Point(36, 2);
            this.btnTradeMax.Name = "btnTradeMax";
            this.btnTradeMax.Size = new System.Drawing.Size(21, 21);
            this.btnTradeMax.TabIndex = 1;
            this.btnTradeMax.UseVisualStyleBackColor = false;
            this.btnTradeMax.Click += new System.EventHandler(this.btnTradeMax_Click);
            this.btnTradeMax.MouseLeave += new System.EventHandler(this.btnTradeMax_MouseLeave);
            this.btnTradeMax.MouseHover += new System.EventHandler(this.btnTradeMax_MouseHover);
            // 
            // btnTradeClose
            // 
            this.btnTradeClose.BackColor = System.Drawing.Color.Transparent;
            this.btnTradeClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.关闭1;
            this.btnTradeClose.CustomTheme = false;
            this.btnTradeClose.FlatAppearance.BorderSize = 0;
            this.btnTradeClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTradeClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTradeClose.Location = new System.Drawing.Point(56, 2);
            this.btnTradeClose.Name = "btnTradeClose";
            this.btnTradeClose.Size = new System.Drawing.Size(21, 21);
            this.btnTradeClose.TabIndex = 0;
            this.btnTradeClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTradeClose.UseVisualStyleBackColor = false;
            this.btnTradeClose.Click += new System.EventHandler(this.btnTradeClose_Click);
            this.btnTradeClose.MouseLeave += new System.EventHandler(this.btnTradeClose_MouseLeave);
            this.btnTradeClose.MouseHover += new System.EventHandler(this.btnTradeClose_MouseHover);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.帮助11;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnHelp.CustomTheme = false;
            this.btnHelp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.ForeColor = System.Drawing.Color.White;
            this.btnHelp.Location = new System.Drawing.Point(584, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(53, 25);
            this.btnHelp.TabIndex = 10;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseLeave += new System.EventHandler(this.btnHelp_MouseLeave);
            this.btnHelp.MouseHover += new System.EventHandler(this.btnHelp_MouseHover);
            // 
            // btnSystem
            // 
            this.btnSystem.BackColor = System.Drawing.Color.Transparent;
            this.btnSystem.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.设置1;
            this.btnSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSystem.CustomTheme = false;
            this.btnSystem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSystem.FlatAppearance.BorderSize = 0;
            this.btnSystem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSystem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSystem.ForeColor = System.Drawing.Color.White;
            this.btnSystem.Location = new System.Drawing.Point(525, 4);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Size = new System.Drawing.Size(53, 25);
            this.btnSystem.TabIndex = 6;
            this.btnSystem.UseVisualStyleBackColor = false;
            this.btnSystem.Click += new System.EventHandler(this.btnSystem_Click);
            this.btnSystem.MouseLeave += new System.EventHandler(this.btnSystem_MouseLeave);
            this.btnSystem.MouseHover += new System.EventHandler(this.btnSystem_MouseHover);
            // 
            // btnLock
            // 
            this.btnLock.BackColor = System.Drawing.Color.Transparent;
            this.btnLock.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.锁定1;
            this.btnLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLock.CustomTheme = false;
            this.btnLock.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLock.FlatAppearance.BorderSize = 0;
            this.btnLock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLock.ForeColor = System.Drawing.Color.White;
            this.btnLock.Location = new System.Drawing.Point(466, 4);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(53, 25);
            this.btnLock.TabIndex = 7;
            this.btnLock.UseVisualStyleBackColor = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            this.btnLock.MouseLeave += new System.EventHandler(this.btnLock_MouseLeave);
            this.btnLock.MouseHover += new System.EventHandler(this.btnLock_MouseHover);
            // 
            // btnAllOut
            // 
            this.btnAllOut.BackColor = System.Drawing.Color.Transparent;
            this.btnAllOut.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.导出1;
            this.btnAllOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAllOut.CustomTheme = false;
            this.btnAllOut.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAllOut.FlatAppearance.BorderSize = 0;
            this.btnAllOut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAllOut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAllOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllOut.ForeColor = System.Drawing.Color.White;
            this.btnAllOut.Location = new System.Drawing.Point(407, 4);
            this.btnAllOut.Name = "btnAllOut";
            this.btnAllOut.Size = new System.Drawing.Size(53, 25);
            this.btnAllOut.TabIndex = 11;
            this.btnAllOut.UseVisualStyleBackColor = false;
            this.btnAllOut.Click += new System.EventHandler(this.btnAllOut_Click);
            this.btnAllOut.MouseLeave += new System.EventHandler(this.btnAllOut_MouseLeave);
            this.btnAllOut.MouseHover += new System.EventHandler(this.btnAllOut_MouseHover);
            // 
            // btnAllFresh
            // 
            this.btnAllFresh.BackColor = System.Drawing.Color.Transparent;
            this.btnAllFresh.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.刷新1;
            this.btnAllFresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAllFresh.CustomTheme = false;
            this.btnAllFresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAllFresh.FlatAppearance.BorderSize = 0;
            this.btnAllFresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAllFresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAllFresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllFresh.ForeColor = System.Drawing.Color.White;
            this.btnAllFresh.Location = new System.Drawing.Point(329, 4);
            this.btnAllFresh.Name = "btnAllFresh";
            this.btnAllFresh.Size = new System.Drawing.Size(72, 25);
            this.btnAllFresh.TabIndex = 8;
            this.btnAllFresh.UseVisualStyleBackColor = false;
            this.btnAllFresh.Click += new System.EventHandler(this.btnAllFresh_Click);
            this.btnAllFresh.MouseLeave += new System.EventHandler(this.btnAllFresh_MouseLeave);
            this.btnAllFresh.MouseHover += new System.EventHandler(this.btnAllFresh_MouseHover);
            // 
            // cmbManyLoginAccount
            // 
            this.cmbManyLoginAccount.ComboBoxDropDown = Alnonex.Framework.HSControls.ComboBoxDropDown.DropDown;
            this.cmbManyLoginAccount.DefaultSelect = 0;
            this.cmbManyLoginAccount.FormattingEnabled = true;
            this.cmbManyLoginAccount.Location = new System.Drawing.Point(115, 6);
            this.cmbManyLoginAccount.Name = "cmbManyLoginAccount";
            this.cmbManyLoginAccount.Size = new System.Drawing.Size(150, 20);
            this.cmbManyLoginAccount.TabIndex = 15;
            this.cmbManyLoginAccount.VisibleColumnIndexs = "0";
            this.cmbManyLoginAccount.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbManyLoginAccount_ValueChanged);
            // 
            // btnManyLoginAccount
            // 
            this.btnManyLoginAccount.BackColor = System.Drawing.Color.Transparent;
            this.btnManyLoginAccount.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.dzhdl;
            this.btnManyLoginAccount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnManyLoginAccount.CustomTheme = false;
            this.btnManyLoginAccount.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnManyLoginAccount.FlatAppearance.BorderSize = 0;
            this.btnManyLoginAccount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnManyLoginAccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnManyLoginAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManyLoginAccount.ForeColor = System.Drawing.Color.White;
            this.btnManyLoginAccount.Location = new System.Drawing.Point(32, 4);
            this.btnManyLoginAccount.Name = "btnManyLoginAccount";
            this.btnManyLoginAccount.Size = new System.Drawing.Size(80, 25);
            this.btnManyLoginAccount.TabIndex = 16;
            this.btnManyLoginAccount.UseVisualStyleBackColor = false;
            this.btnManyLoginAccount.Click += new System.EventHandler(this.btnManyLoginAccount_Click);
            this.btnManyLoginAccount.MouseLeave += new System.EventHandler(this.btnManyLoginAccount_MouseLeave);
            this.btnManyLoginAccount.MouseHover += new System.EventHandler(this.btnManyLoginAccount_MouseHover);
            // 
            // pnlTrade
            // 
            this.pnlTrade.Controls.Add(this.ucBuyView1);
            this.pnlTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTrade.Location = new System.Drawing.Point(0, 36);
            this.pnlTrade.Name = "pnlTrade";
            this.pnlTrade.Size = new System.Drawing.Size(1473, 227);
            this.pnlTrade.TabIndex = 22;
            // 
            // ucBuyView1
            // 
            this.ucBuyView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBuyView1.Location = new System.Drawing.Point(0, 0);
            this.ucBuyView1.Name = "ucBuyView1";
            this.ucBuyView1.Size = new System.Drawing.Size(1473, 227);
            this.ucBuyView1.TabIndex = 3;
            // 
            // UCTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTrade);
            this.Controls.Add(this.hsPanel8);
            this.Name = "UCTrade";
            this.Size = new System.Drawing.Size(1473, 263);
            this.hsPanel8.ResumeLayout(false);
            this.hsFlowLayoutPanel1.ResumeLayout(false);
            this.hsPanel68.ResumeLayout(false);
            this.hsFlowLayoutPanel2.ResumeLayout(false);
            this.hsPanel72.ResumeLayout(false);
            this.hsPanelCloseSecond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbManyLoginAccount)).EndInit();
            this.pnlTrade.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanel11;
        private Alnonex.Framework.HSControls.hsPanel hsPanel8;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel68;
        public Alnonex.Framework.HSControls.hsButton btnBuy;
        public Alnonex.Framework.HSControls.hsButton btnSell;
        public Alnonex.Framework.HSControls.hsButton btnRevoke;
        public Alnonex.Framework.HSControls.hsButton btnFund;
        public Alnonex.Framework.HSControls.hsButton btnNowDayOrder;
        public Alnonex.Framework.HSControls.hsButton btnDeal;
        public Alnonex.Framework.HSControls.hsButton btnTopIn;
        public Alnonex.Framework.HSControls.hsButton btnTopOut;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel2;
        private Alnonex.Framework.HSControls.hsPanel hsPanel72;
        private Alnonex.Framework.HSControls.hsButton btnDeleteAccount;
        private HSControls.hsPanel hsPanelCloseSecond;
        private HSControls.hsButton btnTradeMin;
        private HSControls.hsButton btnTradeMax;
        private HSControls.hsButton btnTradeClose;
        private HSControls.hsButton btnHelp;
        private HSControls.hsButton btnSystem;
        private HSControls.hsButton btnLock;
        private HSControls.hsButton btnAllOut;
        private HSControls.hsButton btnAllFresh;
        public HSControls.hsComboBox cmbManyLoginAccount;
        public HSControls.hsButton btnManyLoginAccount;

        private UCBuyView ucBuyView1;
        private System.Windows.Forms.Panel pnlTrade;
    }
}
