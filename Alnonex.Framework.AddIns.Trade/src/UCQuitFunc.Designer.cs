namespace Alnonex.Framework.AddIns
{
    partial class UCQuitFunc
    {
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanelQuitInfo = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel48 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvQuitInfo = new DevExpress.XtraGrid.GridControl();
            this.dgvQuitInfoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEditQuit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.hsPanel43 = new Alnonex.Framework.HSControls.hsPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnQuitInfoQuery = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelQuitInfo.SuspendLayout();
            this.hsPanel48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitInfoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditQuit)).BeginInit();
            this.hsPanel43.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelQuitInfo
            // 
            this.hsPanelQuitInfo.Controls.Add(this.hsPanel48);
            this.hsPanelQuitInfo.Controls.Add(this.hsPanel43);
            this.hsPanelQuitInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelQuitInfo.Location = new System.Drawing.Point(0, 0);
            this.hsPanelQuitInfo.Name = "hsPanelQuitInfo";
            this.hsPanelQuitInfo.Size = new System.Drawing.Size(713, 150);
            this.hsPanelQuitInfo.TabIndex = 22;
            // 
            // hsPanel48
            // 
            this.hsPanel48.Controls.Add(this.dgvQuitInfo);
            this.hsPanel48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel48.Location = new System.Drawing.Point(0, 42);
            this.hsPanel48.Name = "hsPanel48";
            this.hsPanel48.Size = new System.Drawing.Size(713, 108);
            this.hsPanel48.TabIndex = 2;
            // 
            // dgvQuitInfo
            // 
            this.dgvQuitInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuitInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvQuitInfo.MainView = this.dgvQuitInfoView;
            this.dgvQuitInfo.Name = "dgvQuitInfo";
            this.dgvQuitInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditQuit});
            this.dgvQuitInfo.Size = new System.Drawing.Size(713, 108);
            this.dgvQuitInfo.TabIndex = 11;
            this.dgvQuitInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvQuitInfoView});
            // 
            // dgvQuitInfoView
            // 
            this.dgvQuitInfoView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvQuitInfoView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvQuitInfoView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvQuitInfoView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvQuitInfoView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvQuitInfoView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvQuitInfoView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvQuitInfoView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvQuitInfoView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvQuitInfoView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvQuitInfoView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvQuitInfoView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvQuitInfoView.ColumnPanelRowHeight = 26;
            this.dgvQuitInfoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvQuitInfoView.GridControl = this.dgvQuitInfo;
            this.dgvQuitInfoView.GroupRowHeight = 23;
            this.dgvQuitInfoView.Name = "dgvQuitInfoView";
            this.dgvQuitInfoView.OptionsBehavior.Editable = false;
            this.dgvQuitInfoView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvQuitInfoView.OptionsMenu.EnableColumnMenu = false;
            this.dgvQuitInfoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvQuitInfoView.OptionsView.ColumnAutoWidth = false;
            this.dgvQuitInfoView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvQuitInfoView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvQuitInfoView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvQuitInfoView.OptionsView.ShowGroupPanel = false;
            this.dgvQuitInfoView.OptionsView.ShowIndicator = false;
            this.dgvQuitInfoView.RowHeight = 23;
            this.dgvQuitInfoView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvQuitInfoView_CustomColumnDisplayText);
            this.dgvQuitInfoView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvQuitInfoView_MouseDown);
            // 
            // repositoryItemButtonEditQuit
            // 
            this.repositoryItemButtonEditQuit.AutoHeight = false;
            this.repositoryItemButtonEditQuit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEditQuit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "退市", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEditQuit.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEditQuit.HideSelection = false;
            this.repositoryItemButtonEditQuit.Name = "repositoryItemButtonEditQuit";
            this.repositoryItemButtonEditQuit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // hsPanel43
            // 
            this.hsPanel43.Controls.Add(this.label1);
            this.hsPanel43.Controls.Add(this.comboBox1);
            this.hsPanel43.Controls.Add(this.btnQuitInfoQuery);
            this.hsPanel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel43.Location = new System.Drawing.Point(0, 0);
            this.hsPanel43.Name = "hsPanel43";
            this.hsPanel43.Size = new System.Drawing.Size(713, 42);
            this.hsPanel43.TabIndex = 5;
            this.hsPanel43.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "退出类型:";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "0|现金",
            "1|权益",
            "2|全部"});
            this.comboBox1.Location = new System.Drawing.Point(77, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 4;
            // 
            // btnQuitInfoQuery
            // 
            this.btnQuitInfoQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuitInfoQuery.CustomTheme = false;
            this.btnQuitInfoQuery.Location = new System.Drawing.Point(204, 10);
            this.btnQuitInfoQuery.Name = "btnQuitInfoQuery";
            this.btnQuitInfoQuery.Size = new System.Drawing.Size(57, 23);
            this.btnQuitInfoQuery.TabIndex = 3;
            this.btnQuitInfoQuery.Text = "查询";
            this.btnQuitInfoQuery.UseVisualStyleBackColor = false;
            this.btnQuitInfoQuery.Click += new System.EventHandler(this.btnQuitInfoQuery_Click);
            // 
            // UCQuitFunc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelQuitInfo);
            this.Name = "UCQuitFunc";
            this.Size = new System.Drawing.Size(713, 150);
            this.hsPanelQuitInfo.ResumeLayout(false);
            this.hsPanel48.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuitInfoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditQuit)).EndInit();
            this.hsPanel43.ResumeLayout(false);
            this.hsPanel43.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 变量初始化
        private System.ComponentModel.IContainer components = null;
        #endregion

        private HSControls.hsPanel hsPanelQuitInfo;
        private HSControls.hsPanel hsPanel48;
        private DevExpress.XtraGrid.GridControl dgvQuitInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvQuitInfoView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditQuit;
        private HSControls.hsPanel hsPanel43;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private HSControls.hsButton btnQuitInfoQuery;
    }
}
