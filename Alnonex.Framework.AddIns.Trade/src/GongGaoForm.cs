/*
 * Shows a fixed-size notice window with a white strip across the top holding a close glyph, and
 * below it a web browser and a read-only rich text box at nearly the same place, both public so
 * the caller can fill them. Paint draws three frames in order, each over the last: a 1 px border
 * in GlobalData.backColor around the whole form, a light gray band just inside it, then a 1 px
 * gray frame around the content area. Clicking the glyph closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Borderless notice window. With FormBorderStyle.None there is no system frame or close box,
    /// so the frame is painted in Paint and the close glyph closes the window.
    /// </summary>
    public class GongGaoForm : Form
    {
        #region 初始化
        /// <summary>
        /// The rich text box is added to Controls before this browser, which puts it above the
        /// browser in z-order where their bounds overlap.
        /// </summary>
        public WebBrowser webBrowser;
        public TestRichTextBox hsRichTextBox1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel1;
        private Label label2;
        private IContainer components = null;
        public GongGaoForm()
        {
            InitializeComponent();
        }
        #endregion

        private void GongGaoForm_Paint(object sender, PaintEventArgs e)
        {
            // With no border, Width and Height equal the client size, 553x402 as designed, so this
            // 1 px border lies on the form's outermost pixels.
            Rectangle rectborder = new Rectangle(0, 0, this.Width, this.Height);

            ControlPaint.DrawBorder(e.Graphics, rectborder, GlobalData.backColor, 1, ButtonBorderStyle.Solid, GlobalData.backColor, 1, ButtonBorderStyle.Solid, GlobalData.backColor, 1, ButtonBorderStyle.Solid, GlobalData.backColor, 1, ButtonBorderStyle.Solid);
            // Inset 1 px on each side so the gray band starts inside the outer border: 551x400
            // from (1,1) at the designed size.
            Rectangle rectcolor = new Rectangle(1, 1, this.Width - 2, this.Height - 2);

            // The top edge is 35 px wide, against 7 px on the other sides, so the light fill also
            // covers the strip under the top panel.
            ControlPaint.DrawBorder(e.Graphics, rectcolor, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 35, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid);

            // This is the inner frame, inset 7 px from the left and 34 px from the top. At 553x402
            // it is 538x355.
            Rectangle rectPanel = new Rectangle(7, 34, this.Width - 15, this.Height - 47);
            ControlPaint.DrawBorder(e.Graphics, rectPanel, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// The close glyph is the only built-in way to dismiss this borderless window.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.webBrowser = new WebBrowser();
            this.hsRichTextBox1 = new TestRichTextBox();
            this.hsPanel1 = new Alnonex.Framework.HSControls.hsPanel();
            this.label2 = new Label();
            this.hsPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new Point(4, 28);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(545, 372);
            this.webBrowser.TabIndex = 1;
            // 
            // hsRichTextBox1
            // 
            this.hsRichTextBox1.BackColor = Color.White;
            this.hsRichTextBox1.BorderStyle = BorderStyle.None;
            this.hsRichTextBox1.Location = new Point(5, 28);
            this.hsRichTextBox1.Name = "hsRichTextBox1";
            this.hsRichTextBox1.ReadOnly = true;
            this.hsRichTextBox1.Size = new Size(540, 372);
            this.hsRichTextBox1.TabIndex = 3;
            this.hsRichTextBox1.Text = "";
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.label2);
            this.hsPanel1.Dock = DockStyle.Top;
            this.hsPanel1.Location = new Point(0, 0);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new Size(553, 22);
            this.hsPanel1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.BackColor = Color.White;
            this.label2.Image = Properties.Resources.close;
            this.label2.Location = new Point(534, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(16, 15);
            this.label2.TabIndex = 30;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // GongGaoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(553, 402);
            this.Controls.Add(this.hsRichTextBox1);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.hsPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "GongGaoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "流动公告";
            this.Paint += new PaintEventHandler(this.GongGaoForm_Paint);
            this.hsPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
