/*
 * Language menu with Chinese and English items that reflect and change the add-in container's
 * language. The constructor ticks an item to match the current thread's UI culture. Each click
 * handler moves the tick and writes the new language code to the injected container, which must be
 * set before any click.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("LanguageToolStripItem")]
    public class LanguageToolStripItem : ToolStripMenuItem
    {
        private IContainer components = null;
        private ToolStripMenuItem tsmiEng;
        private ToolStripMenuItem tsmiChs;
        private IAddInContainer addInContainer = null;
        private ICommunication communication = null;

        public LanguageToolStripItem()
        {
            InitializeComponent();

            string lang = Thread.CurrentThread.CurrentUICulture.Name;
            // Only exact culture names match, so a UI culture such as en-US or zh-TW leaves both
            // items unticked until the user picks one.
            if (lang == "en")
            {
                 tsmiEng.Checked = true;
            }
            if (lang == "zh-CN")
            {
                tsmiChs.Checked = true;
            }

            tsmiChs.Click += tsmiChs_Click;
            tsmiEng.Click += tsmiEng_Click;
        }

        private void tsmiEng_Click(object sender, EventArgs e)
        {
            // Returns when English is already active, so the container's language is written only
            // on a real change.
            if (addInContainer.Language.ToString() == "en")
            {
                return;
            }

            tsmiChs.Checked = false;
            tsmiEng.Checked = true;

            addInContainer.Language = "en";
        }

        private void tsmiChs_Click(object sender, EventArgs e)
        {
            // Same check for Chinese. The container's language is compared as a string, so it must
            // render exactly as zh-CN to count as already selected.
            if (addInContainer.Language.ToString() == "zh-CN")
            {
                return;
            }

            tsmiEng.Checked = false;
            tsmiChs.Checked = true;

            addInContainer.Language = "zh-CN";
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }

        [Dependency]
        public ICommunication Communication
        {
            set
            {
                communication = value;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LanguageToolStripItem));
            this.tsmiEng = new ToolStripMenuItem();
            this.tsmiChs = new ToolStripMenuItem();
            // 
            // tsmiEng
            // 
            this.tsmiEng.Name = "tsmiEng";
            resources.ApplyResources(this.tsmiEng, "tsmiEng");
            // 
            // tsmiChs
            // 
            this.tsmiChs.Name = "tsmiChs";
            resources.ApplyResources(this.tsmiChs, "tsmiChs");
            // 
            // LanguageToolStripItem
            // 
            this.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiChs,
            this.tsmiEng});
            resources.ApplyResources(this, "$this");
        }
    }
}
