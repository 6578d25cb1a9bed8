using System.ComponentModel;
namespace Alnonex.Framework.AddIns
{
    partial class UCTransfer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelTransfer = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel57 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPaymentHisToryQuery = new DevExpress.XtraGrid.GridControl();
            this.dgvPaymentHisToryQueryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel56 = new Alnonex.Framework.HSControls.hsPanel();
            this.cmbTransType = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.btnTransQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpTransEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpTransStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelURLBank = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel85 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel200 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel199 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel198 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel46 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelTransfer.SuspendLayout();
            this.hsPanel57.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQueryView)).BeginInit();
            this.hsPanel56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransType)).BeginInit();
            this.hsPanelURLBank.SuspendLayout();
            this.hsPanel85.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelTransfer
            // 
            this.hsPanelTransfer.Controls.Add(this.hsPanel57);
            this.hsPanelTransfer.Controls.Add(this.hsPanel56);
            this.hsPanelTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelTransfer.Location = new System.Drawing.Point(0, 0);
            this.hsPanelTransfer.Name = "hsPanelTransfer";
            this.hsPanelTransfer.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTransfer.TabIndex = 6;
            // 
            // hsPanel57
            // 
            this.hsPanel57.Controls.Add(this.dgvPaymentHisToryQuery);
            this.hsPanel57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel57.Location = new System.Drawing.Point(0, 42);
            this.hsPanel57.Name = "hsPanel57";
            this.hsPanel57.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel57.TabIndex = 6;
            // 
            // dgvPaymentHisToryQuery
            // 
            this.dgvPaymentHisToryQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentHisToryQuery.Location = new System.Drawing.Point(0, 0);
            this.dgvPaymentHisToryQuery.MainView = this.dgvPaymentHisToryQueryView;
            this.dgvPaymentHisToryQuery.Name = "dgvPaymentHisToryQuery";
            this.dgvPaymentHisToryQuery.Size = new System.Drawing.Size(1325, 185);
            this.dgvPaymentHisToryQuery.TabIndex = 7;
            this.dgvPaymentHisToryQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPaymentHisToryQueryView});
            // 
            // dgvPaymentHisToryQueryView
            // 
            this.dgvPaymentHisToryQueryView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvPaymentHisToryQueryView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentHisToryQueryView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvPaymentHisToryQueryView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentHisToryQueryView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPaymentHisToryQueryView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentHisToryQueryView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryView.ColumnPanelRowHeight = 26;
            this.dgvPaymentHisToryQueryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvPaymentHisToryQueryView.GridControl = this.dgvPaymentHisToryQuery;
            this.dgvPaymentHisToryQueryView.GroupRowHeight = 23;
            this.dgvPaymentHisToryQueryView.Name = "dgvPaymentHisToryQueryView";
            this.dgvPaymentHisToryQueryView.OptionsBehavior.Editable = false;
            this.dgvPaymentHisToryQueryView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPaymentHisToryQueryView.OptionsMenu.EnableColumnMenu = false;
            this.dgvPaymentHisToryQueryView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPaymentHisToryQueryView.OptionsView.ColumnAutoWidth = false;
            this.dgvPaymentHisToryQueryView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPaymentHisToryQueryView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPaymentHisToryQueryView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPaymentHisToryQueryView.OptionsView.ShowGroupPanel = false;
            this.dgvPaymentHisToryQueryView.OptionsView.ShowIndicator = false;
            this.dgvPaymentHisToryQueryView.RowHeight = 23;
            this.dgvPaymentHisToryQueryView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPaymentHisToryQueryView_CustomColumnDisplayText);
            // 
            // hsPanel56
            // 
            this.hsPanel56.Controls.Add(this.cmbTransType);
            this.hsPanel56.Controls.Add(this.btnTransQuery);
            this.hsPanel56.Controls.Add(this.dtpTransEndDate);
            this.hsPanel56.Controls.Add(this.dtpTransStartDate);
            this.hsPanel56.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel56.Location = new System.Drawing.Point(0, 0);
            this.hsPanel56.Name = "hsPanel56";
            this.hsPanel56.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel56.TabIndex = 5;
            // 
            // cmbTransType
            // 
            this.cmbTransType.DefaultSelect = 0;
            this.cmbTransType.EnableLostFocusValidate = true;
            this.cmbTransType.Items.AddRange(new object[] {
            "00|全部",
            "01|入金(银行转存)",
            "02|出金(银行转取)"});
            this.cmbTransType.KeyName = "0";
            this.cmbTransType.LabelText = "交易类型";
            this.cmbTransType.Location = new System.Drawing.Point(457, 11);
            this.cmbTransType.Name = "cmbTransType";
            this.cmbTransType.Size = new System.Drawing.Size(220, 21);
            this.cmbTransType.TabIndex = 2;
            this.cmbTransType.VisibleColumnIndexs = "1";
            this.cmbTransType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTransType_KeyDown);
            // 
            // btnTransQuery
            // 
            this.btnTransQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnTransQuery.CustomTheme = false;
            this.btnTransQuery.Location = new System.Drawing.Point(686, 9);
            this.btnTransQuery.Name = "btnTransQuery";
            this.btnTransQuery.Size = new System.Drawing.Size(57, 23);
            this.btnTransQuery.TabIndex = 3;
            this.btnTransQuery.Text = "查询";
            this.btnTransQuery.UseVisualStyleBackColor = false;
            this.btnTransQuery.Click += new System.EventHandler(this.btnTransQuery_Click);
            // 
            // dtpTransEndDate
            // 
            this.dtpTransEndDate.LabelText = "终止日期";
            this.dtpTransEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpTransEndDate.Name = "dtpTransEndDate";
            this.dtpTransEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpTransEndDate.TabIndex = 1;
            this.dtpTransEndDate.Value = new System.DateTime(2016, 11, 2, 11, 8, 27, 217);
            this.dtpTransEndDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTransEndDate_KeyDown);
            // 
            // dtpTransStartDate
            // 
            this.dtpTransStartDate.LabelText = "起始日期";
            this.dtpTransStartDate.LoadTodayEachTime = false;
            this.dtpTransStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpTransStartDate.Name = "dtpTransStartDate";
            this.dtpTransStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpTransStartDate.TabIndex = 0;
            this.dtpTransStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            this.dtpTransStartDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTransStartDate_KeyDown);
            // 
            // hsPanelURLBank
            // 
            this.hsPanelURLBank.Controls.Add(this.hsPanel85);
            this.hsPanelURLBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelURLBank.Location = new System.Drawing.Point(0, 0);
            this.hsPanelURLBank.Name = "hsPanelURLBank";
            this.hsPanelURLBank.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelURLBank.TabIndex = 33;
            // 
            // hsPanel85
            // 
            this.hsPanel85.Controls.Add(this.hsLabel200);
            this.hsPanel85.Controls.Add(this.hsLabel199);
            this.hsPanel85.Controls.Add(this.hsLabel198);
            this.hsPanel85.Controls.Add(this.hsLabel46);
            this.hsPanel85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel85.Location = new System.Drawing.Point(0, 0);
            this.hsPanel85.Name = "hsPanel85";
            this.hsPanel85.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel85.TabIndex = 3;
            // 
            // hsLabel200
            // 
            this.hsLabel200.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel200.Location = new System.Drawing.Point(15, 99);
            this.hsLabel200.Name = "hsLabel200";
            this.hsLabel200.Size = new System.Drawing.Size(394, 23);
            this.hsLabel200.TabIndex = 3;
            this.hsLabel200.Text = "您的账户，在“业务中心—资金明细”当中查询。";
            this.hsLabel200.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabel199
            // 
            this.hsLabel199.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel199.Location = new System.Drawing.Point(502, 72);
            this.hsLabel199.Name = "hsLabel199";
            this.hsLabel199.Size = new System.Drawing.Size(43, 23);
            this.hsLabel199.TabIndex = 2;
            this.hsLabel199.Text = "登录";
            this.hsLabel199.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel198
            // 
            this.hsLabel198.AutoSize = true;
            this.hsLabel198.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel198.Location = new System.Drawing.Point(284, 72);
            this.hsLabel198.Name = "hsLabel198";
            this.hsLabel198.Size = new System.Drawing.Size(218, 21);
            this.hsLabel198.TabIndex = 1;
            this.hsLabel198.Text = "您的转账流水，请点击链接（";
            // 
            // hsLabel46
            // 
            this.hsLabel46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel46.Location = new System.Drawing.Point(47, 72);
            this.hsLabel46.Name = "hsLabel46";
            this.hsLabel46.Size = new System.Drawing.Size(235, 23);
            this.hsLabel46.TabIndex = 0;
            this.hsLabel46.Text = "您的转账流水，请点击链接";
            this.hsLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelTransfer);
            this.Controls.Add(this.hsPanelURLBank);
            this.Name = "UCTransfer";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTransfer.ResumeLayout(false);
            this.hsPanel57.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQueryView)).EndInit();
            this.hsPanel56.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransType)).EndInit();
            this.hsPanelURLBank.ResumeLayout(false);
            this.hsPanel85.ResumeLayout(false);
            this.hsPanel85.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Alnonex.Framework.HSControls.hsPanel hsPanelTransfer;
        private Alnonex.Framework.HSControls.hsPanel hsPanel57;
        private DevExpress.XtraGrid.GridControl dgvPaymentHisToryQuery;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPaymentHisToryQueryView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel56;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbTransType;
        private Alnonex.Framework.HSControls.hsButton btnTransQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpTransEndDate;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpTransStartDate;
        private HSControls.hsPanel hsPanelURLBank;
        private HSControls.hsPanel hsPanel85;
        private HSControls.hsLabel hsLabel200;
        private HSControls.hsLabel hsLabel199;
        private HSControls.hsLabel hsLabel198;
        private HSControls.hsLabel hsLabel46;

    }
}
