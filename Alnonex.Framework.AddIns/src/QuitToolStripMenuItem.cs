/*
 * Menu item that asks the injected add-in container to close the application when clicked; until
 * the container is injected, a click only runs the base click handling.
 */
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;


namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("QuitToolStripMenu")]
	public class QuitToolStripMenuItem : ToolStripMenuItem
	{
		IAddInContainer addInContainer;

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			if (addInContainer != null)
			{
				addInContainer.CloseApplication();
			}
		}

		[Dependency]
		public IAddInContainer AddInContainer
		{
			set { addInContainer = value; }
		}
	}
}
