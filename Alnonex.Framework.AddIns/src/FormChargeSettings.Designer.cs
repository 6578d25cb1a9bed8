namespace Alnonex.Framework.AddIns
{
    partial class FormChargeSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbTop = new Alnonex.Framework.HSControls.hsPictureBox();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.pnlMain = new Alnonex.Framework.HSControls.hsPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbTop)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTop
            // 
            this.pbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbTop.Location = new System.Drawing.Point(2, 24);
            this.pbTop.Name = "pbTop";
            this.pbTop.Size = new System.Drawing.Size(719, 41);
            this.pbTop.TabIndex = 0;
            this.pbTop.TabStop = false;
            // 
            // hsLabel1
            // 
            this.hsLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel1.Location = new System.Drawing.Point(2, 65);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(719, 23);
            this.hsLabel1.TabIndex = 1;
            this.hsLabel1.Text = "   请选择你所需的券商(按拼音排列)";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMain.Location = new System.Drawing.Point(2, 88);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(719, 388);
            this.pnlMain.TabIndex = 2;
            // 
            // FormChargeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 533);
            this.ColorTable.Back = System.Drawing.Color.WhiteSmoke;
            this.ColorTable.Border = System.Drawing.Color.FromArgb(55, 126, 168);
            this.ColorTable.CaptionActive = System.Drawing.Color.FromArgb(98, 167, 233);
            this.ColorTable.CaptionDeactive = System.Drawing.Color.FromArgb(98, 167, 233);
            this.ColorTable.CaptionText = System.Drawing.Color.FromArgb(40, 111, 152);
            this.ColorTable.ControlBoxActive = System.Drawing.Color.FromArgb(51, 136, 204);
            this.ColorTable.ControlBoxDeactive = System.Drawing.Color.FromArgb(88, 172, 218);
            this.ColorTable.ControlBoxHover = System.Drawing.Color.FromArgb(37, 107, 151);
            this.ColorTable.ControlBoxInnerBorder = System.Drawing.Color.FromArgb(128, 250, 250, 250);
            this.ColorTable.ControlBoxPressed = System.Drawing.Color.FromArgb(27, 76, 111);
            this.ColorTable.ControlCloseBoxHover = System.Drawing.Color.FromArgb(213, 66, 22);
            this.ColorTable.ControlCloseBoxPressed = System.Drawing.Color.FromArgb(171, 53, 17);
            this.ColorTable.InnerBorder = System.Drawing.Color.FromArgb(200, 250, 250, 250);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.hsLabel1);
            this.Controls.Add(this.pbTop);
            this.Name = "FormChargeSettings";
            this.ParentContainer = this.components;
            this.Text = "交易设置";
            ((System.ComponentModel.ISupportInitialize)(this.pbTop)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Alnonex.Framework.HSControls.hsPictureBox pbTop;
        private Alnonex.Framework.HSControls.hsLabel hsLabel1;
        private Alnonex.Framework.HSControls.hsPanel pnlMain;
    }
}
