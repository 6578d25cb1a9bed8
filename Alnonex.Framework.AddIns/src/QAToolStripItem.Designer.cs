using System.ComponentModel;
using System.Drawing;


namespace Alnonex.Framework.AddIns
{
	partial class QAToolStripItem
	{
		private IContainer components;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(QAToolStripItem));
			// 
			// QAToolStripItem
			// 
			this.Image = ((Image)(resources.GetObject("$this.Image")));
			this.ToolTipText = "客服";
		}
	}
}
