namespace Alnonex.Framework.AddIns
{
    partial class UCChongBi
    {
        private System.ComponentModel.IContainer components = null;

        #region

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.dgvChongBi = new DevExpress.XtraGrid.GridControl();
            this.dgvChongBiView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBiView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvChongBi
            // 
            this.dgvChongBi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChongBi.Location = new System.Drawing.Point(0, 0);
            this.dgvChongBi.MainView = this.dgvChongBiView;
            this.dgvChongBi.Name = "dgvChongBi";
            this.dgvChongBi.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.dgvChongBi.Size = new System.Drawing.Size(513, 272);
            this.dgvChongBi.TabIndex = 12;
            this.dgvChongBi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvChongBiView});
            // 
            // dgvChongBiView
            // 
            this.dgvChongBiView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvChongBiView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvChongBiView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvChongBiView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvChongBiView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvChongBiView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvChongBiView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvChongBiView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvChongBiView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvChongBiView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvChongBiView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvChongBiView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvChongBiView.ColumnPanelRowHeight = 26;
            this.dgvChongBiView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.dgvChongBiView.GridControl = this.dgvChongBi;
            this.dgvChongBiView.GroupRowHeight = 23;
            this.dgvChongBiView.Name = "dgvChongBiView";
            this.dgvChongBiView.OptionsBehavior.Editable = false;
            this.dgvChongBiView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvChongBiView.OptionsMenu.EnableColumnMenu = false;
            this.dgvChongBiView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvChongBiView.OptionsView.ColumnAutoWidth = false;
            this.dgvChongBiView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvChongBiView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvChongBiView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
            this.dgvChongBiView.OptionsView.ShowGroupPanel = false;
            this.dgvChongBiView.OptionsView.ShowIndicator = false;
            this.dgvChongBiView.RowHeight = 23;
            this.dgvChongBiView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvChongBiView_MouseDown);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "充币", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit1.HideSelection = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // UCChongBi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvChongBi);
            this.Name = "UCChongBi";
            this.Size = new System.Drawing.Size(513, 272);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBiView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
            
        }
        #endregion
        #endregion
        public DevExpress.XtraGrid.GridControl dgvChongBi;
        public DevExpress.XtraGrid.Views.Grid.GridView dgvChongBiView;
        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
