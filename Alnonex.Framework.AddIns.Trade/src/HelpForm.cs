/*
 * Borderless help window that shows the text placed in the public helpStr field, read-only, once
 * the form loads. It draws its own frame in the paint handler. The two image labels at top right
 * close or minimize it. A left-button drag on the form's own surface moves the window, using an
 * offset that the mouse-down, mouse-move and mouse-up handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns {
    public class HelpForm : Form {
        /// <summary>
        /// Must be set before the form is shown, because OnLoad copies it into the text box once
        /// and later changes are not copied.
        /// </summary>
        public String helpStr = "";
        /// <summary>
        /// Negated cursor position inside the form at mouse-down, added to the screen cursor
        /// position to get the new window location.
        /// </summary>
        Point mouseOff;//鼠标移动位置变量 
        /// <summary>
        /// True only between a left-button press and its release, so plain mouse moves do not drag
        /// the window.
        /// </summary>
        bool leftFlag;//标签是否为左键

        private Label label2;
        private Label label1;
        public RichTextBox richTextBox1;
        private hsLabel hsLabel5;
        public hsWebBrowser hsWebBrowser1;
        private IContainer components = null;

        public HelpForm() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            richTextBox1.Text = helpStr;
        }

        /// <summary>
        /// Draws three nested frames: a 1-pixel outer edge in the global back colour, a light band
        /// 35 pixels tall at the top that forms the title bar and 7 pixels on the other sides, then
        /// a 1-pixel grey line around the content area. At the designed 424x345 client size the
        /// inner rectangle is 409x298 at (7,34).
        /// </summary>
        private void HelpForm_Paint(object sender, PaintEventArgs e) {
            Rectangle re = new Rectangle(0, 0, Width, Height);
            ControlPaint.DrawBorder(e.Graphics, re, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid, AddIns_Global_View.GlobalData.backColor, 1, ButtonBorderStyle.Solid);

            Rectangle re1 = new Rectangle(1, 1, Width - 2, Height - 2);
            ControlPaint.DrawBorder(e.Graphics, re1, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 35, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid);

            Rectangle re2 = new Rectangle(7, 34, Width - 15, Height - 47);
            ControlPaint.DrawBorder(e.Graphics, re2, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid);
        }

        private void label2_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void label1_Click(object sender, EventArgs e) {
            this.WindowState = FormWindowState.Minimized;
        }

        private void HelpForm_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        /// <summary>
        /// Keeps the grabbed point under the cursor. For example, a press at (50,10) with the
        /// cursor at screen (300,200) puts the form at (250,190).
        /// </summary>
        private void HelpForm_MouseMove(object sender, MouseEventArgs e) {
            if (leftFlag) {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void HelpForm_MouseUp(object sender, MouseEventArgs e) {
            if (leftFlag) {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label2 = new Label();
            this.label1 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.hsLabel5 = new hsLabel();
            this.hsWebBrowser1 = new hsWebBrowser();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.BackColor = Color.White;
            this.label2.Image = Resources.close;
            this.label2.Location = new Point(398, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(16, 15);
            this.label2.TabIndex = 22;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.BackColor = Color.White;
            this.label1.Image = Resources.min;
            this.label1.Location = new Point(380, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(16, 15);
            this.label1.TabIndex = 23;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Location = new Point(8, 35);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(406, 300);
            this.richTextBox1.TabIndex = 25;
            this.richTextBox1.Text = "";
            // 
            // hsLabel5
            // 
            this.hsLabel5.Location = new Point(12, 6);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new Size(79, 23);
            this.hsLabel5.TabIndex = 26;
            this.hsLabel5.Text = "帮助";
            this.hsLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hsWebBrowser1
            // 
            this.hsWebBrowser1.Location = new Point(8, 35);
            this.hsWebBrowser1.MinimumSize = new Size(20, 20);
            this.hsWebBrowser1.Name = "hsWebBrowser1";
            this.hsWebBrowser1.Size = new Size(406, 300);
            this.hsWebBrowser1.TabIndex = 27;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(424, 345);
            this.Controls.Add(this.hsWebBrowser1);
            this.Controls.Add(this.hsLabel5);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "HelpForm";
            this.Text = "帮助";
            this.Paint += new PaintEventHandler(this.HelpForm_Paint);
            this.MouseDown += new MouseEventHandler(this.HelpForm_MouseDown);
            this.MouseMove += new MouseEventHandler(this.HelpForm_MouseMove);
            this.MouseUp += new MouseEventHandler(this.HelpForm_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
