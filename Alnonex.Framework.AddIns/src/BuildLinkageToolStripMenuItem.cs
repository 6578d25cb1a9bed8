/*
 * Menu item that, after the base click handling, asks the injected add-in container to build
 * linkage, passing false.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("BuildLinkageMenu")]
	public class BuildLinkageToolStripMenuItem : ToolStripMenuItem
	{
		public BuildLinkageToolStripMenuItem()
		{

		}

		private Alnonex.Framework.AddIn.IAddInContainer addInContainer;
		
		[Dependency]
		public Alnonex.Framework.AddIn.IAddInContainer AddInContainer
		{
			set
			{
				addInContainer = value;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// Relies on the injected container; a click before injection would dereference null.
			addInContainer.BuildLinkageHandler(false);
			
		}
	}
}
