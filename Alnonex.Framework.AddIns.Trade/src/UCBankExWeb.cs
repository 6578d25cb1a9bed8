/*
 * Hosts a single WebBrowser that fills two nested docked panels. Callers get at it through the
 * public field or the WbBrowser property.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Drawing2D;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Panel whose only content is a WebBrowser filling its area. Callers reach the browser through
    /// the public field or WbBrowser to load the page.
    /// </summary>
    public class UCBankExWeb : UserControl
    {
        private hsPanel hsPanelBankExWeb;
        private hsPanel hsPanel81;
        public WebBrowser webBrowser;

        /// <summary>
        /// The field and the property refer to the same browser. Setting either one replaces only
        /// the reference: the browser built in InitializeComponent stays in the panel's controls.
        /// </summary>
        public WebBrowser WbBrowser
        {
            get { return webBrowser; }
            set { webBrowser = value; }
        }

        public UCBankExWeb()
        {
            InitializeComponent();
        }
        #region Dispose & InitializeComponent & Declare

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both panels and the browser dock Fill, so the browser always takes up the whole control.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelBankExWeb = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel81 = new Alnonex.Framework.HSControls.hsPanel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.hsPanelBankExWeb.SuspendLayout();
            this.hsPanel81.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelBankExWeb
            // 
            this.hsPanelBankExWeb.Controls.Add(this.hsPanel81);
            this.hsPanelBankExWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelBankExWeb.Location = new System.Drawing.Point(0, 0);
            this.hsPanelBankExWeb.Name = "hsPanelBankExWeb";
            this.hsPanelBankExWeb.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBankExWeb.TabIndex = 30;
            // 
            // hsPanel81
            // 
            this.hsPanel81.Controls.Add(this.webBrowser);
            this.hsPanel81.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel81.Location = new System.Drawing.Point(0, 0);
            this.hsPanel81.Name = "hsPanel81";
            this.hsPanel81.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel81.TabIndex = 4;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1325, 227);
            this.webBrowser.TabIndex = 1;
            // 
            // UCBankExWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelBankExWeb);
            this.Name = "UCBankExWeb";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelBankExWeb.ResumeLayout(false);
            this.hsPanel81.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
