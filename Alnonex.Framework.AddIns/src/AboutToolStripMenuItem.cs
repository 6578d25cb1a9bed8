/*
 * Menu item that opens a modal About dialog built from the add-in container. The container and
 * controller arrive through write-only properties marked for dependency injection, so both must be
 * set before the first click.
 */
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("About")]
    public class AboutToolStripMenuItem : ToolStripMenuItem
    {
        private IAddInContainer addInContainer = null;
        private AddInController addInController = null;

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }

        [Dependency]
        public AddInController AddInController
        {
            set
            {
                addInController = value;
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            // Raises the Click event for any other listeners before the modal dialog blocks.
            base.OnClick(e);

            AboutFormView aboutForm = new AboutFormView(addInContainer);
            aboutForm.ShowDialog();
        }
    }
}
