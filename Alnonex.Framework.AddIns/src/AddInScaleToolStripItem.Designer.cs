using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.HSControls;


namespace Alnonex.Framework.AddIns
{
	partial class AddInScaleToolStripItem
	{
		private IContainer components;
		private ToolStripMenuItem tsmi100;
		private ToolStripMenuItem tsmi110;
		private ToolStripMenuItem tsmi120;
		private ToolStripMenuItem tsmi130;
		private ToolStripMenuItem tsmi140;
		private ToolStripMenuItem tsmi150;
		private ToolStripMenuItem tsmi160;
		private ToolStripMenuItem tsmi170;
		private ToolStripMenuItem tsmi180;
		private ToolStripMenuItem tsmi190;
		private ToolStripMenuItem tsmi200;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AddInScaleToolStripItem));
			this.tsmi100 = new ToolStripMenuItem();
			this.tsmi110 = new ToolStripMenuItem();
			this.tsmi120 = new ToolStripMenuItem();
			this.tsmi130 = new ToolStripMenuItem();
			this.tsmi140 = new ToolStripMenuItem();
			this.tsmi150 = new ToolStripMenuItem();
			this.tsmi160 = new ToolStripMenuItem();
			this.tsmi170 = new ToolStripMenuItem();
			this.tsmi180 = new ToolStripMenuItem();
			this.tsmi190 = new ToolStripMenuItem();
			this.tsmi200 = new ToolStripMenuItem();
			// 
			// tsmi100
			// 
			this.tsmi100.Name = "tsmi100";
			resources.ApplyResources(this.tsmi100, "tsmi100");
			// 
			// tsmi110
			// 
			this.tsmi110.Name = "tsmi110";
			resources.ApplyResources(this.tsmi110, "tsmi110");
			// 
			// tsmi120
			// 
			this.tsmi120.Name = "tsmi120";
			resources.ApplyResources(this.tsmi120, "tsmi120");
			// 
			// tsmi130
			// 
			this.tsmi130.Name = "tsmi130";
			resources.ApplyResources(this.tsmi130, "tsmi130");
			// 
			// tsmi140
			// 
			this.tsmi140.Name = "tsmi140";
			resources.ApplyResources(this.tsmi140, "tsmi140");
			// 
			// tsmi150
			// 
			this.tsmi150.Name = "tsmi150";
			resources.ApplyResources(this.tsmi150, "tsmi150");
			// 
			// tsmi160
			// 
			this.tsmi160.Name = "tsmi160";
			resources.ApplyResources(this.tsmi160, "tsmi160");
			// 
			// tsmi170
			// 
			this.tsmi170.Name = "tsmi170";
			resources.ApplyResources(this.tsmi170, "tsmi170");
			// 
			// tsmi180
			// 
			this.tsmi180.Name = "tsmi180";
			resources.ApplyResources(this.tsmi180, "tsmi180");
			// 
			// tsmi190
			// 
			this.tsmi190.Name = "tsmi190";
			resources.ApplyResources(this.tsmi190, "tsmi190");
			// 
			// tsmi200
			// 
			this.tsmi200.Name = "tsmi200";
			resources.ApplyResources(this.tsmi200, "tsmi200");
			// 
			// AddInScaleToolStripItem
			// 
			this.CommandType = HSButton_CommandType.Command__ScaleToolStripMenuButton;
			this.DropDownItems.AddRange(new ToolStripItem[] {
				this.tsmi100,
				this.tsmi110,
				this.tsmi120,
				this.tsmi130,
				this.tsmi140,
				this.tsmi150,
				this.tsmi160,
				this.tsmi170,
				this.tsmi180,
				this.tsmi190,
				this.tsmi200});
			resources.ApplyResources(this, "$this");
		}
	}
}
