/*
 * Toolbar button that shows a tip with the number of smart parts in the controller's add-in work
 * item when clicked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("MessageToolStripButtonItem")]
    public class MessageToolStripButtonItem : hsToolStripButton
    {
        private IContainer components = null;

        public MessageToolStripButtonItem()
        {
            InitializeComponent();

            Click += MessageToolStripButtonItem_Click;

          
        }

        private void MessageToolStripButtonItem_Click(object sender, System.EventArgs e)
        {
            // Reads the count through the AddInController type directly, not through an injected
            // instance.
            MsgBoxUtility.ShowTips(AddInController.AddInWorkItem.SmartParts.Count.ToString());
        }

        /// <param name="container"></param>
        public MessageToolStripButtonItem(IContainer container)
        {
            // This constructor registers the item with the given container before building it and,
            // unlike the parameterless one, attaches no click handler.
            container.Add(this);
            InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageToolStripButtonItem));
            resources.ApplyResources(this, "$this");
            this.CommandType = (HSButton_CommandType)10;
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
        }
    }
}
