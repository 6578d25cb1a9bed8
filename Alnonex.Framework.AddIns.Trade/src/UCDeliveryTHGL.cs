/*
 * Shows a WebBrowser that fills two nested docked panels. The control never loads a page itself,
 * so whatever it displays comes from the owner.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    public class UCDeliveryTHGL : UserControl
    {
        private Alnonex.Framework.HSControls.hsPanel hsPanelBankExWeb;
        private Alnonex.Framework.HSControls.hsPanel hsPanel81;
        /// <summary>
        /// Public so the owner can drive navigation directly.
        /// </summary>
        public WebBrowser webBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            hsPanelBankExWeb = new Alnonex.Framework.HSControls.hsPanel();
            hsPanel81 = new Alnonex.Framework.HSControls.hsPanel();
            webBrowser = new WebBrowser();
            hsPanelBankExWeb.SuspendLayout();
            hsPanel81.SuspendLayout();
            SuspendLayout();
            // 
            // hsPanelBankExWeb
            // 
            hsPanelBankExWeb.Controls.Add(hsPanel81);
            hsPanelBankExWeb.Dock = DockStyle.Fill;
            hsPanelBankExWeb.Location = new Point(0, 0);
            hsPanelBankExWeb.Name = "hsPanelBankExWeb";
            hsPanelBankExWeb.Size = new Size(150, 150);
            hsPanelBankExWeb.TabIndex = 31;
            // 
            // hsPanel81
            // 
            hsPanel81.Controls.Add(webBrowser);
            hsPanel81.Dock = DockStyle.Fill;
            hsPanel81.Location = new Point(0, 0);
            hsPanel81.Name = "hsPanel81";
            hsPanel81.Size = new Size(150, 150);
            hsPanel81.TabIndex = 4;
            // 
            // webBrowser
            // 
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(0, 0);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(150, 150);
            webBrowser.TabIndex = 1;
            // 
            // UCDeliveryTHGL
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(hsPanelBankExWeb);
            Name = "UCDeliveryTHGL";
            hsPanelBankExWeb.ResumeLayout(false);
            hsPanel81.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Stays null because nothing adds to it, so Dispose only reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCDeliveryTHGL()
        {
            InitializeComponent();
        }
    }
}
