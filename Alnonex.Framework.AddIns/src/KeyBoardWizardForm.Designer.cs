namespace Alnonex.Framework.AddIns
{
    partial class KeyBoardWizardForm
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbxKeyWizard = new System.Windows.Forms.ListBox();
            this.txtMatch = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbxKeyWizard);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtMatch);
            this.splitContainer1.Size = new System.Drawing.Size(212, 230);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // lbxKeyWizard
            // 
            this.lbxKeyWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxKeyWizard.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbxKeyWizard.FormattingEnabled = true;
            this.lbxKeyWizard.Location = new System.Drawing.Point(0, 0);
            this.lbxKeyWizard.Name = "lbxKeyWizard";
            this.lbxKeyWizard.Size = new System.Drawing.Size(212, 204);
            this.lbxKeyWizard.TabIndex = 0;
            this.lbxKeyWizard.DoubleClick += new System.EventHandler(this.lbxKeyWizard_DoubleClick);
            this.lbxKeyWizard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbxKeyWizard_KeyDown);
            // 
            // txtMatch
            // 
            this.txtMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMatch.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMatch.Location = new System.Drawing.Point(0, 0);
            this.txtMatch.Name = "txtMatch";
            this.txtMatch.Size = new System.Drawing.Size(212, 26);
            this.txtMatch.TabIndex = 0;
            this.txtMatch.TextChanged += new System.EventHandler(this.txtMatch_TextChanged);
            this.txtMatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMatch_KeyDown);
            // 
            // KeyBoardWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(218, 257);
            this.ColorTable.Back = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ColorTable.Border = System.Drawing.Color.FromArgb(55, 126, 168);
            this.ColorTable.CaptionActive = System.Drawing.Color.FromArgb(75, 188, 254);
            this.ColorTable.CaptionDeactive = System.Drawing.Color.FromArgb(131, 209, 255);
            this.ColorTable.CaptionText = System.Drawing.Color.FromArgb(40, 111, 152);
            this.ColorTable.ControlBoxActive = System.Drawing.Color.FromArgb(51, 153, 204);
            this.ColorTable.ControlBoxDeactive = System.Drawing.Color.FromArgb(88, 172, 218);
            this.ColorTable.ControlBoxHover = System.Drawing.Color.FromArgb(37, 114, 151);
            this.ColorTable.ControlBoxInnerBorder = System.Drawing.Color.FromArgb(128, 250, 250, 250);
            this.ColorTable.ControlBoxPressed = System.Drawing.Color.FromArgb(27, 84, 111);
            this.ColorTable.ControlCloseBoxHover = System.Drawing.Color.FromArgb(213, 66, 22);
            this.ColorTable.ControlCloseBoxPressed = System.Drawing.Color.FromArgb(171, 53, 17);
            this.ColorTable.InnerBorder = System.Drawing.Color.FromArgb(200, 250, 250, 250);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyBoardWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtMatch;
        private System.Windows.Forms.ListBox lbxKeyWizard;
    }
}
