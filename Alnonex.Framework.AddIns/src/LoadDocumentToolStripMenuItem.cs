/*
 * A menu-item form of the load-document button. A click calls LoadDocument() on the injected
 * add-in container.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("LoadDocumentMenu")]
    public class LoadDocumentToolStripMenuItem : ToolStripMenuItem
    {
        private IAddInContainer addInContainer;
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
            // There is no null check here, so the container must be injected before the first
            // click or a NullReferenceException is thrown.
            addInContainer.LoadDocument();
            
        }
    }
}
