/*
 * A toolbar button that asks the injected add-in container to create a new document when clicked.
 * Text and image are applied from its resources in InitializeComponent.
 */
using System;
using System.ComponentModel;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("NewDocument")]
    public class NewDocumentToolStripItem : ToolStripButton
    {
        private System.ComponentModel.IContainer components;

        public NewDocumentToolStripItem()
        {
            InitializeComponent();
        }

        #region Overrides - Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDocumentToolStripItem));
            resources.ApplyResources(this, "$this");
        }
        #endregion

        /// <summary>
        /// Set only through the [Dependency] setter below; the class never reads it outside
        /// OnClick.
        /// </summary>
        IAddInContainer addInContainer;
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                this.addInContainer = value;
            }
        }

        /// <summary>
        /// base.OnClick runs first, so Click subscribers are notified before the new document is
        /// created.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Requires the container to be injected beforehand; a null field here throws
            // NullReferenceException.
            addInContainer.NewDocument();
        }
    }
}
