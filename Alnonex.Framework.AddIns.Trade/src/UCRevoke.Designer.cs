#pragma warning disable 1591

namespace Alnonex.Framework.AddIns
{
    partial class UCRevoke
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Alnonex.Framework.HSControls.hsPanel hsPanelCancle;
        private Alnonex.Framework.HSControls.hsPanel hsPanel14Second;
        private DevExpress.XtraGrid.GridControl dgvRevokeDeal;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvRevokeDealView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private Alnonex.Framework.HSControls.hsPanel hsPanel75;
        private Alnonex.Framework.HSControls.hsButton btnCancleAllCheck;
        private Alnonex.Framework.HSControls.hsButton btnCancleOppositeCheck;
        private Alnonex.Framework.HSControls.hsButton btnCancleAllClear;
        private Alnonex.Framework.HSControls.hsButton btnCancleSingle;
        private Alnonex.Framework.HSControls.hsButton btnCancleAllBuy;
        private Alnonex.Framework.HSControls.hsButton btnCancleAllSell;
        private Alnonex.Framework.HSControls.hsButton btnCancleAll;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelCancle = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel14Second = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvRevokeDeal = new DevExpress.XtraGrid.GridControl();
            this.dgvRevokeDealView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.hsPanel75 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnCancleAllCheck = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancleOppositeCheck = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancleAllClear = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancleSingle = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancleAllBuy = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancleAllSell = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancleAll = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelCancle.SuspendLayout();
            this.hsPanel14Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDeal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDealView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            this.hsPanel75.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelCancle
            // 
            this.hsPanelCancle.Controls.Add(this.hsPanel14Second);
            this.hsPanelCancle.Controls.Add(this.hsPanel75);
            this.hsPanelCancle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelCancle.Location = new System.Drawing.Point(0, 0);
            this.hsPanelCancle.Name = "hsPanelCancle";
            this.hsPanelCancle.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelCancle.TabIndex = 2;
            // 
            // hsPanel14Second
            // 
            this.hsPanel14Second.BackColor = System.Drawing.Color.White;
            this.hsPanel14Second.Controls.Add(this.dgvRevokeDeal);
            this.hsPanel14Second.CustomTheme = false;
            this.hsPanel14Second.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel14Second.Location = new System.Drawing.Point(0, 31);
            this.hsPanel14Second.Name = "hsPanel14Second";
            this.hsPanel14Second.Size = new System.Drawing.Size(1325, 196);
            this.hsPanel14Second.TabIndex = 1;
            // 
            // dgvRevokeDeal
            // 
            this.dgvRevokeDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRevokeDeal.Location = new System.Drawing.Point(0, 0);
            this.dgvRevokeDeal.MainView = this.dgvRevokeDealView;
            this.dgvRevokeDeal.Name = "dgvRevokeDeal";
            this.dgvRevokeDeal.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit4});
            this.dgvRevokeDeal.Size = new System.Drawing.Size(1325, 196);
            this.dgvRevokeDeal.TabIndex = 6;
            this.dgvRevokeDeal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvRevokeDealView});
            // 
            // dgvRevokeDealView
            // 
            this.dgvRevokeDealView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))),((int)(((byte)(249)))),((int)(((byte)(249)))));
            this.dgvRevokeDealView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvRevokeDealView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))),((int)(((byte)(207)))),((int)(((byte)(232)))));
            this.dgvRevokeDealView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvRevokeDealView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))),((int)(((byte)(225)))),((int)(((byte)(225)))));
            this.dgvRevokeDealView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvRevokeDealView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))),((int)(((byte)(207)))),((int)(((byte)(232)))));
            this.dgvRevokeDealView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvRevokeDealView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvRevokeDealView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvRevokeDealView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))),((int)(((byte)(207)))),((int)(((byte)(232)))));
            this.dgvRevokeDealView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvRevokeDealView.ColumnPanelRowHeight = 26;
            this.dgvRevokeDealView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvRevokeDealView.GridControl = this.dgvRevokeDeal;
            this.dgvRevokeDealView.GroupRowHeight = 23;
            this.dgvRevokeDealView.Name = "dgvRevokeDealView";
            this.dgvRevokeDealView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvRevokeDealView.OptionsMenu.EnableColumnMenu = false;
            this.dgvRevokeDealView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvRevokeDealView.OptionsView.ColumnAutoWidth = false;
            this.dgvRevokeDealView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvRevokeDealView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvRevokeDealView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvRevokeDealView.OptionsView.ShowGroupPanel = false;
            this.dgvRevokeDealView.OptionsView.ShowIndicator = false;
            this.dgvRevokeDealView.RowHeight = 23;
            this.dgvRevokeDealView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvRevokeDealView_CustomColumnDisplayText);
            this.dgvRevokeDealView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRevokeDealView_MouseDown);
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Caption = "Check";
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // hsPanel75
            // 
            this.hsPanel75.BackColor = System.Drawing.Color.White;
            this.hsPanel75.Controls.Add(this.btnCancleAllCheck);
            this.hsPanel75.Controls.Add(this.btnCancleOppositeCheck);
            this.hsPanel75.Controls.Add(this.btnCancleAllClear);
            this.hsPanel75.Controls.Add(this.btnCancleSingle);
            this.hsPanel75.Controls.Add(this.btnCancleAllBuy);
            this.hsPanel75.Controls.Add(this.btnCancleAllSell);
            this.hsPanel75.Controls.Add(this.btnCancleAll);
            this.hsPanel75.CustomTheme = false;
            this.hsPanel75.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel75.Location = new System.Drawing.Point(0, 0);
            this.hsPanel75.Name = "hsPanel75";
            this.hsPanel75.Size = new System.Drawing.Size(1325, 31);
            this.hsPanel75.TabIndex = 7;
            // 
            // btnCancleAllCheck
            // 
            this.btnCancleAllCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleAllCheck.CustomTheme = false;
            this.btnCancleAllCheck.FlatAppearance.BorderSize = 0;
            this.btnCancleAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleAllCheck.Location = new System.Drawing.Point(8, 4);
            this.btnCancleAllCheck.Name = "btnCancleAllCheck";
            this.btnCancleAllCheck.Size = new System.Drawing.Size(47, 23);
            this.btnCancleAllCheck.TabIndex = 8;
            this.btnCancleAllCheck.Text = "全选";
            this.btnCancleAllCheck.UseVisualStyleBackColor = false;
            this.btnCancleAllCheck.Click += new System.EventHandler(this.btnCancleAllCheck_Click);
            this.btnCancleAllCheck.MouseLeave += new System.EventHandler(this.btnCancleAllCheck_MouseLeave);
            this.btnCancleAllCheck.MouseHover += new System.EventHandler(this.btnCancleAllCheck_MouseHover);
            // 
            // btnCancleOppositeCheck
            // 
            this.btnCancleOppositeCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleOppositeCheck.CustomTheme = false;
            this.btnCancleOppositeCheck.FlatAppearance.BorderSize = 0;
            this.btnCancleOppositeCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleOppositeCheck.Location = new System.Drawing.Point(61, 4);
            this.btnCancleOppositeCheck.Name = "btnCancleOppositeCheck";
            this.btnCancleOppositeCheck.Size = new System.Drawing.Size(47, 23);
            this.btnCancleOppositeCheck.TabIndex = 9;
            this.btnCancleOppositeCheck.Text = "反选";
            this.btnCancleOppositeCheck.UseVisualStyleBackColor = false;
            this.btnCancleOppositeCheck.Click += new System.EventHandler(this.btnCancleOppositeCheck_Click);
            this.btnCancleOppositeCheck.MouseLeave += new System.EventHandler(this.btnCancleAllCheck_MouseLeave);
            this.btnCancleOppositeCheck.MouseHover += new System.EventHandler(this.btnCancleAllCheck_MouseHover);
            // 
            // btnCancleAllClear
            // 
            this.btnCancleAllClear.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleAllClear.CustomTheme = false;
            this.btnCancleAllClear.FlatAppearance.BorderSize = 0;
            this.btnCancleAllClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleAllClear.Location = new System.Drawing.Point(114, 4);
            this.btnCancleAllClear.Name = "btnCancleAllClear";
            this.btnCancleAllClear.Size = new System.Drawing.Size(47, 23);
            this.btnCancleAllClear.TabIndex = 10;
            this.btnCancleAllClear.Text = "清空";
            this.btnCancleAllClear.UseVisualStyleBackColor = false;
            this.btnCancleAllClear.Click += new System.EventHandler(this.btnCancleAllClear_Click);
            this.btnCancleAllClear.MouseLeave += new System.EventHandler(this.btnCancleAllCheck_MouseLeave);
            this.btnCancleAllClear.MouseHover += new System.EventHandler(this.btnCancleAllCheck_MouseHover);
            // 
            // btnCancleSingle
            // 
            this.btnCancleSingle.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleSingle.CustomTheme = false;
            this.btnCancleSingle.FlatAppearance.BorderSize = 0;
            this.btnCancleSingle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleSingle.Location = new System.Drawing.Point(344, 4);
            this.btnCancleSingle.Name = "btnCancleSingle";
            this.btnCancleSingle.Size = new System.Drawing.Size(47, 23);
            this.btnCancleSingle.TabIndex = 7;
            this.btnCancleSingle.Text = "撤单";
            this.btnCancleSingle.UseVisualStyleBackColor = false;
            this.btnCancleSingle.Click += new System.EventHandler(this.btnCancleSingle_Click);
            this.btnCancleSingle.MouseLeave += new System.EventHandler(this.btnCancleSingle_MouseLeave);
            this.btnCancleSingle.MouseHover += new System.EventHandler(this.btnCancleSingle_MouseHover);
            // 
            // btnCancleAllBuy
            // 
            this.btnCancleAllBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleAllBuy.CustomTheme = false;
            this.btnCancleAllBuy.FlatAppearance.BorderSize = 0;
            this.btnCancleAllBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleAllBuy.Location = new System.Drawing.Point(186, 4);
            this.btnCancleAllBuy.Name = "btnCancleAllBuy";
            this.btnCancleAllBuy.Size = new System.Drawing.Size(47, 23);
            this.btnCancleAllBuy.TabIndex = 4;
            this.btnCancleAllBuy.Text = "撤买";
            this.btnCancleAllBuy.UseVisualStyleBackColor = false;
            this.btnCancleAllBuy.Click += new System.EventHandler(this.btnCancleAllBuy_Click);
            this.btnCancleAllBuy.MouseLeave += new System.EventHandler(this.btnCancleAllBuy_MouseLeave);
            this.btnCancleAllBuy.MouseHover += new System.EventHandler(this.btnCancleAllBuy_MouseHover);
            // 
            // btnCancleAllSell
            // 
            this.btnCancleAllSell.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleAllSell.CustomTheme = false;
            this.btnCancleAllSell.FlatAppearance.BorderSize = 0;
            this.btnCancleAllSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleAllSell.Location = new System.Drawing.Point(239, 4);
            this.btnCancleAllSell.Name = "btnCancleAllSell";
            this.btnCancleAllSell.Size = new System.Drawing.Size(47, 23);
            this.btnCancleAllSell.TabIndex = 5;
            this.btnCancleAllSell.Text = "撤卖";
            this.btnCancleAllSell.UseVisualStyleBackColor = false;
            this.btnCancleAllSell.Click += new System.EventHandler(this.btnCancleAllSell_Click);
            this.btnCancleAllSell.MouseLeave += new System.EventHandler(this.btnCancleAllSell_MouseLeave);
            this.btnCancleAllSell.MouseHover += new System.EventHandler(this.btnCancleAllSell_MouseHover);
            // 
            // btnCancleAll
            // 
            this.btnCancleAll.BackColor = System.Drawing.Color.Transparent;
            this.btnCancleAll.CustomTheme = false;
            this.btnCancleAll.FlatAppearance.BorderSize = 0;
            this.btnCancleAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancleAll.Location = new System.Drawing.Point(292, 4);
            this.btnCancleAll.Name = "btnCancleAll";
            this.btnCancleAll.Size = new System.Drawing.Size(47, 23);
            this.btnCancleAll.TabIndex = 6;
            this.btnCancleAll.Text = "全撤";
            this.btnCancleAll.UseVisualStyleBackColor = false;
            this.btnCancleAll.Click += new System.EventHandler(this.btnCancleAll_Click);
            this.btnCancleAll.MouseLeave += new System.EventHandler(this.btnCancleAll_MouseLeave);
            this.btnCancleAll.MouseHover += new System.EventHandler(this.btnCancleAll_MouseHover);
            // 
            // UCRevoke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelCancle);
            this.Name = "UCRevoke";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelCancle.ResumeLayout(false);
            this.hsPanel14Second.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDeal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRevokeDealView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            this.hsPanel75.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
#pragma warning restore 1591
