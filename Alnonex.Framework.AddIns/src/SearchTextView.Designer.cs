using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    partial class SearchTextView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
		private System.ComponentModel.IContainer components = null;
		private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox1;
		private ImageList imageList1;
		private hsLabel lblImg;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchTextView));
			this.hsLabelTextBox1 = new Alnonex.Framework.HSControls.hsLabelTextBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblImg = new Alnonex.Framework.HSControls.hsLabel();
			this.SuspendLayout();
			// 
			// hsLabelTextBox1
			// 
			this.hsLabelTextBox1.AutoCompleteDisplayColumn = "Name";
			this.hsLabelTextBox1.AutoCompleteKeyColumn = "Name";
			this.hsLabelTextBox1.AutoCompleteMaximumSize = new System.Drawing.Size(200, 200);
			this.hsLabelTextBox1.CustomTheme = false;
			this.hsLabelTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hsLabelTextBox1.EnableSkipCyclicValidate = true;
			this.hsLabelTextBox1.ImageList = this.imageList1;
			this.hsLabelTextBox1.IsSkipNextControl = false;
			this.hsLabelTextBox1.LabelText = "站内搜索";
			this.hsLabelTextBox1.LabelWidth = 1;
			this.hsLabelTextBox1.Location = new System.Drawing.Point(21, 0);
			this.hsLabelTextBox1.Name = "hsLabelTextBox1";
			this.hsLabelTextBox1.Size = new System.Drawing.Size(179, 21);
			this.hsLabelTextBox1.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "addinpart.png");
			this.imageList1.Images.SetKeyName(1, "workspace.png");
			// 
			// lblImg
			// 
			this.lblImg.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblImg.Image = global::Alnonex.Framework.AddIns.Properties.Resources.Button_Stat;
			this.lblImg.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblImg.Location = new System.Drawing.Point(0, 0);
			this.lblImg.Name = "hsLabel1";
			this.lblImg.Size = new System.Drawing.Size(21, 21);
			this.lblImg.TabIndex = 1;
			this.lblImg.TabStop = false;
			this.lblImg.Text = "";
			// 
			// SearchTextView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.hsLabelTextBox1);
			this.Controls.Add(this.lblImg);
			this.Name = "SearchTextView";
			this.Size = new System.Drawing.Size(200, 21);
			this.ResumeLayout(false);
		}

        #endregion
    }
}
