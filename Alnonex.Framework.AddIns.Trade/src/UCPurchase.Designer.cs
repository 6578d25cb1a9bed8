namespace Alnonex.Framework.AddIns
{
    partial class UCPurchase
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

        private void InitializeComponent()
        {
            this.hsPanelShenGou = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel77 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvShenGou = new DevExpress.XtraGrid.GridControl();
            this.dgvShenGouView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanelFenBiBuy = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel78 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel80 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanelShenGou.SuspendLayout();
            this.hsPanel77.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouView)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelShenGou
            // 
            this.hsPanelShenGou.BackColor = System.Drawing.Color.White;
            this.hsPanelShenGou.Controls.Add(this.hsPanel77);
            this.hsPanelShenGou.Controls.Add(this.hsPanelFenBiBuy);
            this.hsPanelShenGou.Controls.Add(this.hsPanel78);
            this.hsPanelShenGou.Controls.Add(this.hsPanel80);
            this.hsPanelShenGou.CustomTheme = false;
            this.hsPanelShenGou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelShenGou.Location = new System.Drawing.Point(0, 0);
            this.hsPanelShenGou.Name = "hsPanelShenGou";
            this.hsPanelShenGou.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelShenGou.TabIndex = 28;
            // 
            // hsPanel77
            // 
            this.hsPanel77.BackColor = System.Drawing.Color.White;
            this.hsPanel77.Controls.Add(this.dgvShenGou);
            this.hsPanel77.CustomTheme = false;
            this.hsPanel77.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel77.Location = new System.Drawing.Point(682, 0);
            this.hsPanel77.Name = "hsPanel77";
            this.hsPanel77.Size = new System.Drawing.Size(643, 227);
            this.hsPanel77.TabIndex = 2;
            // 
            // dgvShenGou
            // 
            this.dgvShenGou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShenGou.Location = new System.Drawing.Point(0, 0);
            this.dgvShenGou.MainView = this.dgvShenGouView;
            this.dgvShenGou.Name = "dgvShenGou";
            this.dgvShenGou.Size = new System.Drawing.Size(643, 227);
            this.dgvShenGou.TabIndex = 0;
            this.dgvShenGou.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvShenGouView});
            // 
            // dgvShenGouView
            // 
            this.dgvShenGouView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvShenGouView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvShenGouView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvShenGouView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvShenGouView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvShenGouView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvShenGouView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvShenGouView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvShenGouView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvShenGouView.ColumnPanelRowHeight = 26;
            this.dgvShenGouView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvShenGouView.GridControl = this.dgvShenGou;
            this.dgvShenGouView.GroupRowHeight = 23;
            this.dgvShenGouView.Name = "dgvShenGouView";
            this.dgvShenGouView.OptionsBehavior.Editable = false;
            this.dgvShenGouView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvShenGouView.OptionsMenu.EnableColumnMenu = false;
            this.dgvShenGouView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvShenGouView.OptionsView.ColumnAutoWidth = false;
            this.dgvShenGouView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvShenGouView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvShenGouView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvShenGouView.OptionsView.ShowGroupPanel = false;
            this.dgvShenGouView.OptionsView.ShowIndicator = false;
            this.dgvShenGouView.RowHeight = 23;
            this.dgvShenGouView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvShenGouView_CustomColumnDisplayText);
            this.dgvShenGouView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvShenGouView_MouseDown);
            // 
            // hsPanelFenBiBuy
            // 
            this.hsPanelFenBiBuy.BackColor = System.Drawing.Color.White;
            this.hsPanelFenBiBuy.CustomTheme = false;
            this.hsPanelFenBiBuy.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanelFenBiBuy.Location = new System.Drawing.Point(462, 0);
            this.hsPanelFenBiBuy.Name = "hsPanelFenBiBuy";
            this.hsPanelFenBiBuy.Size = new System.Drawing.Size(220, 227);
            this.hsPanelFenBiBuy.TabIndex = 4;
            // 
            // hsPanel78
            // 
            this.hsPanel78.BackColor = System.Drawing.Color.White;
            this.hsPanel78.CustomTheme = false;
            this.hsPanel78.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel78.Location = new System.Drawing.Point(231, 0);
            this.hsPanel78.Name = "hsPanel78";
            this.hsPanel78.Size = new System.Drawing.Size(231, 227);
            this.hsPanel78.TabIndex = 1;
            // 
            // hsPanel80
            // 
            this.hsPanel80.BackColor = System.Drawing.Color.White;
            this.hsPanel80.CustomTheme = false;
            this.hsPanel80.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel80.Location = new System.Drawing.Point(0, 0);
            this.hsPanel80.Name = "hsPanel80";
            this.hsPanel80.Size = new System.Drawing.Size(231, 227);
            this.hsPanel80.TabIndex = 0;
            // 
            // UCPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelShenGou);
            this.Name = "UCPurchase";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelShenGou.ResumeLayout(false);
            this.hsPanel77.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouView)).EndInit();
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelShenGou;
        private Alnonex.Framework.HSControls.hsPanel hsPanel77;
        private DevExpress.XtraGrid.GridControl dgvShenGou;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvShenGouView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel78;
        private Alnonex.Framework.HSControls.hsPanel hsPanel80;
        private Alnonex.Framework.HSControls.hsPanel hsPanelFenBiBuy;
    }
}
