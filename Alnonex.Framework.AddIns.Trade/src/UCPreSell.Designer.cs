namespace Alnonex.Framework.AddIns
{
    partial class UCPreSell
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.hsPanelMaiDanSell = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel69 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvMaiDanSell = new DevExpress.XtraGrid.GridControl();
            this.dgvMaiDanSellView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.hsPanel63 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnImportSell = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel17 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnMaiDanRemoveSell = new Alnonex.Framework.HSControls.hsButton();
            this.btnMaiDanHuiXieSell = new Alnonex.Framework.HSControls.hsButton();
            this.hsFlowLayoutPanel19 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.btnSellAllCheck = new Alnonex.Framework.HSControls.hsButton();
            this.btnSellCheckBuy = new Alnonex.Framework.HSControls.hsButton();
            this.btnSellCheckSell = new Alnonex.Framework.HSControls.hsButton();
            this.btnSellAllClear = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelFenBiYuMaiSell = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel70 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel71 = new Alnonex.Framework.HSControls.hsPanel();
            this.ucSell1 = new UCSell();
            this.hsPanelMaiDanSell.SuspendLayout();
            this.hsPanel69.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanSellView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            this.hsPanel63.SuspendLayout();
            this.hsFlowLayoutPanel17.SuspendLayout();
            this.hsFlowLayoutPanel19.SuspendLayout();
            this.hsPanel71.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelMaiDanSell
            // 
            this.hsPanelMaiDanSell.Controls.Add(this.hsPanel69);
            this.hsPanelMaiDanSell.Controls.Add(this.hsPanelFenBiYuMaiSell);
            this.hsPanelMaiDanSell.Controls.Add(this.hsPanel70);
            this.hsPanelMaiDanSell.Controls.Add(this.hsPanel71);
            this.hsPanelMaiDanSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelMaiDanSell.Location = new System.Drawing.Point(0, 0);
            this.hsPanelMaiDanSell.Name = "hsPanelMaiDanSell";
            this.hsPanelMaiDanSell.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelMaiDanSell.TabIndex = 26;
            // 
            // hsPanel69
            // 
            this.hsPanel69.Controls.Add(this.dgvMaiDanSell);
            this.hsPanel69.Controls.Add(this.hsPanel63);
            this.hsPanel69.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel69.Location = new System.Drawing.Point(682, 0);
            this.hsPanel69.Name = "hsPanel69";
            this.hsPanel69.Size = new System.Drawing.Size(643, 227);
            this.hsPanel69.TabIndex = 2;
            // 
            // dgvMaiDanSell
            // 
            this.dgvMaiDanSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaiDanSell.Location = new System.Drawing.Point(0, 31);
            this.dgvMaiDanSell.MainView = this.dgvMaiDanSellView;
            this.dgvMaiDanSell.Name = "dgvMaiDanSell";
            this.dgvMaiDanSell.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit4,
            this.repositoryItemButtonEdit5,
            this.repositoryItemCheckEdit3});
            this.dgvMaiDanSell.Size = new System.Drawing.Size(643, 196);
            this.dgvMaiDanSell.TabIndex = 4;
            this.dgvMaiDanSell.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvMaiDanSellView});
            // 
            // dgvMaiDanSellView
            // 
            this.dgvMaiDanSellView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.dgvMaiDanSellView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvMaiDanSellView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvMaiDanSellView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvMaiDanSellView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.dgvMaiDanSellView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvMaiDanSellView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvMaiDanSellView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvMaiDanSellView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvMaiDanSellView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvMaiDanSellView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(153, 207, 232);
            this.dgvMaiDanSellView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvMaiDanSellView.ColumnPanelRowHeight = 26;
            this.dgvMaiDanSellView.GridControl = this.dgvMaiDanSell;
            this.dgvMaiDanSellView.GroupRowHeight = 23;
            this.dgvMaiDanSellView.Name = "dgvMaiDanSellView";
            this.dgvMaiDanSellView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvMaiDanSellView.OptionsMenu.EnableColumnMenu = false;
            this.dgvMaiDanSellView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvMaiDanSellView.OptionsView.ColumnAutoWidth = false;
            this.dgvMaiDanSellView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvMaiDanSellView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvMaiDanSellView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvMaiDanSellView.OptionsView.ShowGroupPanel = false;
            this.dgvMaiDanSellView.OptionsView.ShowIndicator = false;
            this.dgvMaiDanSellView.RowHeight = 23;
            this.dgvMaiDanSellView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dgvMaiDanSellView_CustomDrawCell);
            this.dgvMaiDanSellView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvMaiDanSellView_CustomColumnDisplayText);
            this.dgvMaiDanSellView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMaiDanSellView_MouseDown);
            // 
            // repositoryItemButtonEdit4
            // 
            this.repositoryItemButtonEdit4.AutoHeight = false;
            this.repositoryItemButtonEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "下单", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit4.HideSelection = false;
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemButtonEdit4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit4_ButtonClick);
            // 
            // repositoryItemButtonEdit5
            // 
            this.repositoryItemButtonEdit5.AutoHeight = false;
            this.repositoryItemButtonEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "删除", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repositoryItemButtonEdit5.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit5.HideSelection = false;
            this.repositoryItemButtonEdit5.Name = "repositoryItemButtonEdit5";
            this.repositoryItemButtonEdit5.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit5_ButtonClick);
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Caption = "Check";
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // hsPanel63
            // 
            this.hsPanel63.BackColor = System.Drawing.Color.White;
            this.hsPanel63.Controls.Add(this.btnImportSell);
            this.hsPanel63.Controls.Add(this.hsFlowLayoutPanel17);
            this.hsPanel63.Controls.Add(this.hsFlowLayoutPanel19);
            this.hsPanel63.CustomTheme = false;
            this.hsPanel63.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel63.Location = new System.Drawing.Point(0, 0);
            this.hsPanel63.Name = "hsPanel63";
            this.hsPanel63.Size = new System.Drawing.Size(643, 31);
            this.hsPanel63.TabIndex = 1;
            // 
            // btnImportSell
            // 
            this.btnImportSell.BackColor = System.Drawing.Color.Transparent;
            this.btnImportSell.CustomTheme = false;
            this.btnImportSell.FlatAppearance.BorderSize = 0;
            this.btnImportSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportSell.Location = new System.Drawing.Point(449, 3);
            this.btnImportSell.Name = "btnImportSell";
            this.btnImportSell.Size = new System.Drawing.Size(70, 23);
            this.btnImportSell.TabIndex = 6;
            this.btnImportSell.Text = "数据导入";
            this.btnImportSell.UseVisualStyleBackColor = false;
            this.btnImportSell.Click += new System.EventHandler(this.btnImportSell_Click);
            this.btnImportSell.MouseLeave += new System.EventHandler(this.btnImportSell_MouseLeave);
            this.btnImportSell.MouseHover += new System.EventHandler(this.btnImportSell_MouseHover);
            // 
            // hsFlowLayoutPanel17
            // 
            this.hsFlowLayoutPanel17.Controls.Add(this.btnMaiDanRemoveSell);
            this.hsFlowLayoutPanel17.Controls.Add(this.btnMaiDanHuiXieSell);
            this.hsFlowLayoutPanel17.CustomTheme = false;
            this.hsFlowLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsFlowLayoutPanel17.Location = new System.Drawing.Point(239, 0);
            this.hsFlowLayoutPanel17.Name = "hsFlowLayoutPanel17";
            this.hsFlowLayoutPanel17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsFlowLayoutPanel17.Size = new System.Drawing.Size(182, 31);
            this.hsFlowLayoutPanel17.TabIndex = 4;
            // 
            // btnMaiDanRemoveSell
            // 
            this.btnMaiDanRemoveSell.BackColor = System.Drawing.Color.Transparent;
            this.btnMaiDanRemoveSell.CustomTheme = false;
            this.btnMaiDanRemoveSell.FlatAppearance.BorderSize = 0;
            this.btnMaiDanRemoveSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaiDanRemoveSell.Location = new System.Drawing.Point(109, 3);
            this.btnMaiDanRemoveSell.Name = "btnMaiDanRemoveSell";
            this.btnMaiDanRemoveSell.Size = new System.Drawing.Size(70, 23);
            this.btnMaiDanRemoveSell.TabIndex = 3;
            this.btnMaiDanRemoveSell.Text = "删除";
            this.btnMaiDanRemoveSell.UseVisualStyleBackColor = false;
            this.btnMaiDanRemoveSell.Click += new System.EventHandler(this.btnMaiDanRemoveSell_Click);
            this.btnMaiDanRemoveSell.MouseLeave += new System.EventHandler(this.btnMaiDanRemoveSell_MouseLeave);
            this.btnMaiDanRemoveSell.MouseHover += new System.EventHandler(this.btnMaiDanRemoveSell_MouseHover);
            // 
            // btnMaiDanHuiXieSell
            // 
            this.btnMaiDanHuiXieSell.BackColor = System.Drawing.Color.Transparent;
            this.btnMaiDanHuiXieSell.CustomTheme = false;
            this.btnMaiDanHuiXieSell.FlatAppearance.BorderSize = 0;
            this.btnMaiDanHuiXieSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaiDanHuiXieSell.Location = new System.Drawing.Point(23, 3);
            this.btnMaiDanHuiXieSell.Name = "btnMaiDanHuiXieSell";
            this.btnMaiDanHuiXieSell.Size = new System.Drawing.Size(80, 23);
            this.btnMaiDanHuiXieSell.TabIndex = 2;
            this.btnMaiDanHuiXieSell.Text = "确认下单";
            this.btnMaiDanHuiXieSell.UseVisualStyleBackColor = false;
            this.btnMaiDanHuiXieSell.Click += new System.EventHandler(this.btnMaiDanHuiXieSell_Click);
            this.btnMaiDanHuiXieSell.MouseLeave += new System.EventHandler(this.btnMaiDanHuiXieSell_MouseLeave);
            this.btnMaiDanHuiXieSell.MouseHover += new System.EventHandler(this.btnMaiDanHuiXieSell_MouseHover);
            // 
            // hsFlowLayoutPanel19
            // 
            this.hsFlowLayoutPanel19.Controls.Add(this.btnSellAllCheck);
            this.hsFlowLayoutPanel19.Controls.Add(this.btnSellCheckBuy);
            this.hsFlowLayoutPanel19.Controls.Add(this.btnSellCheckSell);
            this.hsFlowLayoutPanel19.Controls.Add(this.btnSellAllClear);
            this.hsFlowLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsFlowLayoutPanel19.Location = new System.Drawing.Point(0, 0);
            this.hsFlowLayoutPanel19.Name = "hsFlowLayoutPanel19";
            this.hsFlowLayoutPanel19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsFlowLayoutPanel19.Size = new System.Drawing.Size(239, 31);
            this.hsFlowLayoutPanel19.TabIndex = 5;
            // 
            // btnSellAllCheck
            // 
            this.btnSellAllCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnSellAllCheck.CustomTheme = false;
            this.btnSellAllCheck.FlatAppearance.BorderSize = 0;
            this.btnSellAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellAllCheck.Location = new System.Drawing.Point(3, 3);
            this.btnSellAllCheck.Name = "btnSellAllCheck";
            this.btnSellAllCheck.Size = new System.Drawing.Size(47, 23);
            this.btnSellAllCheck.TabIndex = 0;
            this.btnSellAllCheck.Text = "全选";
            this.btnSellAllCheck.UseVisualStyleBackColor = false;
            this.btnSellAllCheck.Click += new System.EventHandler(this.btnSellAllCheck_Click);
            this.btnSellAllCheck.MouseLeave += new System.EventHandler(this.btnSellAllCheck_MouseLeave);
            this.btnSellAllCheck.MouseHover += new System.EventHandler(this.btnSellAllCheck_MouseHover);
            // 
            // btnSellCheckBuy
            // 
            this.btnSellCheckBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnSellCheckBuy.CustomTheme = false;
            this.btnSellCheckBuy.FlatAppearance.BorderSize = 0;
            this.btnSellCheckBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellCheckBuy.Location = new System.Drawing.Point(56, 3);
            this.btnSellCheckBuy.Name = "btnSellCheckBuy";
            this.btnSellCheckBuy.Size = new System.Drawing.Size(47, 23);
            this.btnSellCheckBuy.TabIndex = 2;
            this.btnSellCheckBuy.Text = "选买";
            this.btnSellCheckBuy.UseVisualStyleBackColor = false;
            this.btnSellCheckBuy.Click += new System.EventHandler(this.btnSellCheckBuy_Click);
            this.btnSellCheckBuy.MouseLeave += new System.EventHandler(this.btnSellCheckBuy_MouseLeave);
            this.btnSellCheckBuy.MouseHover += new System.EventHandler(this.btnSellCheckBuy_MouseHover);
            // 
            // btnSellCheckSell
            // 
            this.btnSellCheckSell.BackColor = System.Drawing.Color.Transparent;
            this.btnSellCheckSell.CustomTheme = false;
            this.btnSellCheckSell.FlatAppearance.BorderSize = 0;
            this.btnSellCheckSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellCheckSell.Location = new System.Drawing.Point(109, 3);
            this.btnSellCheckSell.Name = "btnSellCheckSell";
            this.btnSellCheckSell.Size = new System.Drawing.Size(47, 23);
            this.btnSellCheckSell.TabIndex = 3;
            this.btnSellCheckSell.Text = "选卖";
            this.btnSellCheckSell.UseVisualStyleBackColor = false;
            this.btnSellCheckSell.Click += new System.EventHandler(this.btnSellCheckSell_Click);
            this.btnSellCheckSell.MouseLeave += new System.EventHandler(this.btnSellCheckSell_MouseLeave);
            this.btnSellCheckSell.MouseHover += new System.EventHandler(this.btnSellCheckSell_MouseHover);
            // 
            // btnSellAllClear
            // 
            this.btnSellAllClear.BackColor = System.Drawing.Color.Transparent;
            this.btnSellAllClear.CustomTheme = false;
            this.btnSellAllClear.FlatAppearance.BorderSize = 0;
            this.btnSellAllClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSellAllClear.Location = new System.Drawing.Point(162, 3);
            this.btnSellAllClear.Name = "btnSellAllClear";
            this.btnSellAllClear.Size = new System.Drawing.Size(47, 23);
            this.btnSellAllClear.TabIndex = 1;
            this.btnSellAllClear.Text = "清空";
            this.btnSellAllClear.UseVisualStyleBackColor = false;
            this.btnSellAllClear.Click += new System.EventHandler(this.btnSellAllClear_Click);
            this.btnSellAllClear.MouseLeave += new System.EventHandler(this.btnSellAllClear_MouseLeave);
            this.btnSellAllClear.MouseHover += new System.EventHandler(this.btnSellAllClear_MouseHover);
            // 
            // hsPanelFenBiYuMaiSell
            // 
            this.hsPanelFenBiYuMaiSell.BackColor = System.Drawing.Color.White;
            this.hsPanelFenBiYuMaiSell.CustomTheme = false;
            this.hsPanelFenBiYuMaiSell.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanelFenBiYuMaiSell.Location = new System.Drawing.Point(462, 0);
            this.hsPanelFenBiYuMaiSell.Name = "hsPanelFenBiYuMaiSell";
            this.hsPanelFenBiYuMaiSell.Size = new System.Drawing.Size(220, 227);
            this.hsPanelFenBiYuMaiSell.TabIndex = 6;
            // 
            // hsPanel70
            // 
            this.hsPanel70.BackColor = System.Drawing.Color.White;
            this.hsPanel70.CustomTheme = false;
            this.hsPanel70.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel70.Location = new System.Drawing.Point(231, 0);
            this.hsPanel70.Name = "hsPanel70";
            this.hsPanel70.Size = new System.Drawing.Size(231, 227);
            this.hsPanel70.TabIndex = 1;
            // 
            // hsPanel71
            // 
            this.hsPanel71.BackColor = System.Drawing.Color.White;
            this.hsPanel71.Controls.Add(this.ucSell1);
            this.hsPanel71.CustomTheme = false;
            this.hsPanel71.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel71.Location = new System.Drawing.Point(0, 0);
            this.hsPanel71.Name = "hsPanel71";
            this.hsPanel71.Size = new System.Drawing.Size(231, 227);
            this.hsPanel71.TabIndex = 0;
            // 
            // ucSell1
            // 
            this.ucSell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSell1.Location = new System.Drawing.Point(0, 0);
            this.ucSell1.Name = "ucSell1";
            this.ucSell1.Size = new System.Drawing.Size(231, 227);
            this.ucSell1.TabIndex = 0;
            // 
            // UCPreSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelMaiDanSell);
            this.Name = "UCPreSell";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelMaiDanSell.ResumeLayout(false);
            this.hsPanel69.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaiDanSellView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            this.hsPanel63.ResumeLayout(false);
            this.hsFlowLayoutPanel17.ResumeLayout(false);
            this.hsFlowLayoutPanel19.ResumeLayout(false);
            this.hsPanel71.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelMaiDanSell;
        private Alnonex.Framework.HSControls.hsPanel hsPanel69;
        private DevExpress.XtraGrid.GridControl dgvMaiDanSell;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvMaiDanSellView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private Alnonex.Framework.HSControls.hsPanel hsPanel63;
        private Alnonex.Framework.HSControls.hsButton btnImportSell;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel17;
        private Alnonex.Framework.HSControls.hsButton btnMaiDanRemoveSell;
        private Alnonex.Framework.HSControls.hsButton btnMaiDanHuiXieSell;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel19;
        private Alnonex.Framework.HSControls.hsButton btnSellAllCheck;
        private Alnonex.Framework.HSControls.hsButton btnSellCheckBuy;
        private Alnonex.Framework.HSControls.hsButton btnSellCheckSell;
        private Alnonex.Framework.HSControls.hsButton btnSellAllClear;
        private Alnonex.Framework.HSControls.hsPanel hsPanelFenBiYuMaiSell;
        private Alnonex.Framework.HSControls.hsPanel hsPanel70;
        private Alnonex.Framework.HSControls.hsPanel hsPanel71;
        private UCSell ucSell1;
    }
}
