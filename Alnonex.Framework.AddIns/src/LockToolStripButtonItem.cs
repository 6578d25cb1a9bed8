/*
 * A toolbar button add-in that locks the host: the constructor applies its resources and sets the
 * Lock command type with image-only display, the add-in container is injected later through a
 * setter, and a click asks that container to lock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;
namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("LockToolStripButtonItem")]
    public class LockToolStripButtonItem : hsToolStripButton
    {
        private IContainer components = null;

        private IAddInContainer _addInContainer;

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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockToolStripButtonItem));
            resources.ApplyResources(this, "$this");
            this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.Lock;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        }

        public LockToolStripButtonItem()
        {
            InitializeComponent();
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                _addInContainer = value;
            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The wait cursor shows while Lock runs, and the finally block restores the default
            // cursor even if Lock throws. The container must have been injected before the first
            // click.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                _addInContainer.Lock();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
