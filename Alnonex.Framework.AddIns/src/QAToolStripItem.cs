/*
 * Toolbar button that runs the base click handling and then starts a browser executable at a fixed
 * path, opening a fixed web address.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;


namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("QA")]
	public partial class QAToolStripItem : ToolStripButton
	{
		public QAToolStripItem()
		{
			InitializeComponent();
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			Process.Start(@"C:\Program Files\Internet Explorer\IEXPLORE.EXE", "http://www.vendor.example");
		}
	}
}
