/*
 * Help menu with three submenu items, each opening a help file with a fixed name from the Help
 * folder under the application's startup directory.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.MVP;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("HelpToolStripItem")]
    public class HelpToolStripItem : ToolStripMenuItem
    {
        private IContainer components = null;
        private ToolStripMenuItem tsmiTools;
        private ToolStripMenuItem tsmiComm;
        private ToolStripMenuItem tsmiControls;

        public HelpToolStripItem()
        {
            InitializeComponent();

            // Each handler passes only the base file name; OpenHelp adds the folder and the .chm
            // extension.
            tsmiComm.Click += (sender, e) =>
            {
                OpenHelp("HSRCF通信库帮助文档");
            };

            tsmiControls.Click += (sender, e) =>
            {
                OpenHelp("HSRCF控件帮助文档");
            };

            tsmiTools.Click += (sender, e) =>
            {
                OpenHelp("HSRCF工具类帮助文档");
            };
        }

        /// <summary>
        /// Builds the path as StartupPath\Help\&lt;name&gt;.chm and starts it with the Open verb
        /// through the shell, so the file's associated viewer shows it, with a maximized window
        /// requested. If the file is missing, Start throws rather than failing silently.
        /// </summary>
        private void OpenHelp(string path)
        {
            System.Diagnostics.Process sence = new System.Diagnostics.Process();

            sence.StartInfo = new System.Diagnostics.ProcessStartInfo();
            sence.StartInfo.FileName = Application.StartupPath + @"\Help\" + path + ".chm";
            sence.StartInfo.Verb = "Open";
            sence.StartInfo.CreateNoWindow = true;
            sence.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            sence.Start();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HelpToolStripItem));
            this.tsmiTools = new ToolStripMenuItem();
            this.tsmiComm = new ToolStripMenuItem();
            this.tsmiControls = new ToolStripMenuItem();
            // 
            // tsmiTools
            // 
            resources.ApplyResources(this.tsmiTools, "tsmiTools");
            this.tsmiTools.Name = "tsmiTools";
            // 
            // tsmiComm
            // 
            resources.ApplyResources(this.tsmiComm, "tsmiComm");
            this.tsmiComm.Name = "tsmiComm";
            // 
            // tsmiControls
            // 
            resources.ApplyResources(this.tsmiControls, "tsmiControls");
            this.tsmiControls.Name = "tsmiControls";
            // 
            // HelpToolStripItem
            // 
            resources.ApplyResources(this, "$this");
            this.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiTools,
            this.tsmiComm,
            this.tsmiControls});
        }
    }
}
