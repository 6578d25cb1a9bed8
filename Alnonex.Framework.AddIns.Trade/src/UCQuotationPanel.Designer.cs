namespace Alnonex.Framework.AddIns
{
    partial class UCQuotationPanel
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
            this.hsPanel12Four = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel28 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel29 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbLimitDown = new Alnonex.Framework.HSControls.hsLabel();
            this.lbLimitUp = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorRed5 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel25 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy3A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy4P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy3P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy4A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorRed1 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy2A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorRed4 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy5P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy2P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorRed3 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy5A = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel24 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy1A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorRed2 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbbuy1P = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel23 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel21 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel22 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbNowPrice = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel27 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbPrePrice = new Alnonex.Framework.HSControls.hsLabel();
            this.lbText = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel20 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell1A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell1P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell2A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell2P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell3A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell3P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorBlue5 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell4A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorBlue4 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell4P = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorBlue3 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell5A = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorBlue2 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbsell5P = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel16 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel17 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel18 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel19 = new Alnonex.Framework.HSControls.hsLabel();
            this.lbColorBlue1 = new Alnonex.Framework.HSControls.hsLabel();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.hsPanel12Four.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanel12Four
            // 
            this.hsPanel12Four.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.hsPanel12Four.Controls.Add(this.hsLabel28);
            this.hsPanel12Four.Controls.Add(this.hsLabel29);
            this.hsPanel12Four.Controls.Add(this.lbLimitDown);
            this.hsPanel12Four.Controls.Add(this.lbLimitUp);
            this.hsPanel12Four.Controls.Add(this.lbColorRed5);
            this.hsPanel12Four.Controls.Add(this.hsLabel25);
            this.hsPanel12Four.Controls.Add(this.lbbuy3A);
            this.hsPanel12Four.Controls.Add(this.lbbuy4P);
            this.hsPanel12Four.Controls.Add(this.lbbuy3P);
            this.hsPanel12Four.Controls.Add(this.lbbuy4A);
            this.hsPanel12Four.Controls.Add(this.lbColorRed1);
            this.hsPanel12Four.Controls.Add(this.lbbuy2A);
            this.hsPanel12Four.Controls.Add(this.lbColorRed4);
            this.hsPanel12Four.Controls.Add(this.lbbuy5P);
            this.hsPanel12Four.Controls.Add(this.lbbuy2P);
            this.hsPanel12Four.Controls.Add(this.lbColorRed3);
            this.hsPanel12Four.Controls.Add(this.lbbuy5A);
            this.hsPanel12Four.Controls.Add(this.hsLabel24);
            this.hsPanel12Four.Controls.Add(this.lbbuy1A);
            this.hsPanel12Four.Controls.Add(this.lbColorRed2);
            this.hsPanel12Four.Controls.Add(this.lbbuy1P);
            this.hsPanel12Four.Controls.Add(this.hsLabel23);
            this.hsPanel12Four.Controls.Add(this.hsLabel21);
            this.hsPanel12Four.Controls.Add(this.hsLabel22);
            this.hsPanel12Four.Controls.Add(this.lbNowPrice);
            this.hsPanel12Four.Controls.Add(this.hsLabel27);
            this.hsPanel12Four.Controls.Add(this.lbPrePrice);
            this.hsPanel12Four.Controls.Add(this.lbText);
            this.hsPanel12Four.Controls.Add(this.hsLabel20);
            this.hsPanel12Four.Controls.Add(this.lbsell1A);
            this.hsPanel12Four.Controls.Add(this.lbsell1P);
            this.hsPanel12Four.Controls.Add(this.lbsell2A);
            this.hsPanel12Four.Controls.Add(this.lbsell2P);
            this.hsPanel12Four.Controls.Add(this.lbsell3A);
            this.hsPanel12Four.Controls.Add(this.lbsell3P);
            this.hsPanel12Four.Controls.Add(this.lbColorBlue5);
            this.hsPanel12Four.Controls.Add(this.lbsell4A);
            this.hsPanel12Four.Controls.Add(this.lbColorBlue4);
            this.hsPanel12Four.Controls.Add(this.lbsell4P);
            this.hsPanel12Four.Controls.Add(this.lbColorBlue3);
            this.hsPanel12Four.Controls.Add(this.lbsell5A);
            this.hsPanel12Four.Controls.Add(this.lbColorBlue2);
            this.hsPanel12Four.Controls.Add(this.lbsell5P);
            this.hsPanel12Four.Controls.Add(this.hsLabel16);
            this.hsPanel12Four.Controls.Add(this.hsLabel17);
            this.hsPanel12Four.Controls.Add(this.hsLabel18);
            this.hsPanel12Four.Controls.Add(this.hsLabel19);
            this.hsPanel12Four.Controls.Add(this.lbColorBlue1);
            this.hsPanel12Four.Controls.Add(this.shapeContainer2);
            this.hsPanel12Four.CustomTheme = false;
            this.hsPanel12Four.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel12Four.Location = new System.Drawing.Point(0, 0);
            this.hsPanel12Four.Name = "hsPanel12Four";
            this.hsPanel12Four.Size = new System.Drawing.Size(231, 227);
            this.hsPanel12Four.TabIndex = 8;
            this.hsPanel12Four.Paint += new System.Windows.Forms.PaintEventHandler(this.hsPanel12Four_Paint);
            // 
            // hsLabel28
            // 
            this.hsLabel28.CustomTheme = false;
            this.hsLabel28.ForeColor = System.Drawing.Color.Green;
            this.hsLabel28.Location = new System.Drawing.Point(120, 210);
            this.hsLabel28.Name = "hsLabel28";
            this.hsLabel28.Size = new System.Drawing.Size(30, 15);
            this.hsLabel28.TabIndex = 52;
            this.hsLabel28.Text = "跌停";
            this.hsLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel29
            // 
            this.hsLabel29.CustomTheme = false;
            this.hsLabel29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.hsLabel29.Location = new System.Drawing.Point(6, 210);
            this.hsLabel29.Name = "hsLabel29";
            this.hsLabel29.Size = new System.Drawing.Size(30, 15);
            this.hsLabel29.TabIndex = 53;
            this.hsLabel29.Text = "涨停";
            this.hsLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLimitDown
            // 
            this.lbLimitDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLimitDown.CustomTheme = false;
            this.lbLimitDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbLimitDown.Location = new System.Drawing.Point(152, 210);
            this.lbLimitDown.Name = "lbLimitDown";
            this.lbLimitDown.Size = new System.Drawing.Size(65, 15);
            this.lbLimitDown.TabIndex = 77;
            this.lbLimitDown.Text = "11111.11";
            this.lbLimitDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLimitDown.Click += new System.EventHandler(this.lbLimitDown_Click);
            this.lbLimitDown.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbLimitDown.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbLimitUp
            // 
            this.lbLimitUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLimitUp.CustomTheme = false;
            this.lbLimitUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbLimitUp.Location = new System.Drawing.Point(43, 210);
            this.lbLimitUp.Name = "lbLimitUp";
            this.lbLimitUp.Size = new System.Drawing.Size(65, 15);
            this.lbLimitUp.TabIndex = 75;
            this.lbLimitUp.Text = "15373.08";
            this.lbLimitUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLimitUp.Click += new System.EventHandler(this.lbLimitUp_Click_1);
            this.lbLimitUp.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbLimitUp.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorRed5
            // 
            this.lbColorRed5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbColorRed5.CustomTheme = false;
            this.lbColorRed5.Location = new System.Drawing.Point(113, 192);
            this.lbColorRed5.Name = "lbColorRed5";
            this.lbColorRed5.Size = new System.Drawing.Size(55, 10);
            this.lbColorRed5.TabIndex = 87;
            this.lbColorRed5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel25
            // 
            this.hsLabel25.CustomTheme = false;
            this.hsLabel25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel25.Location = new System.Drawing.Point(6, 119);
            this.hsLabel25.Name = "hsLabel25";
            this.hsLabel25.Size = new System.Drawing.Size(36, 15);
            this.hsLabel25.TabIndex = 45;
            this.hsLabel25.Text = "买一";
            this.hsLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbbuy3A
            // 
            this.lbbuy3A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy3A.CustomTheme = false;
            this.lbbuy3A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbbuy3A.Location = new System.Drawing.Point(170, 153);
            this.lbbuy3A.Name = "lbbuy3A";
            this.lbbuy3A.Size = new System.Drawing.Size(55, 15);
            this.lbbuy3A.TabIndex = 69;
            this.lbbuy3A.Tag = "";
            this.lbbuy3A.Text = "11";
            this.lbbuy3A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbbuy3A.Click += new System.EventHandler(this.lbbuy3A_Click);
            this.lbbuy3A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy3A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbbuy4P
            // 
            this.lbbuy4P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy4P.CustomTheme = false;
            this.lbbuy4P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbbuy4P.Location = new System.Drawing.Point(43, 171);
            this.lbbuy4P.Name = "lbbuy4P";
            this.lbbuy4P.Size = new System.Drawing.Size(65, 15);
            this.lbbuy4P.TabIndex = 70;
            this.lbbuy4P.Text = "11";
            this.lbbuy4P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbbuy4P.Click += new System.EventHandler(this.lbbuy4P_Click);
            this.lbbuy4P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy4P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbbuy3P
            // 
            this.lbbuy3P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy3P.CustomTheme = false;
            this.lbbuy3P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbbuy3P.Location = new System.Drawing.Point(43, 153);
            this.lbbuy3P.Name = "lbbuy3P";
            this.lbbuy3P.Size = new System.Drawing.Size(65, 15);
            this.lbbuy3P.TabIndex = 68;
            this.lbbuy3P.Text = "11";
            this.lbbuy3P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbbuy3P.Click += new System.EventHandler(this.lbbuy3P_Click);
            this.lbbuy3P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy3P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbbuy4A
            // 
            this.lbbuy4A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy4A.CustomTheme = false;
            this.lbbuy4A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbbuy4A.Location = new System.Drawing.Point(170, 171);
            this.lbbuy4A.Name = "lbbuy4A";
            this.lbbuy4A.Size = new System.Drawing.Size(55, 15);
            this.lbbuy4A.TabIndex = 71;
            this.lbbuy4A.Tag = "";
            this.lbbuy4A.Text = "11";
            this.lbbuy4A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbbuy4A.Click += new System.EventHandler(this.lbbuy4A_Click);
            this.lbbuy4A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy4A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorRed1
            // 
            this.lbColorRed1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbColorRed1.CustomTheme = false;
            this.lbColorRed1.Location = new System.Drawing.Point(113, 121);
            this.lbColorRed1.Name = "lbColorRed1";
            this.lbColorRed1.Size = new System.Drawing.Size(55, 10);
            this.lbColorRed1.TabIndex = 83;
            this.lbColorRed1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbbuy2A
            // 
            this.lbbuy2A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy2A.CustomTheme = false;
            this.lbbuy2A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbbuy2A.Location = new System.Drawing.Point(170, 135);
            this.lbbuy2A.Name = "lbbuy2A";
            this.lbbuy2A.Size = new System.Drawing.Size(55, 15);
            this.lbbuy2A.TabIndex = 67;
            this.lbbuy2A.Tag = "";
            this.lbbuy2A.Text = "11";
            this.lbbuy2A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbbuy2A.Click += new System.EventHandler(this.lbbuy2A_Click);
            this.lbbuy2A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy2A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorRed4
            // 
            this.lbColorRed4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbColorRed4.CustomTheme = false;
            this.lbColorRed4.Location = new System.Drawing.Point(113, 173);
            this.lbColorRed4.Name = "lbColorRed4";
            this.lbColorRed4.Size = new System.Drawing.Size(55, 10);
            this.lbColorRed4.TabIndex = 86;
            this.lbColorRed4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbbuy5P
            // 
            this.lbbuy5P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy5P.CustomTheme = false;
            this.lbbuy5P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbbuy5P.Location = new System.Drawing.Point(43, 189);
            this.lbbuy5P.Name = "lbbuy5P";
            this.lbbuy5P.Size = new System.Drawing.Size(65, 15);
            this.lbbuy5P.TabIndex = 72;
            this.lbbuy5P.Text = "11";
            this.lbbuy5P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbbuy5P.Click += new System.EventHandler(this.lbbuy5P_Click);
            this.lbbuy5P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy5P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbbuy2P
            // 
            this.lbbuy2P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy2P.CustomTheme = false;
            this.lbbuy2P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbbuy2P.Location = new System.Drawing.Point(43, 135);
            this.lbbuy2P.Name = "lbbuy2P";
            this.lbbuy2P.Size = new System.Drawing.Size(65, 15);
            this.lbbuy2P.TabIndex = 66;
            this.lbbuy2P.Text = "11";
            this.lbbuy2P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbbuy2P.Click += new System.EventHandler(this.lbbuy2P_Click);
            this.lbbuy2P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy2P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorRed3
            // 
            this.lbColorRed3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbColorRed3.CustomTheme = false;
            this.lbColorRed3.Location = new System.Drawing.Point(113, 155);
            this.lbColorRed3.Name = "lbColorRed3";
            this.lbColorRed3.Size = new System.Drawing.Size(55, 10);
            this.lbColorRed3.TabIndex = 85;
            this.lbColorRed3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbbuy5A
            // 
            this.lbbuy5A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy5A.CustomTheme = false;
            this.lbbuy5A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbbuy5A.Location = new System.Drawing.Point(170, 189);
            this.lbbuy5A.Name = "lbbuy5A";
            this.lbbuy5A.Size = new System.Drawing.Size(55, 15);
            this.lbbuy5A.TabIndex = 73;
            this.lbbuy5A.Tag = "";
            this.lbbuy5A.Text = "11";
            this.lbbuy5A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbbuy5A.Click += new System.EventHandler(this.lbbuy5A_Click);
            this.lbbuy5A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy5A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // hsLabel24
            // 
            this.hsLabel24.CustomTheme = false;
            this.hsLabel24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel24.Location = new System.Drawing.Point(6, 135);
            this.hsLabel24.Name = "hsLabel24";
            this.hsLabel24.Size = new System.Drawing.Size(36, 15);
            this.hsLabel24.TabIndex = 46;
            this.hsLabel24.Text = "买二";
            this.hsLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbbuy1A
            // 
            this.lbbuy1A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy1A.CustomTheme = false;
            this.lbbuy1A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbbuy1A.Location = new System.Drawing.Point(170, 119);
            this.lbbuy1A.Name = "lbbuy1A";
            this.lbbuy1A.Size = new System.Drawing.Size(55, 15);
            this.lbbuy1A.TabIndex = 65;
            this.lbbuy1A.Tag = "";
            this.lbbuy1A.Text = "11";
            this.lbbuy1A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbbuy1A.Click += new System.EventHandler(this.lbbuy1A_Click);
            this.lbbuy1A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy1A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorRed2
            // 
            this.lbColorRed2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbColorRed2.CustomTheme = false;
            this.lbColorRed2.Location = new System.Drawing.Point(113, 137);
            this.lbColorRed2.Name = "lbColorRed2";
            this.lbColorRed2.Size = new System.Drawing.Size(55, 10);
            this.lbColorRed2.TabIndex = 84;
            this.lbColorRed2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbbuy1P
            // 
            this.lbbuy1P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbbuy1P.CustomTheme = false;
            this.lbbuy1P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbbuy1P.Location = new System.Drawing.Point(43, 119);
            this.lbbuy1P.Name = "lbbuy1P";
            this.lbbuy1P.Size = new System.Drawing.Size(65, 15);
            this.lbbuy1P.TabIndex = 64;
            this.lbbuy1P.Text = "11";
            this.lbbuy1P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbbuy1P.Click += new System.EventHandler(this.lbbuy1P_Click);
            this.lbbuy1P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbbuy1P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // hsLabel23
            // 
            this.hsLabel23.CustomTheme = false;
            this.hsLabel23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel23.Location = new System.Drawing.Point(6, 153);
            this.hsLabel23.Name = "hsLabel23";
            this.hsLabel23.Size = new System.Drawing.Size(36, 15);
            this.hsLabel23.TabIndex = 47;
            this.hsLabel23.Text = "买三";
            this.hsLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel21
            // 
            this.hsLabel21.CustomTheme = false;
            this.hsLabel21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel21.Location = new System.Drawing.Point(6, 189);
            this.hsLabel21.Name = "hsLabel21";
            this.hsLabel21.Size = new System.Drawing.Size(36, 15);
            this.hsLabel21.TabIndex = 49;
            this.hsLabel21.Text = "买五";
            this.hsLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel22
            // 
            this.hsLabel22.CustomTheme = false;
            this.hsLabel22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel22.Location = new System.Drawing.Point(6, 171);
            this.hsLabel22.Name = "hsLabel22";
            this.hsLabel22.Size = new System.Drawing.Size(36, 15);
            this.hsLabel22.TabIndex = 48;
            this.hsLabel22.Text = "买四";
            this.hsLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNowPrice
            // 
            this.lbNowPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbNowPrice.CustomTheme = false;
            this.lbNowPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbNowPrice.Location = new System.Drawing.Point(43, 100);
            this.lbNowPrice.Name = "lbNowPrice";
            this.lbNowPrice.Size = new System.Drawing.Size(65, 15);
            this.lbNowPrice.TabIndex = 74;
            this.lbNowPrice.Text = "11.11111";
            this.lbNowPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNowPrice.Click += new System.EventHandler(this.lbNowPrice_Click);
            this.lbNowPrice.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbNowPrice.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // hsLabel27
            // 
            this.hsLabel27.CustomTheme = false;
            this.hsLabel27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel27.Location = new System.Drawing.Point(120, 100);
            this.hsLabel27.Name = "hsLabel27";
            this.hsLabel27.Size = new System.Drawing.Size(30, 15);
            this.hsLabel27.TabIndex = 51;
            this.hsLabel27.Text = "涨幅";
            this.hsLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPrePrice
            // 
            this.lbPrePrice.CustomTheme = false;
            this.lbPrePrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbPrePrice.Location = new System.Drawing.Point(153, 100);
            this.lbPrePrice.Name = "lbPrePrice";
            this.lbPrePrice.Size = new System.Drawing.Size(65, 15);
            this.lbPrePrice.TabIndex = 76;
            this.lbPrePrice.Text = "11.11111";
            this.lbPrePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbText
            // 
            this.lbText.CustomTheme = false;
            this.lbText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbText.Location = new System.Drawing.Point(6, 100);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(30, 15);
            this.lbText.TabIndex = 50;
            this.lbText.Text = "最新";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel20
            // 
            this.hsLabel20.CustomTheme = false;
            this.hsLabel20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel20.Location = new System.Drawing.Point(6, 7);
            this.hsLabel20.Name = "hsLabel20";
            this.hsLabel20.Size = new System.Drawing.Size(36, 15);
            this.hsLabel20.TabIndex = 40;
            this.hsLabel20.Text = "卖五";
            this.hsLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsell1A
            // 
            this.lbsell1A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell1A.CustomTheme = false;
            this.lbsell1A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbsell1A.Location = new System.Drawing.Point(170, 80);
            this.lbsell1A.Name = "lbsell1A";
            this.lbsell1A.Size = new System.Drawing.Size(55, 15);
            this.lbsell1A.TabIndex = 63;
            this.lbsell1A.Tag = "";
            this.lbsell1A.Text = "11";
            this.lbsell1A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbsell1A.Click += new System.EventHandler(this.lbsell1A_Click);
            this.lbsell1A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell1A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbsell1P
            // 
            this.lbsell1P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell1P.CustomTheme = false;
            this.lbsell1P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbsell1P.Location = new System.Drawing.Point(43, 80);
            this.lbsell1P.Name = "lbsell1P";
            this.lbsell1P.Size = new System.Drawing.Size(65, 15);
            this.lbsell1P.TabIndex = 62;
            this.lbsell1P.Text = "11.11";
            this.lbsell1P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbsell1P.Click += new System.EventHandler(this.lbsell1P_Click);
            this.lbsell1P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell1P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbsell2A
            // 
            this.lbsell2A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell2A.CustomTheme = false;
            this.lbsell2A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbsell2A.Location = new System.Drawing.Point(170, 63);
            this.lbsell2A.Name = "lbsell2A";
            this.lbsell2A.Size = new System.Drawing.Size(55, 15);
            this.lbsell2A.TabIndex = 61;
            this.lbsell2A.Tag = "";
            this.lbsell2A.Text = "11";
            this.lbsell2A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbsell2A.Click += new System.EventHandler(this.lbsell2A_Click);
            this.lbsell2A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell2A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbsell2P
            // 
            this.lbsell2P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell2P.CustomTheme = false;
            this.lbsell2P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbsell2P.Location = new System.Drawing.Point(43, 63);
            this.lbsell2P.Name = "lbsell2P";
            this.lbsell2P.Size = new System.Drawing.Size(65, 15);
            this.lbsell2P.TabIndex = 60;
            this.lbsell2P.Text = "11.11";
            this.lbsell2P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbsell2P.Click += new System.EventHandler(this.lbsell2P_Click);
            this.lbsell2P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell2P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbsell3A
            // 
            this.lbsell3A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell3A.CustomTheme = false;
            this.lbsell3A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbsell3A.Location = new System.Drawing.Point(170, 44);
            this.lbsell3A.Name = "lbsell3A";
            this.lbsell3A.Size = new System.Drawing.Size(55, 15);
            this.lbsell3A.TabIndex = 59;
            this.lbsell3A.Tag = "";
            this.lbsell3A.Text = "11";
            this.lbsell3A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbsell3A.Click += new System.EventHandler(this.lbsell3A_Click);
            this.lbsell3A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell3A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbsell3P
            // 
            this.lbsell3P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell3P.CustomTheme = false;
            this.lbsell3P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbsell3P.Location = new System.Drawing.Point(43, 44);
            this.lbsell3P.Name = "lbsell3P";
            this.lbsell3P.Size = new System.Drawing.Size(65, 15);
            this.lbsell3P.TabIndex = 58;
            this.lbsell3P.Text = "11111.11";
            this.lbsell3P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbsell3P.Click += new System.EventHandler(this.lbsell3P_Click);
            this.lbsell3P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell3P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorBlue5
            // 
            this.lbColorBlue5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue5.CustomTheme = false;
            this.lbColorBlue5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue5.Location = new System.Drawing.Point(113, 9);
            this.lbColorBlue5.Name = "lbColorBlue5";
            this.lbColorBlue5.Size = new System.Drawing.Size(55, 10);
            this.lbColorBlue5.TabIndex = 78;
            this.lbColorBlue5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsell4A
            // 
            this.lbsell4A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell4A.CustomTheme = false;
            this.lbsell4A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbsell4A.Location = new System.Drawing.Point(170, 25);
            this.lbsell4A.Name = "lbsell4A";
            this.lbsell4A.Size = new System.Drawing.Size(55, 15);
            this.lbsell4A.TabIndex = 57;
            this.lbsell4A.Tag = "";
            this.lbsell4A.Text = "11";
            this.lbsell4A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbsell4A.Click += new System.EventHandler(this.lbsell4A_Click);
            this.lbsell4A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell4A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorBlue4
            // 
            this.lbColorBlue4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue4.CustomTheme = false;
            this.lbColorBlue4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue4.Location = new System.Drawing.Point(113, 27);
            this.lbColorBlue4.Name = "lbColorBlue4";
            this.lbColorBlue4.Size = new System.Drawing.Size(55, 10);
            this.lbColorBlue4.TabIndex = 79;
            this.lbColorBlue4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsell4P
            // 
            this.lbsell4P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell4P.CustomTheme = false;
            this.lbsell4P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbsell4P.Location = new System.Drawing.Point(43, 25);
            this.lbsell4P.Name = "lbsell4P";
            this.lbsell4P.Size = new System.Drawing.Size(65, 15);
            this.lbsell4P.TabIndex = 56;
            this.lbsell4P.Text = "11.11";
            this.lbsell4P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbsell4P.Click += new System.EventHandler(this.lbsell4P_Click);
            this.lbsell4P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell4P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorBlue3
            // 
            this.lbColorBlue3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue3.CustomTheme = false;
            this.lbColorBlue3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue3.Location = new System.Drawing.Point(113, 46);
            this.lbColorBlue3.Name = "lbColorBlue3";
            this.lbColorBlue3.Size = new System.Drawing.Size(55, 10);
            this.lbColorBlue3.TabIndex = 80;
            this.lbColorBlue3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsell5A
            // 
            this.lbsell5A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell5A.CustomTheme = false;
            this.lbsell5A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbsell5A.Location = new System.Drawing.Point(170, 7);
            this.lbsell5A.Name = "lbsell5A";
            this.lbsell5A.Size = new System.Drawing.Size(55, 15);
            this.lbsell5A.TabIndex = 55;
            this.lbsell5A.Tag = "";
            this.lbsell5A.Text = "11111111";
            this.lbsell5A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbsell5A.Click += new System.EventHandler(this.lbsell5A_Click);
            this.lbsell5A.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell5A.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // lbColorBlue2
            // 
            this.lbColorBlue2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue2.CustomTheme = false;
            this.lbColorBlue2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue2.Location = new System.Drawing.Point(113, 65);
            this.lbColorBlue2.Name = "lbColorBlue2";
            this.lbColorBlue2.Size = new System.Drawing.Size(55, 10);
            this.lbColorBlue2.TabIndex = 81;
            this.lbColorBlue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsell5P
            // 
            this.lbsell5P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbsell5P.CustomTheme = false;
            this.lbsell5P.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbsell5P.Location = new System.Drawing.Point(43, 7);
            this.lbsell5P.Name = "lbsell5P";
            this.lbsell5P.Size = new System.Drawing.Size(65, 15);
            this.lbsell5P.TabIndex = 54;
            this.lbsell5P.Text = "15373.08";
            this.lbsell5P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbsell5P.Click += new System.EventHandler(this.lbsell5P_Click);
            this.lbsell5P.MouseLeave += new System.EventHandler(this.lbsell5P_MouseLeave);
            this.lbsell5P.MouseHover += new System.EventHandler(this.lbsell5P_MouseHover);
            // 
            // hsLabel16
            // 
            this.hsLabel16.CustomTheme = false;
            this.hsLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel16.Location = new System.Drawing.Point(6, 80);
            this.hsLabel16.Name = "hsLabel16";
            this.hsLabel16.Size = new System.Drawing.Size(36, 15);
            this.hsLabel16.TabIndex = 44;
            this.hsLabel16.Text = "卖一";
            this.hsLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel17
            // 
            this.hsLabel17.CustomTheme = false;
            this.hsLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel17.Location = new System.Drawing.Point(6, 63);
            this.hsLabel17.Name = "hsLabel17";
            this.hsLabel17.Size = new System.Drawing.Size(36, 15);
            this.hsLabel17.TabIndex = 43;
            this.hsLabel17.Text = "卖二";
            this.hsLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel18
            // 
            this.hsLabel18.CustomTheme = false;
            this.hsLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel18.Location = new System.Drawing.Point(6, 44);
            this.hsLabel18.Name = "hsLabel18";
            this.hsLabel18.Size = new System.Drawing.Size(36, 15);
            this.hsLabel18.TabIndex = 42;
            this.hsLabel18.Text = "卖三";
            this.hsLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel19
            // 
            this.hsLabel19.CustomTheme = false;
            this.hsLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.hsLabel19.Location = new System.Drawing.Point(6, 25);
            this.hsLabel19.Name = "hsLabel19";
            this.hsLabel19.Size = new System.Drawing.Size(36, 15);
            this.hsLabel19.TabIndex = 41;
            this.hsLabel19.Text = "卖四";
            this.hsLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbColorBlue1
            // 
            this.lbColorBlue1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue1.CustomTheme = false;
            this.lbColorBlue1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(161)))));
            this.lbColorBlue1.Location = new System.Drawing.Point(113, 82);
            this.lbColorBlue1.Name = "lbColorBlue1";
            this.lbColorBlue1.Size = new System.Drawing.Size(55, 10);
            this.lbColorBlue1.TabIndex = 82;
            this.lbColorBlue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shapeContainer2
            // 
            this.shapeContainer2.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Size = new System.Drawing.Size(231, 227);
            this.shapeContainer2.TabIndex = 83;
            this.shapeContainer2.TabStop = false;
            // 
            // UCQuotationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanel12Four);
            this.Name = "UCQuotationPanel";
            this.Size = new System.Drawing.Size(231, 227);
            this.hsPanel12Four.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanel12Four;
        private Alnonex.Framework.HSControls.hsLabel hsLabel28;
        private Alnonex.Framework.HSControls.hsLabel hsLabel29;
        private Alnonex.Framework.HSControls.hsLabel lbLimitDown;
        private Alnonex.Framework.HSControls.hsLabel lbLimitUp;
        private Alnonex.Framework.HSControls.hsLabel lbColorRed5;
        private Alnonex.Framework.HSControls.hsLabel hsLabel25;
        private Alnonex.Framework.HSControls.hsLabel lbbuy3A;
        private Alnonex.Framework.HSControls.hsLabel lbbuy4P;
        private Alnonex.Framework.HSControls.hsLabel lbbuy3P;
        private Alnonex.Framework.HSControls.hsLabel lbbuy4A;
        private Alnonex.Framework.HSControls.hsLabel lbColorRed1;
        private Alnonex.Framework.HSControls.hsLabel lbbuy2A;
        private Alnonex.Framework.HSControls.hsLabel lbColorRed4;
        private Alnonex.Framework.HSControls.hsLabel lbbuy5P;
        private Alnonex.Framework.HSControls.hsLabel lbbuy2P;
        private Alnonex.Framework.HSControls.hsLabel lbColorRed3;
        private Alnonex.Framework.HSControls.hsLabel lbbuy5A;
        private Alnonex.Framework.HSControls.hsLabel hsLabel24;
        private Alnonex.Framework.HSControls.hsLabel lbbuy1A;
        private Alnonex.Framework.HSControls.hsLabel lbColorRed2;
        private Alnonex.Framework.HSControls.hsLabel lbbuy1P;
        private Alnonex.Framework.HSControls.hsLabel hsLabel23;
        private Alnonex.Framework.HSControls.hsLabel hsLabel21;
        private Alnonex.Framework.HSControls.hsLabel hsLabel22;
        private Alnonex.Framework.HSControls.hsLabel lbNowPrice;
        private Alnonex.Framework.HSControls.hsLabel hsLabel27;
        private Alnonex.Framework.HSControls.hsLabel lbPrePrice;
        private Alnonex.Framework.HSControls.hsLabel lbText;
        private Alnonex.Framework.HSControls.hsLabel hsLabel20;
        private Alnonex.Framework.HSControls.hsLabel lbsell1A;
        private Alnonex.Framework.HSControls.hsLabel lbsell1P;
        private Alnonex.Framework.HSControls.hsLabel lbsell2A;
        private Alnonex.Framework.HSControls.hsLabel lbsell2P;
        private Alnonex.Framework.HSControls.hsLabel lbsell3A;
        private Alnonex.Framework.HSControls.hsLabel lbsell3P;
        private Alnonex.Framework.HSControls.hsLabel lbColorBlue5;
        private Alnonex.Framework.HSControls.hsLabel lbsell4A;
        private Alnonex.Framework.HSControls.hsLabel lbColorBlue4;
        private Alnonex.Framework.HSControls.hsLabel lbsell4P;
        private Alnonex.Framework.HSControls.hsLabel lbColorBlue3;
        private Alnonex.Framework.HSControls.hsLabel lbsell5A;
        private Alnonex.Framework.HSControls.hsLabel lbColorBlue2;
        private Alnonex.Framework.HSControls.hsLabel lbsell5P;
        private Alnonex.Framework.HSControls.hsLabel hsLabel16;
        private Alnonex.Framework.HSControls.hsLabel hsLabel17;
        private Alnonex.Framework.HSControls.hsLabel hsLabel18;
        private Alnonex.Framework.HSControls.hsLabel hsLabel19;
        private Alnonex.Framework.HSControls.hsLabel lbColorBlue1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
    }
}
