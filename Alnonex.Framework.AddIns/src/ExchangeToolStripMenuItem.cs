/*
 * Menu item that asks the add-in container to load the document described by its Tag, either when
 * clicked or when an event is published on its topic. The container comes from dependency
 * injection, and the Tag must already hold an AddInArgsInfo, or the click does nothing beyond the
 * normal Click event.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP.EventBroker;
using System.ComponentModel;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("Exchange")]
    public class ExchangeToolStripMenuItem : hsToolStripMenuItem
    {
        private IAddInContainer addInContainer;
        private IContainer components = null;

        public ExchangeToolStripMenuItem()
        {
            InitializeComponent();
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }

        /// <summary>
        /// Lets an event-broker publication on this topic act like a user click by forwarding to
        /// the protected OnClick.
        /// </summary>
        [EventSubscription("topic://ExchangeToolStripMenuItem")]
        public void OnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            AddInArgsInfo info = Tag as AddInArgsInfo;
            // A missing Tag, or one of another type, ends here, so no document is loaded.
            if (info==null)
            {
                return;
            }
            addInContainer.LoadDocument(info);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExchangeToolStripMenuItem));
            this.CommandType = (HSButton_CommandType)35;
            resources.ApplyResources(this, "$this");
        }
    }
}
