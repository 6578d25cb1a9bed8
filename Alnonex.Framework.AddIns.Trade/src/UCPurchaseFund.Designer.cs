namespace Alnonex.Framework.AddIns
{
    partial class UCPurchaseFund
    {
        private Alnonex.Framework.HSControls.hsPanel hsPanelShenGouFund;
        private Alnonex.Framework.HSControls.hsPanel hsPanel79;
        private DevExpress.XtraGrid.GridControl dgvShenGouFund;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvShenGouFundView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit6;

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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanelShenGouFund = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel79 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvShenGouFund = new DevExpress.XtraGrid.GridControl();
            this.dgvShenGouFundView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.hsPanelShenGouFund.SuspendLayout();
            this.hsPanel79.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFundView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit6)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelShenGouFund
            // 
            this.hsPanelShenGouFund.Controls.Add(this.hsPanel79);
            this.hsPanelShenGouFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelShenGouFund.Location = new System.Drawing.Point(0, 0);
            this.hsPanelShenGouFund.Name = "hsPanelShenGouFund";
            this.hsPanelShenGouFund.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelShenGouFund.TabIndex = 29;
            // 
            // hsPanel79
            // 
            this.hsPanel79.Controls.Add(this.dgvShenGouFund);
            this.hsPanel79.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel79.Location = new System.Drawing.Point(0, 0);
            this.hsPanel79.Name = "hsPanel79";
            this.hsPanel79.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel79.TabIndex = 2;
            // 
            // dgvShenGouFund
            // 
            this.dgvShenGouFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShenGouFund.Location = new System.Drawing.Point(0, 0);
            this.dgvShenGouFund.MainView = this.dgvShenGouFundView;
            this.dgvShenGouFund.Name = "dgvShenGouFund";
            this.dgvShenGouFund.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit6});
            this.dgvShenGouFund.Size = new System.Drawing.Size(1325, 227);
            this.dgvShenGouFund.TabIndex = 1;
            this.dgvShenGouFund.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvShenGouFundView});
            // 
            // dgvShenGouFundView
            // 
            this.dgvShenGouFundView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvShenGouFundView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvShenGouFundView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouFundView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvShenGouFundView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvShenGouFundView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvShenGouFundView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouFundView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvShenGouFundView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvShenGouFundView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvShenGouFundView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvShenGouFundView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvShenGouFundView.ColumnPanelRowHeight = 26;
            this.dgvShenGouFundView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvShenGouFundView.GridControl = this.dgvShenGouFund;
            this.dgvShenGouFundView.GroupRowHeight = 23;
            this.dgvShenGouFundView.Name = "dgvShenGouFundView";
            this.dgvShenGouFundView.OptionsBehavior.Editable = false;
            this.dgvShenGouFundView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvShenGouFundView.OptionsMenu.EnableColumnMenu = false;
            this.dgvShenGouFundView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvShenGouFundView.OptionsView.ColumnAutoWidth = false;
            this.dgvShenGouFundView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvShenGouFundView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvShenGouFundView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvShenGouFundView.OptionsView.ShowGroupPanel = false;
            this.dgvShenGouFundView.OptionsView.ShowIndicator = false;
            this.dgvShenGouFundView.RowHeight = 23;
            this.dgvShenGouFundView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvShenGouFundView_CustomColumnDisplayText);
            this.dgvShenGouFundView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvShenGouFundView_MouseDown);
            // 
            // repositoryItemButtonEdit6
            // 
            this.repositoryItemButtonEdit6.AutoHeight = false;
            this.repositoryItemButtonEdit6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "撤单", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit6.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit6.HideSelection = false;
            this.repositoryItemButtonEdit6.Name = "repositoryItemButtonEdit6";
            this.repositoryItemButtonEdit6.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit6.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit6_ButtonClick);
            // 
            // UCPurchaseFund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelShenGouFund);
            this.Name = "UCPurchaseFund";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelShenGouFund.ResumeLayout(false);
            this.hsPanel79.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShenGouFundView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit6)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
