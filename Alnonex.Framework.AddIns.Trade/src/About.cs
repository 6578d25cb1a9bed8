using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public class About : Form
    {
        private System.Windows.Forms.PictureBox pictureBoxHq;
        private hsPanel hsPanel1;
        private hsPanel hsPanel2;
        private hsLabel hsLabel1;
        private hsLabel hsLabel4;
        private hsLabel hsLabel3;
        private hsLabel hsLabel2;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private System.ComponentModel.IContainer components = null;

        public About()
        {
            // Must run first, because the labels and picture box are still null until this method
            // creates them.
            InitializeComponent();

            Version version = new Version(Application.ProductVersion);
            String str = Convert.ToString(version);
            hsLabel1.Text = "版本号: V" + str;

            pictureBoxHq.Image = VersionUtility.GetPicture<Image>("about.png");
            if (GlobalData.aboutText != "")
            {
                hsLabel2.Text = GlobalData.aboutText;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void About_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void pictureBoxHq_Click(object sender, EventArgs e)
        {
            // An empty URL means there is no link, so the click does nothing rather than pass an
            // empty string to Process.Start.
            if (GlobalData.guanWangURL == "")
            {
                return;
            }

            Process.Start(GlobalData.guanWangURL);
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
            this.pictureBoxHq = new System.Windows.Forms.PictureBox();
            this.hsPanel1 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel2 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHq)).BeginInit();
            this.hsPanel1.SuspendLayout();
            this.hsPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxHq
            // 
            this.pictureBoxHq.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxHq.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxHq.Name = "pictureBoxHq";
            this.pictureBoxHq.Size = new System.Drawing.Size(362, 166);
            this.pictureBoxHq.TabIndex = 3;
            this.pictureBoxHq.TabStop = false;
            this.pictureBoxHq.Click += new System.EventHandler(this.pictureBoxHq_Click);
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.gridLookUpEdit1);
            this.hsPanel1.Controls.Add(this.hsPanel2);
            this.hsPanel1.Controls.Add(this.pictureBoxHq);
            this.hsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel1.Location = new System.Drawing.Point(0, 0);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new System.Drawing.Size(362, 351);
            this.hsPanel1.TabIndex = 4;
            // 
            // hsPanel2
            // 
            this.hsPanel2.Controls.Add(this.hsLabel4);
            this.hsPanel2.Controls.Add(this.hsLabel3);
            this.hsPanel2.Controls.Add(this.hsLabel2);
            this.hsPanel2.Controls.Add(this.hsLabel1);
            this.hsPanel2.CustomTheme = false;
            this.hsPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel2.Location = new System.Drawing.Point(0, 166);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new System.Drawing.Size(362, 185);
            this.hsPanel2.TabIndex = 4;
            // 
            // hsLabel4
            // 
            this.hsLabel4.Location = new System.Drawing.Point(45, 124);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(259, 23);
            this.hsLabel4.TabIndex = 3;
            this.hsLabel4.Text = "All   Right   Reserved";
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel3
            // 
            this.hsLabel3.Location = new System.Drawing.Point(45, 94);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(259, 23);
            this.hsLabel3.TabIndex = 2;
            this.hsLabel3.Text = "copyright   2013-2018";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel2
            // 
            this.hsLabel2.Location = new System.Drawing.Point(45, 64);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(259, 23);
            this.hsLabel2.TabIndex = 1;
            this.hsLabel2.Text = "示例软件公司    版权所有";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel1
            // 
            this.hsLabel1.Location = new System.Drawing.Point(45, 12);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(259, 23);
            this.hsLabel1.TabIndex = 0;
            this.hsLabel1.Text = "hsLabel1";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridLookUpEdit1
            // 
            this.gridLookUpEdit1.Location = new System.Drawing.Point(68, 32);
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            this.gridLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEdit1.Properties.View = this.gridLookUpEdit1View;
            this.gridLookUpEdit1.Size = new System.Drawing.Size(188, 20);
            this.gridLookUpEdit1.TabIndex = 5;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 351);
            this.Controls.Add(this.hsPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.About_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHq)).EndInit();
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
