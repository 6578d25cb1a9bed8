using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.HSControls;


namespace Alnonex.Framework.AddIns
{
	partial class AboutFormView
	{
		private IContainer components;
		private hsPanel hsPanel1;
		private hsLabel hsLabel1;
		private hsLabel hsLabel5;
		private hsLabel hsLabel4;
		private hsLabel hsLabel3;
		private hsLabel hsLabel2;
		private hsPictureBox hsPictureBox1;
		private PictureBox pictureBox;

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
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutFormView));
			this.hsPanel1 = new hsPanel();
			this.hsLabel1 = new hsLabel();
			this.hsLabel5 = new hsLabel();
			this.hsLabel4 = new hsLabel();
			this.hsLabel3 = new hsLabel();
			this.hsLabel2 = new hsLabel();
			this.hsPictureBox1 = new hsPictureBox();
			this.pictureBox = new PictureBox();
			this.hsPanel1.SuspendLayout();
			((ISupportInitialize)(this.hsPictureBox1)).BeginInit();
			((ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// hsPanel1
			// 
			this.hsPanel1.Controls.Add(this.hsLabel1);
			this.hsPanel1.Controls.Add(this.hsLabel5);
			this.hsPanel1.Controls.Add(this.hsLabel4);
			this.hsPanel1.Controls.Add(this.hsLabel3);
			this.hsPanel1.Controls.Add(this.hsLabel2);
			this.hsPanel1.Controls.Add(this.hsPictureBox1);
			this.hsPanel1.Controls.Add(this.pictureBox);
			resources.ApplyResources(this.hsPanel1, "hsPanel1");
			this.hsPanel1.Name = "hsPanel1";
			// 
			// hsLabel1
			// 
			resources.ApplyResources(this.hsLabel1, "hsLabel1");
			this.hsLabel1.Name = "hsLabel1";
			// 
			// hsLabel5
			// 
			resources.ApplyResources(this.hsLabel5, "hsLabel5");
			this.hsLabel5.Name = "hsLabel5";
			// 
			// hsLabel4
			// 
			resources.ApplyResources(this.hsLabel4, "hsLabel4");
			this.hsLabel4.Name = "hsLabel4";
			// 
			// hsLabel3
			// 
			resources.ApplyResources(this.hsLabel3, "hsLabel3");
			this.hsLabel3.Name = "hsLabel3";
			// 
			// hsLabel2
			// 
			resources.ApplyResources(this.hsLabel2, "hsLabel2");
			this.hsLabel2.Name = "hsLabel2";
			// 
			// hsPictureBox1
			// 
			resources.ApplyResources(this.hsPictureBox1, "hsPictureBox1");
			this.hsPictureBox1.Name = "hsPictureBox1";
			this.hsPictureBox1.TabStop = false;
			// 
			// pictureBox
			// 
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// AboutFormView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ColorTable.Back = Color.WhiteSmoke;
			this.ColorTable.Border = Color.FromArgb(55, 126, 168);
			this.ColorTable.CaptionActive = Color.FromArgb(98, 167, 233);
			this.ColorTable.CaptionDeactive = Color.FromArgb(98, 167, 233);
			this.ColorTable.CaptionText = Color.FromArgb(40, 111, 152);
			this.ColorTable.ControlBoxActive = Color.FromArgb(51, 136, 204);
			this.ColorTable.ControlBoxDeactive = Color.FromArgb(88, 172, 218);
			this.ColorTable.ControlBoxHover = Color.FromArgb(37, 107, 151);
			this.ColorTable.ControlBoxInnerBorder = Color.FromArgb(128, 250, 250, 250);
			this.ColorTable.ControlBoxPressed = Color.FromArgb(27, 76, 111);
			this.ColorTable.ControlCloseBoxHover = Color.FromArgb(213, 66, 22);
			this.ColorTable.ControlCloseBoxPressed = Color.FromArgb(171, 53, 17);
			this.ColorTable.InnerBorder = Color.FromArgb(200, 250, 250, 250);
			this.Controls.Add(this.hsPanel1);
			this.Name = "AboutFormView";
			this.ParentContainer = this.components;
			this.hsPanel1.ResumeLayout(false);
			this.hsPanel1.PerformLayout();
			((ISupportInitialize)(this.hsPictureBox1)).EndInit();
			((ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
