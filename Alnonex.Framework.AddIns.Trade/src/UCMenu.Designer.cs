namespace Alnonex.Framework.AddIns
{
    partial class UCMenu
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
            this.components = new System.ComponentModel.Container();
            this.hsPanel14 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel15 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.hsPanel17 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel185 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsButton15 = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel14 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.hsPanel15 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnTopMin = new Alnonex.Framework.HSControls.hsButton();
            this.btnTopFull = new Alnonex.Framework.HSControls.hsButton();
            this.btnTopClose = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel16 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnGongGao = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton12 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton13 = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel18 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnGuanWang = new Alnonex.Framework.HSControls.hsButton();
            this.btnTrade = new Alnonex.Framework.HSControls.hsButton();
            this.btnQuote = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel4 = new Alnonex.Framework.HSControls.hsPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbzixun = new Alnonex.Framework.HSControls.hsLabel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.hsLabel66 = new Alnonex.Framework.HSControls.hsLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBackCD = new Alnonex.Framework.HSControls.hsButton();
            this.btnBuyCD = new Alnonex.Framework.HSControls.hsButton();
            this.btnSellCD = new Alnonex.Framework.HSControls.hsButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnBJPCD = new Alnonex.Framework.HSControls.hsButton();
            this.btnTimeCD = new Alnonex.Framework.HSControls.hsButton();
            this.btnKLineCD = new Alnonex.Framework.HSControls.hsButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnFenBiCD = new Alnonex.Framework.HSControls.hsButton();
            this.btnZiXunCD = new Alnonex.Framework.HSControls.hsButton();
            this.btnShangChengCD = new Alnonex.Framework.HSControls.hsButton();
            this.freshTimer = new System.Windows.Forms.Timer(this.components);
            this.hsPanel14.SuspendLayout();
            this.hsFlowLayoutPanel15.SuspendLayout();
            this.hsPanel17.SuspendLayout();
            this.hsFlowLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.hsPanel15.SuspendLayout();
            this.hsPanel16.SuspendLayout();
            this.hsPanel18.SuspendLayout();
            this.hsPanel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanel14
            // 
            this.hsPanel14.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.A标题背景;
            this.hsPanel14.Controls.Add(this.hsFlowLayoutPanel15);
            this.hsPanel14.Controls.Add(this.hsFlowLayoutPanel14);
            this.hsPanel14.CustomTheme = false;
            this.hsPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel14.Location = new System.Drawing.Point(0, 0);
            this.hsPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel14.Name = "hsPanel14";
            this.hsPanel14.Size = new System.Drawing.Size(1135, 32);
            this.hsPanel14.TabIndex = 53;
            this.hsPanel14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsPanel14_MouseDown);
            // 
            // hsFlowLayoutPanel15
            // 
            this.hsFlowLayoutPanel15.Controls.Add(this.hsPanel17);
            this.hsFlowLayoutPanel15.CustomTheme = false;
            this.hsFlowLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsFlowLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.hsFlowLayoutPanel15.Name = "hsFlowLayoutPanel15";
            this.hsFlowLayoutPanel15.Size = new System.Drawing.Size(561, 32);
            this.hsFlowLayoutPanel15.TabIndex = 11;
            this.hsFlowLayoutPanel15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsFlowLayoutPanel15_MouseDown);
            // 
            // hsPanel17
            // 
            this.hsPanel17.Controls.Add(this.hsLabel185);
            this.hsPanel17.Controls.Add(this.hsButton15);
            this.hsPanel17.CustomTheme = false;
            this.hsPanel17.ForeColor = System.Drawing.Color.Transparent;
            this.hsPanel17.Location = new System.Drawing.Point(3, 3);
            this.hsPanel17.Name = "hsPanel17";
            this.hsPanel17.Size = new System.Drawing.Size(501, 22);
            this.hsPanel17.TabIndex = 1;
            this.hsPanel17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsPanel17_MouseDown);
            // 
            // hsLabel185
            // 
            this.hsLabel185.CustomTheme = false;
            this.hsLabel185.ForeColor = System.Drawing.Color.White;
            this.hsLabel185.Location = new System.Drawing.Point(38, -1);
            this.hsLabel185.Name = "hsLabel185";
            this.hsLabel185.Size = new System.Drawing.Size(410, 20);
            this.hsLabel185.TabIndex = 6;
            this.hsLabel185.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.hsLabel185.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsLabel185_MouseDown);
            // 
            // hsButton15
            // 
            this.hsButton15.BackColor = System.Drawing.Color.Transparent;
            this.hsButton15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hsButton15.CustomTheme = false;
            this.hsButton15.Enabled = false;
            this.hsButton15.FlatAppearance.BorderSize = 0;
            this.hsButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton15.ForeColor = System.Drawing.Color.White;
            this.hsButton15.Location = new System.Drawing.Point(3, 1);
            this.hsButton15.Name = "hsButton15";
            this.hsButton15.Size = new System.Drawing.Size(35, 23);
            this.hsButton15.TabIndex = 5;
            this.hsButton15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.hsButton15.UseVisualStyleBackColor = false;
            // 
            // hsFlowLayoutPanel14
            // 
            this.hsFlowLayoutPanel14.Controls.Add(this.pictureBox1);
            this.hsFlowLayoutPanel14.Controls.Add(this.hsPanel15);
            this.hsFlowLayoutPanel14.Controls.Add(this.hsPanel16);
            this.hsFlowLayoutPanel14.Controls.Add(this.hsPanel18);
            this.hsFlowLayoutPanel14.CustomTheme = false;
            this.hsFlowLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Right;
            this.hsFlowLayoutPanel14.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.hsFlowLayoutPanel14.Location = new System.Drawing.Point(561, 0);
            this.hsFlowLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.hsFlowLayoutPanel14.Name = "hsFlowLayoutPanel14";
            this.hsFlowLayoutPanel14.Size = new System.Drawing.Size(574, 32);
            this.hsFlowLayoutPanel14.TabIndex = 12;
            this.hsFlowLayoutPanel14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsFlowLayoutPanel14_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.A标题分界;
            this.pictureBox1.Location = new System.Drawing.Point(569, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(5, 30);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // hsPanel15
            // 
            this.hsPanel15.Controls.Add(this.btnTopMin);
            this.hsPanel15.Controls.Add(this.btnTopFull);
            this.hsPanel15.Controls.Add(this.btnTopClose);
            this.hsPanel15.CustomTheme = false;
            this.hsPanel15.ForeColor = System.Drawing.Color.White;
            this.hsPanel15.Location = new System.Drawing.Point(473, 0);
            this.hsPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel15.Name = "hsPanel15";
            this.hsPanel15.Size = new System.Drawing.Size(96, 32);
            this.hsPanel15.TabIndex = 14;
            this.hsPanel15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsPanel15_MouseDown);
            // 
            // btnTopMin
            // 
            this.btnTopMin.BackColor = System.Drawing.Color.Transparent;
            this.btnTopMin.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最小化1;
            this.btnTopMin.CustomTheme = false;
            this.btnTopMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnTopMin.FlatAppearance.BorderSize = 0;
            this.btnTopMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTopMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTopMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTopMin.Location = new System.Drawing.Point(0, 0);
            this.btnTopMin.Margin = new System.Windows.Forms.Padding(0);
            this.btnTopMin.Name = "btnTopMin";
            this.btnTopMin.Size = new System.Drawing.Size(32, 32);
            this.btnTopMin.TabIndex = 14;
            this.btnTopMin.UseVisualStyleBackColor = false;
            this.btnTopMin.Click += new System.EventHandler(this.btnTopMin_Click);
            this.btnTopMin.MouseLeave += new System.EventHandler(this.btnTopMin_MouseLeave);
            this.btnTopMin.MouseHover += new System.EventHandler(this.btnTopMin_MouseHover);
            // 
            // btnTopFull
            // 
            this.btnTopFull.BackColor = System.Drawing.Color.Transparent;
            this.btnTopFull.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最大化1;
            this.btnTopFull.CustomTheme = false;
            this.btnTopFull.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnTopFull.FlatAppearance.BorderSize = 0;
            this.btnTopFull.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTopFull.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTopFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTopFull.Location = new System.Drawing.Point(32, 0);
            this.btnTopFull.Margin = new System.Windows.Forms.Padding(0);
            this.btnTopFull.Name = "btnTopFull";
            this.btnTopFull.Size = new System.Drawing.Size(32, 32);
            this.btnTopFull.TabIndex = 13;
            this.btnTopFull.UseVisualStyleBackColor = false;
            this.btnTopFull.Click += new System.EventHandler(this.btnTopFull_Click);
            this.btnTopFull.MouseLeave += new System.EventHandler(this.btnTopFull_MouseLeave);
            this.btnTopFull.MouseHover += new System.EventHandler(this.btnTopFull_MouseHover);
            // 
            // btnTopClose
            // 
            this.btnTopClose.BackColor = System.Drawing.Color.Transparent;
            this.btnTopClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D关闭1;
            this.btnTopClose.CustomTheme = false;
            this.btnTopClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnTopClose.FlatAppearance.BorderSize = 0;
            this.btnTopClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTopClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTopClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTopClose.Location = new System.Drawing.Point(64, 0);
            this.btnTopClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnTopClose.Name = "btnTopClose";
            this.btnTopClose.Size = new System.Drawing.Size(32, 32);
            this.btnTopClose.TabIndex = 12;
            this.btnTopClose.UseVisualStyleBackColor = false;
            this.btnTopClose.Click += new System.EventHandler(this.btnTopClose_Click);
            this.btnTopClose.MouseLeave += new System.EventHandler(this.btnTopClose_MouseLeave);
            this.btnTopClose.MouseHover += new System.EventHandler(this.btnTopClose_MouseHover);
            // 
            // hsPanel16
            // 
            this.hsPanel16.Controls.Add(this.btnGongGao);
            this.hsPanel16.Controls.Add(this.hsButton12);
            this.hsPanel16.Controls.Add(this.hsButton13);
            this.hsPanel16.CustomTheme = false;
            this.hsPanel16.Location = new System.Drawing.Point(338, 0);
            this.hsPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel16.Name = "hsPanel16";
            this.hsPanel16.Size = new System.Drawing.Size(135, 28);
            this.hsPanel16.TabIndex = 17;
            this.hsPanel16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsPanel16_MouseDown);
            // 
            // btnGongGao
            // 
            this.btnGongGao.BackColor = System.Drawing.Color.Transparent;
            this.btnGongGao.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C公告1;
            this.btnGongGao.CustomTheme = false;
            this.btnGongGao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnGongGao.FlatAppearance.BorderSize = 0;
            this.btnGongGao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGongGao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGongGao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGongGao.ForeColor = System.Drawing.Color.White;
            this.btnGongGao.Location = new System.Drawing.Point(0, 0);
            this.btnGongGao.Margin = new System.Windows.Forms.Padding(0);
            this.btnGongGao.Name = "btnGongGao";
            this.btnGongGao.Size = new System.Drawing.Size(44, 32);
            this.btnGongGao.TabIndex = 17;
            this.btnGongGao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGongGao.UseVisualStyleBackColor = false;
            this.btnGongGao.Click += new System.EventHandler(this.btnGongGao_Click);
            this.btnGongGao.MouseLeave += new System.EventHandler(this.btnGongGao_MouseLeave);
            this.btnGongGao.MouseHover += new System.EventHandler(this.btnGongGao_MouseHover);
            // 
            // hsButton12
            // 
            this.hsButton12.BackColor = System.Drawing.Color.Transparent;
            this.hsButton12.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C设置1;
            this.hsButton12.CustomTheme = false;
            this.hsButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.hsButton12.FlatAppearance.BorderSize = 0;
            this.hsButton12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.hsButton12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.hsButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton12.ForeColor = System.Drawing.Color.White;
            this.hsButton12.Location = new System.Drawing.Point(44, 0);
            this.hsButton12.Margin = new System.Windows.Forms.Padding(0);
            this.hsButton12.Name = "hsButton12";
            this.hsButton12.Size = new System.Drawing.Size(44, 32);
            this.hsButton12.TabIndex = 16;
            this.hsButton12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hsButton12.UseVisualStyleBackColor = false;
            this.hsButton12.Click += new System.EventHandler(this.hsButton12_Click);
            this.hsButton12.MouseLeave += new System.EventHandler(this.hsButton12_MouseLeave);
            this.hsButton12.MouseHover += new System.EventHandler(this.hsButton12_MouseHover);
            // 
            // hsButton13
            // 
            this.hsButton13.BackColor = System.Drawing.Color.Transparent;
            this.hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C帮助1;
            this.hsButton13.CustomTheme = false;
            this.hsButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.hsButton13.FlatAppearance.BorderSize = 0;
            this.hsButton13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.hsButton13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.hsButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton13.Location = new System.Drawing.Point(88, 0);
            this.hsButton13.Margin = new System.Windows.Forms.Padding(0);
            this.hsButton13.Name = "hsButton13";
            this.hsButton13.Size = new System.Drawing.Size(44, 32);
            this.hsButton13.TabIndex = 15;
            this.hsButton13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsButton13.UseVisualStyleBackColor = false;
            this.hsButton13.Click += new System.EventHandler(this.hsButton13_Click);
            this.hsButton13.MouseLeave += new System.EventHandler(this.hsButton13_MouseLeave);
            this.hsButton13.MouseHover += new System.EventHandler(this.hsButton13_MouseHover);
            // 
            // hsPanel18
            // 
            this.hsPanel18.Controls.Add(this.btnGuanWang);
            this.hsPanel18.Controls.Add(this.btnTrade);
            this.hsPanel18.Controls.Add(this.btnQuote);
            this.hsPanel18.CustomTheme = false;
            this.hsPanel18.Location = new System.Drawing.Point(90, 3);
            this.hsPanel18.Name = "hsPanel18";
            this.hsPanel18.Size = new System.Drawing.Size(245, 29);
            this.hsPanel18.TabIndex = 21;
            this.hsPanel18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsPanel18_MouseDown);
            // 
            // btnGuanWang
            // 
            this.btnGuanWang.BackColor = System.Drawing.Color.Transparent;
            this.btnGuanWang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGuanWang.CustomTheme = false;
            this.btnGuanWang.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGuanWang.FlatAppearance.BorderSize = 0;
            this.btnGuanWang.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGuanWang.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGuanWang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuanWang.ForeColor = System.Drawing.Color.White;
            this.btnGuanWang.Location = new System.Drawing.Point(6, 0);
            this.btnGuanWang.Name = "btnGuanWang";
            this.btnGuanWang.Size = new System.Drawing.Size(75, 25);
            this.btnGuanWang.TabIndex = 21;
            this.btnGuanWang.UseVisualStyleBackColor = false;
            this.btnGuanWang.Visible = false;
            this.btnGuanWang.Click += new System.EventHandler(this.btnGuanWang_Click);
            this.btnGuanWang.MouseLeave += new System.EventHandler(this.btnGuanWang_MouseLeave);
            this.btnGuanWang.MouseHover += new System.EventHandler(this.btnGuanWang_MouseHover);
            // 
            // btnTrade
            // 
            this.btnTrade.BackColor = System.Drawing.Color.Transparent;
            this.btnTrade.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrade.CustomTheme = false;
            this.btnTrade.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnTrade.FlatAppearance.BorderSize = 0;
            this.btnTrade.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTrade.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTrade.ForeColor = System.Drawing.Color.White;
            this.btnTrade.Location = new System.Drawing.Point(162, 0);
            this.btnTrade.Name = "btnTrade";
            this.btnTrade.Size = new System.Drawing.Size(75, 25);
            this.btnTrade.TabIndex = 20;
            this.btnTrade.UseVisualStyleBackColor = false;
            this.btnTrade.Visible = false;
            this.btnTrade.Click += new System.EventHandler(this.btnTrade_Click);
            this.btnTrade.MouseLeave += new System.EventHandler(this.btnTrade_MouseLeave);
            this.btnTrade.MouseHover += new System.EventHandler(this.btnTrade_MouseHover);
            // 
            // btnQuote
            // 
            this.btnQuote.BackColor = System.Drawing.Color.Transparent;
            this.btnQuote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuote.CustomTheme = false;
            this.btnQuote.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnQuote.FlatAppearance.BorderSize = 0;
            this.btnQuote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnQuote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnQuote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuote.ForeColor = System.Drawing.Color.White;
            this.btnQuote.Location = new System.Drawing.Point(84, 0);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(75, 25);
            this.btnQuote.TabIndex = 19;
            this.btnQuote.UseVisualStyleBackColor = false;
            this.btnQuote.Visible = false;
            this.btnQuote.Click += new System.EventHandler(this.btnQuote_Click);
            this.btnQuote.MouseLeave += new System.EventHandler(this.btnQuote_MouseLeave);
            this.btnQuote.MouseHover += new System.EventHandler(this.btnQuote_MouseHover);
            // 
            // hsPanel4
            // 
            this.hsPanel4.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.E导航背景1;
            this.hsPanel4.Controls.Add(this.panel3);
            this.hsPanel4.Controls.Add(this.panel2);
            this.hsPanel4.CustomTheme = false;
            this.hsPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel4.LayoutBottom = 0;
            this.hsPanel4.LayoutLeft = 0;
            this.hsPanel4.LayoutMargin = new System.Windows.Forms.Padding(0);
            this.hsPanel4.LayoutRight = 0;
            this.hsPanel4.LayoutTop = 0;
            this.hsPanel4.Location = new System.Drawing.Point(0, 32);
            this.hsPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel4.Name = "hsPanel4";
            this.hsPanel4.Size = new System.Drawing.Size(1135, 56);
            this.hsPanel4.TabIndex = 54;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel2);
            this.panel3.Controls.Add(this.flowLayoutPanel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(504, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(631, 56);
            this.panel3.TabIndex = 23;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(431, 56);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbzixun);
            this.panel1.Location = new System.Drawing.Point(10, 3);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel1.Size = new System.Drawing.Size(418, 50);
            this.panel1.TabIndex = 21;
            // 
            // lbzixun
            // 
            this.lbzixun.AutoSize = true;
            this.lbzixun.CustomTheme = false;
            this.lbzixun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbzixun.ForeColor = System.Drawing.Color.White;
            this.lbzixun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbzixun.Location = new System.Drawing.Point(445, 16);
            this.lbzixun.Name = "lbzixun";
            this.lbzixun.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbzixun.Size = new System.Drawing.Size(0, 14);
            this.lbzixun.TabIndex = 20;
            this.lbzixun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbzixun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbzixun_MouseDown);
            this.lbzixun.MouseLeave += new System.EventHandler(this.lbzixun_MouseLeave);
            this.lbzixun.MouseHover += new System.EventHandler(this.lbzixun_MouseHover);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.hsLabel66);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(431, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel3.Size = new System.Drawing.Size(200, 56);
            this.flowLayoutPanel3.TabIndex = 23;
            // 
            // hsLabel66
            // 
            this.hsLabel66.CustomTheme = false;
            this.hsLabel66.Font = new System.Drawing.Font("宋体", 10F);
            this.hsLabel66.ForeColor = System.Drawing.Color.White;
            this.hsLabel66.Location = new System.Drawing.Point(27, 0);
            this.hsLabel66.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.hsLabel66.Name = "hsLabel66";
            this.hsLabel66.Size = new System.Drawing.Size(170, 50);
            this.hsLabel66.TabIndex = 21;
            this.hsLabel66.Text = "hsLabel66";
            this.hsLabel66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hsLabel66.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(504, 56);
            this.panel2.TabIndex = 11;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnBackCD);
            this.flowLayoutPanel1.Controls.Add(this.btnBuyCD);
            this.flowLayoutPanel1.Controls.Add(this.btnSellCD);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel1.Controls.Add(this.btnBJPCD);
            this.flowLayoutPanel1.Controls.Add(this.btnTimeCD);
            this.flowLayoutPanel1.Controls.Add(this.btnKLineCD);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel1.Controls.Add(this.btnFenBiCD);
            this.flowLayoutPanel1.Controls.Add(this.btnZiXunCD);
            this.flowLayoutPanel1.Controls.Add(this.btnShangChengCD);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(504, 56);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnBackCD
            // 
            this.btnBackCD.BackColor = System.Drawing.Color.Transparent;
            this.btnBackCD.CustomTheme = false;
            this.btnBackCD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBackCD.FlatAppearance.BorderSize = 0;
            this.btnBackCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackCD.Location = new System.Drawing.Point(0, 0);
            this.btnBackCD.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnBackCD.Name = "btnBackCD";
            this.btnBackCD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnBackCD.Size = new System.Drawing.Size(41, 55);
            this.btnBackCD.TabIndex = 7;
            this.btnBackCD.UseVisualStyleBackColor = false;
            this.btnBackCD.Click += new System.EventHandler(this.btnBackCD_Click);
            this.btnBackCD.MouseLeave += new System.EventHandler(this.btnBackCD_MouseLeave);
            this.btnBackCD.MouseHover += new System.EventHandler(this.btnBackCD_MouseHover);
            // 
            // btnBuyCD
            // 
            this.btnBuyCD.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyCD.CustomTheme = false;
            this.btnBuyCD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnBuyCD.FlatAppearance.BorderSize = 0;
            this.btnBuyCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBuyCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBuyCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyCD.ForeColor = System.Drawing.Color.White;
            this.btnBuyCD.Location = new System.Drawing.Point(51, 0);
            this.btnBuyCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnBuyCD.Name = "btnBuyCD";
            this.btnBuyCD.Size = new System.Drawing.Size(41, 55);
            this.btnBuyCD.TabIndex = 5;
            this.btnBuyCD.UseVisualStyleBackColor = false;
            this.btnBuyCD.Click += new System.EventHandler(this.btnBuyCD_Click);
            this.btnBuyCD.MouseLeave += new System.EventHandler(this.btnBuyCD_MouseLeave);
            this.btnBuyCD.MouseHover += new System.EventHandler(this.btnBuyCD_MouseHover);
            // 
            // btnSellCD
            // 
            this.btnSellCD.BackColor = System.Drawing.Color.Transparent;
            this.btnSellCD.CustomTheme = false;
            this.btnSellCD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnSellCD.FlatAppearance.BorderSize = 0;
            this.btnSellCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSellCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSellCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellCD.ForeColor = System.Drawing.Color.White;
            this.btnSellCD.Location = new System.Drawing.Point(102, 0);
            this.btnSellCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnSellCD.Name = "btnSellCD";
            this.btnSellCD.Size = new System.Drawing.Size(41, 55);
            this.btnSellCD.TabIndex = 6;
            this.btnSellCD.UseVisualStyleBackColor = false;
            this.btnSellCD.Click += new System.EventHandler(this.btnSellCD_Click);
            this.btnSellCD.MouseLeave += new System.EventHandler(this.btnSellCD_MouseLeave);
            this.btnSellCD.MouseHover += new System.EventHandler(this.btnSellCD_MouseHover);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(151, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(4, 55);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // btnBJPCD
            // 
            this.btnBJPCD.BackColor = System.Drawing.Color.Transparent;
            this.btnBJPCD.CustomTheme = false;
            this.btnBJPCD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBJPCD.FlatAppearance.BorderSize = 0;
            this.btnBJPCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBJPCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBJPCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBJPCD.ForeColor = System.Drawing.Color.White;
            this.btnBJPCD.Location = new System.Drawing.Point(163, 0);
            this.btnBJPCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnBJPCD.Name = "btnBJPCD";
            this.btnBJPCD.Size = new System.Drawing.Size(41, 55);
            this.btnBJPCD.TabIndex = 2;
            this.btnBJPCD.Tag = "false";
            this.btnBJPCD.UseVisualStyleBackColor = false;
            this.btnBJPCD.Click += new System.EventHandler(this.btnBJPCD_Click);
            this.btnBJPCD.MouseLeave += new System.EventHandler(this.btnBJPCD_MouseLeave);
            this.btnBJPCD.MouseHover += new System.EventHandler(this.btnBJPCD_MouseHover);
            // 
            // btnTimeCD
            // 
            this.btnTimeCD.BackColor = System.Drawing.Color.Transparent;
            this.btnTimeCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTimeCD.CustomTheme = false;
            this.btnTimeCD.EnableAutoValidate = true;
            this.btnTimeCD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnTimeCD.FlatAppearance.BorderSize = 0;
            this.btnTimeCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTimeCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Maroon;
            this.btnTimeCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimeCD.Font = new System.Drawing.Font("宋体", 9F);
            this.btnTimeCD.ForeColor = System.Drawing.Color.White;
            this.btnTimeCD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTimeCD.Location = new System.Drawing.Point(214, 0);
            this.btnTimeCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnTimeCD.Name = "btnTimeCD";
            this.btnTimeCD.Size = new System.Drawing.Size(41, 55);
            this.btnTimeCD.TabIndex = 0;
            this.btnTimeCD.Tag = "false";
            this.btnTimeCD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTimeCD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTimeCD.UseVisualStyleBackColor = false;
            this.btnTimeCD.Click += new System.EventHandler(this.btnTimeCD_Click);
            this.btnTimeCD.MouseLeave += new System.EventHandler(this.btnTimeCD_MouseLeave);
            this.btnTimeCD.MouseHover += new System.EventHandler(this.btnTimeCD_MouseHover);
            // 
            // btnKLineCD
            // 
            this.btnKLineCD.BackColor = System.Drawing.Color.Transparent;
            this.btnKLineCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKLineCD.CustomTheme = false;
            this.btnKLineCD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnKLineCD.FlatAppearance.BorderSize = 0;
            this.btnKLineCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKLineCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Maroon;
            this.btnKLineCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKLineCD.ForeColor = System.Drawing.Color.White;
            this.btnKLineCD.Location = new System.Drawing.Point(265, 0);
            this.btnKLineCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnKLineCD.Name = "btnKLineCD";
            this.btnKLineCD.Size = new System.Drawing.Size(41, 55);
            this.btnKLineCD.TabIndex = 1;
            this.btnKLineCD.Tag = "false";
            this.btnKLineCD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnKLineCD.UseVisualStyleBackColor = false;
            this.btnKLineCD.Click += new System.EventHandler(this.btnKLineCD_Click);
            this.btnKLineCD.MouseLeave += new System.EventHandler(this.btnKLineCD_MouseLeave);
            this.btnKLineCD.MouseHover += new System.EventHandler(this.btnKLineCD_MouseHover);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(314, 0);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(4, 55);
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // btnFenBiCD
            // 
            this.btnFenBiCD.BackColor = System.Drawing.Color.Transparent;
            this.btnFenBiCD.CustomTheme = false;
            this.btnFenBiCD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnFenBiCD.FlatAppearance.BorderSize = 0;
            this.btnFenBiCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFenBiCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFenBiCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFenBiCD.ForeColor = System.Drawing.Color.White;
            this.btnFenBiCD.Location = new System.Drawing.Point(326, 0);
            this.btnFenBiCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnFenBiCD.Name = "btnFenBiCD";
            this.btnFenBiCD.Size = new System.Drawing.Size(41, 55);
            this.btnFenBiCD.TabIndex = 4;
            this.btnFenBiCD.Tag = "false";
            this.btnFenBiCD.UseVisualStyleBackColor = false;
            this.btnFenBiCD.Click += new System.EventHandler(this.btnFenBiCD_Click);
            this.btnFenBiCD.MouseLeave += new System.EventHandler(this.btnFenBiCD_MouseLeave);
            this.btnFenBiCD.MouseHover += new System.EventHandler(this.btnFenBiCD_MouseHover);
            // 
            // btnZiXunCD
            // 
            this.btnZiXunCD.BackColor = System.Drawing.Color.Transparent;
            this.btnZiXunCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZiXunCD.CustomTheme = false;
            this.btnZiXunCD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnZiXunCD.FlatAppearance.BorderSize = 0;
            this.btnZiXunCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnZiXunCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Maroon;
            this.btnZiXunCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZiXunCD.ForeColor = System.Drawing.Color.White;
            this.btnZiXunCD.Location = new System.Drawing.Point(377, 0);
            this.btnZiXunCD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnZiXunCD.Name = "btnZiXunCD";
            this.btnZiXunCD.Size = new System.Drawing.Size(41, 55);
            this.btnZiXunCD.TabIndex = 3;
            this.btnZiXunCD.Tag = "false";
            this.btnZiXunCD.UseVisualStyleBackColor = false;
            this.btnZiXunCD.Click += new System.EventHandler(this.btnZiXunCD_Click);
            this.btnZiXunCD.MouseLeave += new System.EventHandler(this.btnZiXunCD_MouseLeave);
            this.btnZiXunCD.MouseHover += new System.EventHandler(this.btnZiXunCD_MouseHover);
            // 
            // btnShangChengCD
            // 
            this.btnShangChengCD.BackColor = System.Drawing.Color.Transparent;
            this.btnShangChengCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShangChengCD.CustomTheme = false;
            this.btnShangChengCD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(78)))), ((int)(((byte)(150)))));
            this.btnShangChengCD.FlatAppearance.BorderSize = 0;
            this.btnShangChengCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShangChengCD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Maroon;
            this.btnShangChengCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShangChengCD.ForeColor = System.Drawing.Color.White;
            this.btnShangChengCD.Location = new System.Drawing.Point(423, 0);
            this.btnShangChengCD.Margin = new System.Windows.Forms.Padding(0);
            this.btnShangChengCD.Name = "btnShangChengCD";
            this.btnShangChengCD.Size = new System.Drawing.Size(41, 55);
            this.btnShangChengCD.TabIndex = 10;
            this.btnShangChengCD.Tag = "false";
            this.btnShangChengCD.UseVisualStyleBackColor = false;
            this.btnShangChengCD.Click += new System.EventHandler(this.btnShangChengCD_Click);
            this.btnShangChengCD.MouseLeave += new System.EventHandler(this.btnShangChengCD_MouseLeave);
            this.btnShangChengCD.MouseHover += new System.EventHandler(this.btnShangChengCD_MouseHover);
            // 
            // freshTimer
            // 
            this.freshTimer.Enabled = true;
            this.freshTimer.Interval = 20;
            // 
            // UCMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanel4);
            this.Controls.Add(this.hsPanel14);
            this.Name = "UCMenu";
            this.Size = new System.Drawing.Size(1135, 88);
            this.hsPanel14.ResumeLayout(false);
            this.hsFlowLayoutPanel15.ResumeLayout(false);
            this.hsPanel17.ResumeLayout(false);
            this.hsFlowLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.hsPanel15.ResumeLayout(false);
            this.hsPanel16.ResumeLayout(false);
            this.hsPanel18.ResumeLayout(false);
            this.hsPanel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public TitlePanleDragDown titlePanleDragDown = null;
        // 窗口标题面板
        public Alnonex.Framework.HSControls.hsPanel hsPanel14;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel14;
        private Alnonex.Framework.HSControls.hsPanel hsPanel15;
        private Alnonex.Framework.HSControls.hsButton btnTopMin;
        public Alnonex.Framework.HSControls.hsButton btnTopFull;
        private Alnonex.Framework.HSControls.hsButton btnTopClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel16;
        private Alnonex.Framework.HSControls.hsButton btnGongGao;
        private Alnonex.Framework.HSControls.hsButton hsButton12;
        private Alnonex.Framework.HSControls.hsButton hsButton13;
        private Alnonex.Framework.HSControls.hsPanel hsPanel18;
        public Alnonex.Framework.HSControls.hsButton btnGuanWang;
        private Alnonex.Framework.HSControls.hsButton btnTrade;
        private Alnonex.Framework.HSControls.hsButton btnQuote;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel15;
        private Alnonex.Framework.HSControls.hsPanel hsPanel17;
        public Alnonex.Framework.HSControls.hsLabel hsLabel185;
        private Alnonex.Framework.HSControls.hsButton hsButton15;

        // 窗口功能面板
        public Alnonex.Framework.HSControls.hsPanel hsPanel4;

        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        public Alnonex.Framework.HSControls.hsButton btnBackCD;
        public Alnonex.Framework.HSControls.hsButton btnSellCD;
        public Alnonex.Framework.HSControls.hsButton btnBuyCD;
        public Alnonex.Framework.HSControls.hsButton btnFenBiCD;
        public Alnonex.Framework.HSControls.hsButton btnZiXunCD;
        public Alnonex.Framework.HSControls.hsButton btnBJPCD;
        public Alnonex.Framework.HSControls.hsButton btnKLineCD;
        public Alnonex.Framework.HSControls.hsButton btnTimeCD;
        private Alnonex.Framework.HSControls.hsLabel hsLabel66;
        public Alnonex.Framework.HSControls.hsLabel lbzixun;
        private System.Windows.Forms.Timer freshTimer;
        public Alnonex.Framework.HSControls.hsButton btnShangChengCD;

        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        public System.Windows.Forms.Panel panel1;
    }
}
