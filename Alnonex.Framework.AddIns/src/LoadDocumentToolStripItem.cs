/*
 * A toolbar button that asks the injected add-in container to load a document when clicked. Its
 * appearance comes only from its resources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("LoadDocument")]
    public class LoadDocumentToolStripItem : ToolStripButton
    {
        private IAddInContainer addInContainer;
        private System.ComponentModel.IContainer components;

        public LoadDocumentToolStripItem()
        {
            InitializeComponent();
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                this.addInContainer = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Before injection the click is silently ignored.
            if (this.addInContainer != null)
            {
                // Uses the parameterless LoadDocument, unlike other items that pass a document key
                // such as "HomePage".
                addInContainer.LoadDocument();
            }
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadDocumentToolStripItem));
            resources.ApplyResources(this, "$this");
        }
    }
}
