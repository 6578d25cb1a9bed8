namespace Alnonex.Framework.AddIns
{
    partial class UCProductInfo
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanelProductInfo = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel48 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvProductInfo = new DevExpress.XtraGrid.GridControl();
            this.dgvProductInfoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.hsPanelProductInfo.SuspendLayout();
            this.hsPanel48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductInfoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelProductInfo
            // 
            this.hsPanelProductInfo.Controls.Add(this.hsPanel48);
            this.hsPanelProductInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelProductInfo.Location = new System.Drawing.Point(0, 0);
            this.hsPanelProductInfo.Name = "hsPanelProductInfo";
            this.hsPanelProductInfo.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelProductInfo.TabIndex = 21;
            // 
            // hsPanel48
            // 
            this.hsPanel48.Controls.Add(this.dgvProductInfo);
            this.hsPanel48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel48.Location = new System.Drawing.Point(0, 0);
            this.hsPanel48.Name = "hsPanel48";
            this.hsPanel48.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel48.TabIndex = 2;
            // 
            // dgvProductInfo
            // 
            this.dgvProductInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvProductInfo.MainView = this.dgvProductInfoView;
            this.dgvProductInfo.Name = "dgvProductInfo";
            this.dgvProductInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.dgvProductInfo.Size = new System.Drawing.Size(1325, 227);
            this.dgvProductInfo.TabIndex = 11;
            this.dgvProductInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvProductInfoView});
            // 
            // dgvProductInfoView
            // 
            this.dgvProductInfoView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvProductInfoView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvProductInfoView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvProductInfoView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvProductInfoView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvProductInfoView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvProductInfoView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvProductInfoView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvProductInfoView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvProductInfoView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvProductInfoView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvProductInfoView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvProductInfoView.ColumnPanelRowHeight = 26;
            this.dgvProductInfoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvProductInfoView.GridControl = this.dgvProductInfo;
            this.dgvProductInfoView.GroupRowHeight = 23;
            this.dgvProductInfoView.Name = "dgvProductInfoView";
            this.dgvProductInfoView.OptionsBehavior.Editable = false;
            this.dgvProductInfoView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvProductInfoView.OptionsMenu.EnableColumnMenu = false;
            this.dgvProductInfoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvProductInfoView.OptionsView.ColumnAutoWidth = false;
            this.dgvProductInfoView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvProductInfoView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvProductInfoView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvProductInfoView.OptionsView.ShowGroupPanel = false;
            this.dgvProductInfoView.OptionsView.ShowIndicator = false;
            this.dgvProductInfoView.RowHeight = 23;
            this.dgvProductInfoView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvProductInfoView_CustomColumnDisplayText);
            this.dgvProductInfoView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvProductInfoView_MouseDown);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "预约", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit1.HideSelection = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // UCProductInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelProductInfo);
            this.Name = "UCProductInfo";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelProductInfo.ResumeLayout(false);
            this.hsPanel48.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductInfoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelProductInfo;
        private Alnonex.Framework.HSControls.hsPanel hsPanel48;
        private DevExpress.XtraGrid.GridControl dgvProductInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvProductInfoView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
