namespace Alnonex.Framework.AddIns
{
    partial class UCPreBuy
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanelMaiDanBuy = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel64 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvMaiDanBuy = new DevExpress.XtraGrid.GridControl();
            this.dgvMaiDanBuyView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.hsPanel66 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnExcelImport = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel13 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnMaiDanRemoveBuy = new Alnonex.Framework.HSControls.hsButton();
            this.btnMaiDanHuiXieBuy = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel18 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnBuyAllCheck = new Alnonex.Framework.HSControls.hsButton();
            this.btnBuyCheckBuy = new Alnonex.Framework.HSControls.hsButton();
            this.btnBuyCheckSell = new Alnonex.Framework.HSControls.hsButton();
            this.btnBuyAllClear = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelFenBiYuMaiBuy = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel65 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel67 = new Alnonex.Framework.HSControls.hsPanel();
            this.ucBuy1 = new UCBuy();
            this.hsPanelMaiDanBuy.SuspendLayout();
            this.hsPanel64.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanBuyView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.hsPanel66.SuspendLayout();
            this.hsFlowLayoutPanel13.SuspendLayout();
            this.hsFlowLayoutPanel18.SuspendLayout();
            this.hsPanel67.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelMaiDanBuy
            // 
            this.hsPanelMaiDanBuy.BackColor = System.Drawing.Color.White;
            this.hsPanelMaiDanBuy.Controls.Add(this.hsPanel64);
            this.hsPanelMaiDanBuy.Controls.Add(this.hsPanelFenBiYuMaiBuy);
            this.hsPanelMaiDanBuy.Controls.Add(this.hsPanel65);
            this.hsPanelMaiDanBuy.Controls.Add(this.hsPanel67);
            this.hsPanelMaiDanBuy.CustomTheme = false;
            this.hsPanelMaiDanBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelMaiDanBuy.Location = new System.Drawing.Point(0, 0);
            this.hsPanelMaiDanBuy.Name = "hsPanelMaiDanBuy";
            this.hsPanelMaiDanBuy.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelMaiDanBuy.TabIndex = 26;
            // 
            // hsPanel64
            // 
            this.hsPanel64.BackColor = System.Drawing.Color.White;
            this.hsPanel64.Controls.Add(this.dgvMaiDanBuy);
            this.hsPanel64.Controls.Add(this.hsPanel66);
            this.hsPanel64.CustomTheme = false;
            this.hsPanel64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel64.Location = new System.Drawing.Point(682, 0);
            this.hsPanel64.Name = "hsPanel64";
            this.hsPanel64.Size = new System.Drawing.Size(643, 227);
            this.hsPanel64.TabIndex = 3;
            // 
            // dgvMaiDanBuy
            // 
            this.dgvMaiDanBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaiDanBuy.Location = new System.Drawing.Point(0, 31);
            this.dgvMaiDanBuy.MainView = this.dgvMaiDanBuyView;
            this.dgvMaiDanBuy.Name = "dgvMaiDanBuy";
            this.dgvMaiDanBuy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit2,
            this.repositoryItemButtonEdit3,
            this.repositoryItemCheckEdit2});
            this.dgvMaiDanBuy.Size = new System.Drawing.Size(643, 196);
            this.dgvMaiDanBuy.TabIndex = 3;
            this.dgvMaiDanBuy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvMaiDanBuyView});
            // 
            // dgvMaiDanBuyView
            // 
            this.dgvMaiDanBuyView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvMaiDanBuyView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvMaiDanBuyView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvMaiDanBuyView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvMaiDanBuyView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvMaiDanBuyView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvMaiDanBuyView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvMaiDanBuyView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvMaiDanBuyView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvMaiDanBuyView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvMaiDanBuyView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvMaiDanBuyView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvMaiDanBuyView.ColumnPanelRowHeight = 26;
            this.dgvMaiDanBuyView.GridControl = this.dgvMaiDanBuy;
            this.dgvMaiDanBuyView.GroupRowHeight = 23;
            this.dgvMaiDanBuyView.Name = "dgvMaiDanBuyView";
            this.dgvMaiDanBuyView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvMaiDanBuyView.OptionsMenu.EnableColumnMenu = false;
            this.dgvMaiDanBuyView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvMaiDanBuyView.OptionsView.ColumnAutoWidth = false;
            this.dgvMaiDanBuyView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvMaiDanBuyView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvMaiDanBuyView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvMaiDanBuyView.OptionsView.ShowGroupPanel = false;
            this.dgvMaiDanBuyView.OptionsView.ShowIndicator = false;
            this.dgvMaiDanBuyView.RowHeight = 23;
            this.dgvMaiDanBuyView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dgvMaiDanBuyView_CustomDrawCell);
            this.dgvMaiDanBuyView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvMaiDanBuyView_CustomColumnDisplayText);
            this.dgvMaiDanBuyView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMaiDanBuyView_MouseDown);
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "下单", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit2.HideSelection = false;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit2_ButtonClick);
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "删除", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repositoryItemButtonEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit3.HideSelection = false;
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit3_ButtonClick);
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Caption = "Check";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // hsPanel66
            // 
            this.hsPanel66.BackColor = System.Drawing.Color.White;
            this.hsPanel66.Controls.Add(this.btnExcelImport);
            this.hsPanel66.Controls.Add(this.hsFlowLayoutPanel13);
            this.hsPanel66.Controls.Add(this.hsFlowLayoutPanel18);
            this.hsPanel66.CustomTheme = false;
            this.hsPanel66.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel66.Location = new System.Drawing.Point(0, 0);
            this.hsPanel66.Name = "hsPanel66";
            this.hsPanel66.Size = new System.Drawing.Size(643, 31);
            this.hsPanel66.TabIndex = 1;
            // 
            // btnExcelImport
            // 
            this.btnExcelImport.BackColor = System.Drawing.Color.Transparent;
            this.btnExcelImport.CustomTheme = false;
            this.btnExcelImport.FlatAppearance.BorderSize = 0;
            this.btnExcelImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcelImport.Location = new System.Drawing.Point(449, 3);
            this.btnExcelImport.Name = "btnExcelImport";
            this.btnExcelImport.Size = new System.Drawing.Size(70, 23);
            this.btnExcelImport.TabIndex = 4;
            this.btnExcelImport.Text = "数据导入";
            this.btnExcelImport.UseVisualStyleBackColor = false;
            this.btnExcelImport.Click += new System.EventHandler(this.btnExcelImport_Click);
            this.btnExcelImport.MouseLeave += new System.EventHandler(this.btnExcelImport_MouseLeave);
            this.btnExcelImport.MouseHover += new System.EventHandler(this.btnExcelImport_MouseHover);
            // 
            // hsFlowLayoutPanel13
            // 
            this.hsFlowLayoutPanel13.Controls.Add(this.btnMaiDanRemoveBuy);
            this.hsFlowLayoutPanel13.Controls.Add(this.btnMaiDanHuiXieBuy);
            this.hsFlowLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsFlowLayoutPanel13.Location = new System.Drawing.Point(239, 0);
            this.hsFlowLayoutPanel13.Name = "hsFlowLayoutPanel13";
            this.hsFlowLayoutPanel13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsFlowLayoutPanel13.Size = new System.Drawing.Size(182, 31);
            this.hsFlowLayoutPanel13.TabIndex = 2;
            // 
            // btnMaiDanRemoveBuy
            // 
            this.btnMaiDanRemoveBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnMaiDanRemoveBuy.CustomTheme = false;
            this.btnMaiDanRemoveBuy.FlatAppearance.BorderSize = 0;
            this.btnMaiDanRemoveBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaiDanRemoveBuy.Location = new System.Drawing.Point(109, 3);
            this.btnMaiDanRemoveBuy.Name = "btnMaiDanRemoveBuy";
            this.btnMaiDanRemoveBuy.Size = new System.Drawing.Size(70, 23);
            this.btnMaiDanRemoveBuy.TabIndex = 1;
            this.btnMaiDanRemoveBuy.Text = "删除";
            this.btnMaiDanRemoveBuy.UseVisualStyleBackColor = false;
            this.btnMaiDanRemoveBuy.Click += new System.EventHandler(this.btnMaiDanRemoveBuy_Click);
            this.btnMaiDanRemoveBuy.MouseLeave += new System.EventHandler(this.btnMaiDanRemoveBuy_MouseLeave);
            this.btnMaiDanRemoveBuy.MouseHover += new System.EventHandler(this.btnMaiDanRemoveBuy_MouseHover);
            // 
            // btnMaiDanHuiXieBuy
            // 
            this.btnMaiDanHuiXieBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnMaiDanHuiXieBuy.CustomTheme = false;
            this.btnMaiDanHuiXieBuy.FlatAppearance.BorderSize = 0;
            this.btnMaiDanHuiXieBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaiDanHuiXieBuy.Location = new System.Drawing.Point(23, 3);
            this.btnMaiDanHuiXieBuy.Name = "btnMaiDanHuiXieBuy";
            this.btnMaiDanHuiXieBuy.Size = new System.Drawing.Size(80, 23);
            this.btnMaiDanHuiXieBuy.TabIndex = 0;
            this.btnMaiDanHuiXieBuy.Text = "确认下单";
            this.btnMaiDanHuiXieBuy.UseVisualStyleBackColor = false;
            this.btnMaiDanHuiXieBuy.Click += new System.EventHandler(this.btnMaiDanHuiXieBuy_Click);
            this.btnMaiDanHuiXieBuy.MouseLeave += new System.EventHandler(this.btnMaiDanHuiXieBuy_MouseLeave);
            this.btnMaiDanHuiXieBuy.MouseHover += new System.EventHandler(this.btnMaiDanHuiXieBuy_MouseHover);
            // 
            // hsFlowLayoutPanel18
            // 
            this.hsFlowLayoutPanel18.Controls.Add(this.btnBuyAllCheck);
            this.hsFlowLayoutPanel18.Controls.Add(this.btnBuyCheckBuy);
            this.hsFlowLayoutPanel18.Controls.Add(this.btnBuyCheckSell);
            this.hsFlowLayoutPanel18.Controls.Add(this.btnBuyAllClear);
            this.hsFlowLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsFlowLayoutPanel18.Location = new System.Drawing.Point(0, 0);
            this.hsFlowLayoutPanel18.Name = "hsFlowLayoutPanel18";
            this.hsFlowLayoutPanel18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsFlowLayoutPanel18.Size = new System.Drawing.Size(239, 31);
            this.hsFlowLayoutPanel18.TabIndex = 3;
            // 
            // btnBuyAllCheck
            // 
            this.btnBuyAllCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyAllCheck.CustomTheme = false;
            this.btnBuyAllCheck.FlatAppearance.BorderSize = 0;
            this.btnBuyAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyAllCheck.Location = new System.Drawing.Point(3, 3);
            this.btnBuyAllCheck.Name = "btnBuyAllCheck";
            this.btnBuyAllCheck.Size = new System.Drawing.Size(47, 23);
            this.btnBuyAllCheck.TabIndex = 0;
            this.btnBuyAllCheck.Text = "全选";
            this.btnBuyAllCheck.UseVisualStyleBackColor = false;
            this.btnBuyAllCheck.Click += new System.EventHandler(this.btnBuyAllCheck_Click);
            this.btnBuyAllCheck.MouseLeave += new System.EventHandler(this.btnBuyAllCheck_MouseLeave);
            this.btnBuyAllCheck.MouseHover += new System.EventHandler(this.btnBuyAllCheck_MouseHover);
            // 
            // btnBuyCheckBuy
            // 
            this.btnBuyCheckBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyCheckBuy.CustomTheme = false;
            this.btnBuyCheckBuy.FlatAppearance.BorderSize = 0;
            this.btnBuyCheckBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyCheckBuy.Location = new System.Drawing.Point(56, 3);
            this.btnBuyCheckBuy.Name = "btnBuyCheckBuy";
            this.btnBuyCheckBuy.Size = new System.Drawing.Size(47, 23);
            this.btnBuyCheckBuy.TabIndex = 2;
            this.btnBuyCheckBuy.Text = "选买";
            this.btnBuyCheckBuy.UseVisualStyleBackColor = false;
            this.btnBuyCheckBuy.Click += new System.EventHandler(this.btnBuyCheckBuy_Click);
            this.btnBuyCheckBuy.MouseLeave += new System.EventHandler(this.btnBuyCheckBuy_MouseLeave);
            this.btnBuyCheckBuy.MouseHover += new System.EventHandler(this.btnBuyCheckBuy_MouseHover);
            // 
            // btnBuyCheckSell
            // 
            this.btnBuyCheckSell.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyCheckSell.CustomTheme = false;
            this.btnBuyCheckSell.FlatAppearance.BorderSize = 0;
            this.btnBuyCheckSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyCheckSell.Location = new System.Drawing.Point(109, 3);
            this.btnBuyCheckSell.Name = "btnBuyCheckSell";
            this.btnBuyCheckSell.Size = new System.Drawing.Size(47, 23);
            this.btnBuyCheckSell.TabIndex = 3;
            this.btnBuyCheckSell.Text = "选卖";
            this.btnBuyCheckSell.UseVisualStyleBackColor = false;
            this.btnBuyCheckSell.Click += new System.EventHandler(this.btnBuyCheckSell_Click);
            this.btnBuyCheckSell.MouseLeave += new System.EventHandler(this.btnBuyCheckSell_MouseLeave);
            this.btnBuyCheckSell.MouseHover += new System.EventHandler(this.btnBuyCheckSell_MouseHover);
            // 
            // btnBuyAllClear
            // 
            this.btnBuyAllClear.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyAllClear.CustomTheme = false;
            this.btnBuyAllClear.FlatAppearance.BorderSize = 0;
            this.btnBuyAllClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyAllClear.Location = new System.Drawing.Point(162, 3);
            this.btnBuyAllClear.Name = "btnBuyAllClear";
            this.btnBuyAllClear.Size = new System.Drawing.Size(47, 23);
            this.btnBuyAllClear.TabIndex = 1;
            this.btnBuyAllClear.Text = "清空";
            this.btnBuyAllClear.UseVisualStyleBackColor = false;
            this.btnBuyAllClear.Click += new System.EventHandler(this.btnBuyAllClear_Click);
            this.btnBuyAllClear.MouseLeave += new System.EventHandler(this.btnBuyAllClear_MouseLeave);
            this.btnBuyAllClear.MouseHover += new System.EventHandler(this.btnBuyAllClear_MouseHover);
            // 
            // hsPanelFenBiYuMaiBuy
            // 
            this.hsPanelFenBiYuMaiBuy.BackColor = System.Drawing.Color.White;
            this.hsPanelFenBiYuMaiBuy.CustomTheme = false;
            this.hsPanelFenBiYuMaiBuy.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanelFenBiYuMaiBuy.Location = new System.Drawing.Point(462, 0);
            this.hsPanelFenBiYuMaiBuy.Name = "hsPanelFenBiYuMaiBuy";
            this.hsPanelFenBiYuMaiBuy.Size = new System.Drawing.Size(220, 227);
            this.hsPanelFenBiYuMaiBuy.TabIndex = 5;
            // 
            // hsPanel65
            // 
            this.hsPanel65.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel65.Location = new System.Drawing.Point(231, 0);
            this.hsPanel65.Name = "hsPanel65";
            this.hsPanel65.Size = new System.Drawing.Size(231, 227);
            this.hsPanel65.TabIndex = 1;
            // 
            // hsPanel67
            // 
            this.hsPanel67.Controls.Add(this.ucBuy1);
            this.hsPanel67.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel67.Location = new System.Drawing.Point(0, 0);
            this.hsPanel67.Name = "hsPanel67";
            this.hsPanel67.Size = new System.Drawing.Size(231, 227);
            this.hsPanel67.TabIndex = 0;
            // 
            // ucBuy1
            // 
            this.ucBuy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBuy1.Location = new System.Drawing.Point(0, 0);
            this.ucBuy1.Name = "ucBuy1";
            this.ucBuy1.Size = new System.Drawing.Size(231, 227);
            this.ucBuy1.StockCodeBuy = "";
            this.ucBuy1.StockCodePurchase = "";
            this.ucBuy1.TabIndex = 0;
            // 
            // UCPreBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelMaiDanBuy);
            this.Name = "UCPreBuy";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelMaiDanBuy.ResumeLayout(false);
            this.hsPanel64.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanBuyView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.hsPanel66.ResumeLayout(false);
            this.hsFlowLayoutPanel13.ResumeLayout(false);
            this.hsFlowLayoutPanel18.ResumeLayout(false);
            this.hsPanel67.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelMaiDanBuy;
        private Alnonex.Framework.HSControls.hsPanel hsPanel64;
        private DevExpress.XtraGrid.GridControl dgvMaiDanBuy;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvMaiDanBuyView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private Alnonex.Framework.HSControls.hsPanel hsPanel66;
        private Alnonex.Framework.HSControls.hsButton btnExcelImport;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel13;
        private Alnonex.Framework.HSControls.hsButton btnMaiDanRemoveBuy;
        private Alnonex.Framework.HSControls.hsButton btnMaiDanHuiXieBuy;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel18;
        private Alnonex.Framework.HSControls.hsButton btnBuyAllCheck;
        private Alnonex.Framework.HSControls.hsButton btnBuyCheckBuy;
        private Alnonex.Framework.HSControls.hsButton btnBuyCheckSell;
        private Alnonex.Framework.HSControls.hsButton btnBuyAllClear;
        private Alnonex.Framework.HSControls.hsPanel hsPanelFenBiYuMaiBuy;
        private Alnonex.Framework.HSControls.hsPanel hsPanel65;
        private Alnonex.Framework.HSControls.hsPanel hsPanel67;
        private UCBuy ucBuy1;
    }
}
