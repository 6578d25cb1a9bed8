/*
 * Shows a borderless about window with the product version, a picture, a logo and an about text,
 * and draws its own frame. The constructor builds the controls, fills in the version and images,
 * adds a drop shadow to the window class and shrinks the form, and the Paint handler then redraws
 * three nested borders each time. The mouse handlers share mouseOff and leftFlag, so a left press
 * on the form background followed by a move drags the window until release. Text and URL values
 * come from AddIns_Global_View.GlobalData, the two top-right labels minimize and close, and Escape
 * also closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public class Form1 : Form
    {
        /// <summary>
        /// Style bit ORed into the class style; GCL_STYLE is the index that makes GetClassLong and
        /// SetClassLong read and write that style.
        /// </summary>
        private const int CS_DropSHADOW = 131072;
        private const int GCL_STYLE = -26;

        /// <summary>
        /// Negated click position inside the form, set on a left press and read on each move while
        /// leftFlag is true; MouseDown sets leftFlag and MouseUp clears it.
        /// </summary>
        private Point mouseOff;
        private bool leftFlag;

        private Label lblClose;
        private Label label2;
        private Panel panel1;
        private PictureBox pictureBoxHq;
        private hsPanel hsPanel2;
        private hsLabel hsLabel4;
        private hsLabel hsLabel3;
        private hsLabel hsLabel2;
        private hsLabel hsLabel1;
        private hsLabel hsLabel5;
        private hsLabel hsLabel6;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        private IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            Version v = new Version(Application.ProductVersion);//获取该原程序的版本
            String s = Convert.ToString(v);

            hsLabel1.Size = new System.Drawing.Size(350, 126);
			// The label is enlarged here so the longer version text fits.
			hsLabel1.Text ="版本号: V"+s;
            // The product picture and logo are loaded at run time rather than stored in the form
            // resources.
            pictureBoxHq.Image = Alnonex.Framework.Entity.VersionUtility.GetPicture<Image>("about.png");
            // hsLabel6 is the 22x23 slot at (12,9), left of the caption label, so the logo sits in
            // the title strip.
            hsLabel6.Image = Alnonex.Framework.Entity.VersionUtility.GetPicture<Image>("logo2.png");

            // Adds the drop-shadow bit to the window class style and keeps the existing bits. This
            // applies to every window of the same class, not only this one.
            SetClassLong(this.Handle, Form1.GCL_STYLE, GetClassLong(this.Handle, Form1.GCL_STYLE) | Form1.CS_DropSHADOW);
            // This overrides the designer ClientSize of 505x353. The two buttons are anchored
            // Top|Right, so they move left with the right edge.
            this.Size = new Size(368, 349);
            // Draws a 6-pixel frame straight onto the window outside the Paint cycle, black on the
            // left, top and right edges and blue on the bottom, since DrawBorder takes the edges
            // in that order.
            Graphics g = this.CreateGraphics();
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(g, r, Color.Black, 6, ButtonBorderStyle.Solid, Color.Black, 6, ButtonBorderStyle.Solid, Color.Black, 6, ButtonBorderStyle.Solid, Color.Blue, 6, ButtonBorderStyle.Solid);
        }

        protected override void OnLoad(EventArgs e)
        {
            // When aboutText is empty, hsLabel2 keeps its designer text.
            if (AddIns_Global_View.GlobalData.aboutText != "")
            {
                hsLabel2.Text = AddIns_Global_View.GlobalData.aboutText;
            }
        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {      
           // Outer 1-pixel line in GlobalData.backColor; with no border style, Width and Height
           // match the client area, so the line runs along the window edge.
           Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, r, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid);

            // Inset by one pixel inside the outer line. The 35-pixel top edge paints the title
            // strip behind the caption, logo and buttons.
            Rectangle r1 = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
                ControlPaint.DrawBorder(e.Graphics, r1, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 35, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid);

            // Outlines the content area below the title strip. At 368x349 this is a 353x302
            // rectangle starting at (7,34).
            Rectangle r2 = new Rectangle(7, 34, this.Width - 15, this.Height - 47);
            ControlPaint.DrawBorder(e.Graphics, r2, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid);
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated click point within the form. The form is borderless, so this
                // is also the offset from the window origin. For example, a click at (40,20) with
                // the cursor at screen (540,320) places the form at (500,300).
                this.mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a drag; other buttons leave the flag unset.
            if (leftFlag)
            {
                // MousePosition is in screen coordinates, so adding the negated offset keeps the
                // grabbed point under the cursor.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Clearing the flag stops later moves with no button held from moving the window.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private void label2_MouseClick(object sender, MouseEventArgs e)
        {
            // label2 shows the minimize image, so a click on it minimizes the window instead of
            // closing it.
            this.WindowState = FormWindowState.Minimized;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form even while a child control has focus.
            if(e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void pictureBoxHq_Click(object sender, EventArgs e)
        {
            // An empty URL disables the link. Otherwise the shell opens it with the default
            // handler.
            if (AddIns_Global_View.GlobalData.guanWangURL == "") return;
            System.Diagnostics.Process.Start(AddIns_Global_View.GlobalData.guanWangURL);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.label2 = new Label();
            this.lblClose = new Label();
            this.panel1 = new Panel();
            this.hsPanel2 = new hsPanel();
            this.hsLabel4 = new hsLabel();
            this.hsLabel3 = new hsLabel();
            this.hsLabel2 = new hsLabel();
            this.hsLabel1 = new hsLabel();
            this.pictureBoxHq = new PictureBox();
            this.hsLabel5 = new hsLabel();
            this.hsLabel6 = new hsLabel();
            this.panel1.SuspendLayout();
            this.hsPanel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxHq)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.BackColor = SystemColors.Control;
            this.label2.Image = Alnonex.Framework.AddIns.Properties.Resources.About_Min;
            this.label2.Location = new Point(456, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 17);
            this.label2.TabIndex = 17;
            this.label2.MouseClick += new MouseEventHandler(this.label2_MouseClick);
            // 
            // lblClose
            // 
            this.lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClose.BackColor = SystemColors.Control;
            this.lblClose.Image = Alnonex.Framework.AddIns.Properties.Resources.About_close;
            this.lblClose.Location = new Point(474, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(23, 17);
            this.lblClose.TabIndex = 15;
            this.lblClose.Click += new EventHandler(this.lblClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.hsPanel2);
            this.panel1.Controls.Add(this.pictureBoxHq);
            this.panel1.Location = new Point(12, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(338, 286);
            this.panel1.TabIndex = 18;
            // 
            // hsPanel2
            // 
            this.hsPanel2.Controls.Add(this.hsLabel4);
            this.hsPanel2.Controls.Add(this.hsLabel3);
            this.hsPanel2.Controls.Add(this.hsLabel2);
            this.hsPanel2.Controls.Add(this.hsLabel1);
            this.hsPanel2.CustomTheme = false;
            this.hsPanel2.ForeColor = Color.Black;
            this.hsPanel2.Dock = DockStyle.Fill;
            this.hsPanel2.Location = new Point(0, 178);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new Size(338, 108);
            this.hsPanel2.TabIndex = 5;
            // 
            // hsLabel4
            // 
            this.hsLabel4.Location = new Point(39, 83);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new Size(259, 23);
            this.hsLabel4.TabIndex = 3;
            this.hsLabel4.Text = "All   Right   Reserved";
            this.hsLabel4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // hsLabel3
            // 
            this.hsLabel3.Location = new Point(30, 60);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new Size(259, 23);
            this.hsLabel3.TabIndex = 2;
            this.hsLabel3.Text = "copyright   2013-2028";
            this.hsLabel3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // hsLabel2
            // 
            this.hsLabel2.Location = new Point(39, 37);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new Size(259, 23);
            this.hsLabel2.TabIndex = 1;
            this.hsLabel2.Text = "示例软件有限公司    版权所有";
            this.hsLabel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // hsLabel1
            // 
            this.hsLabel1.Location = new Point(39, 3);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new Size(259, 23);
            this.hsLabel1.TabIndex = 0;
            this.hsLabel1.Text = "hsLabel1";
            this.hsLabel1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBoxHq
            // 
            this.pictureBoxHq.Dock = DockStyle.Top;
            this.pictureBoxHq.Location = new Point(0, 0);
            this.pictureBoxHq.Name = "pictureBoxHq";
            this.pictureBoxHq.Size = new Size(338, 178);
            this.pictureBoxHq.TabIndex = 4;
            this.pictureBoxHq.TabStop = false;
            this.pictureBoxHq.Click += new EventHandler(this.pictureBoxHq_Click);
            // 
            // hsLabel5
            // 
            this.hsLabel5.Location = new Point(39, 9);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new Size(79, 23);
            this.hsLabel5.TabIndex = 19;
            this.hsLabel5.Text = "关于本系统";
            this.hsLabel5.ForeColor = Color.Black;
            this.hsLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hsLabel6
            // 
            this.hsLabel6.Location = new Point(12, 9);
            this.hsLabel6.Name = "hsLabel6";
            this.hsLabel6.Size = new Size(22, 23);
            this.hsLabel6.TabIndex = 20;
            this.hsLabel6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(505, 353);
            this.Controls.Add(this.hsLabel6);
            this.Controls.Add(this.hsLabel5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblClose);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于本系统";
            this.TransparencyKey = SystemColors.ButtonFace;
            this.Paint += new PaintEventHandler(this.Form1_Paint);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.MouseDown += new MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new MouseEventHandler(this.Form1_MouseUp);
            this.panel1.ResumeLayout(false);
            this.hsPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxHq)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
