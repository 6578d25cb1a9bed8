/*
 * Lets the user pick a date range and request a history query. The query button turns both pickers
 * into yyyyMMdd numbers, checks that they are in order, and passes them to the HistoryHoldQuery
 * delegate. The owner supplies the delegate and fills the public grid with results. The init_date
 * column has its display text rewritten by the shared trade unit. clearHistoryHoldPanel resets
 * both pickers and re-enables the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    public class UCHistoryHold : UserControl
    {
        public Alnonex.Framework.HSControls.hsPanel hsPanelJiaoGe;
        private Alnonex.Framework.HSControls.hsPanel hsPanel59;
        public DevExpress.XtraGrid.GridControl dgvJiaoGe;
        public DevExpress.XtraGrid.Views.Grid.GridView dgvJiaoGeView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel60;
        public Alnonex.Framework.HSControls.hsButton btnJiaoGeQuery;
        public Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpJiaoGeEndDate;
        public Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpJiaoGeStartDate;
        /// <summary>
        /// Must be assigned before a valid query is clicked, because the click handler invokes it
        /// directly.
        /// </summary>
        public HistoryHoldQueryDelegate HistoryHoldQuery;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            hsPanelJiaoGe = new Alnonex.Framework.HSControls.hsPanel();
            hsPanel59 = new Alnonex.Framework.HSControls.hsPanel();
            dgvJiaoGe = new DevExpress.XtraGrid.GridControl();
            dgvJiaoGeView = new DevExpress.XtraGrid.Views.Grid.GridView();
            hsPanel60 = new Alnonex.Framework.HSControls.hsPanel();
            btnJiaoGeQuery = new Alnonex.Framework.HSControls.hsButton();
            dtpJiaoGeEndDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            dtpJiaoGeStartDate = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            hsPanelJiaoGe.SuspendLayout();
            hsPanel59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvJiaoGe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvJiaoGeView).BeginInit();
            hsPanel60.SuspendLayout();
            SuspendLayout();
            // 
            // hsPanelJiaoGe
            // 
            hsPanelJiaoGe.Controls.Add(hsPanel59);
            hsPanelJiaoGe.Controls.Add(hsPanel60);
            hsPanelJiaoGe.Dock = DockStyle.Fill;
            hsPanelJiaoGe.Location = new Point(0, 0);
            hsPanelJiaoGe.Name = "hsPanelJiaoGe";
            hsPanelJiaoGe.Size = new Size(823, 230);
            hsPanelJiaoGe.TabIndex = 25;
            // 
            // hsPanel59
            // 
            hsPanel59.Controls.Add(dgvJiaoGe);
            hsPanel59.Dock = DockStyle.Fill;
            hsPanel59.Location = new Point(0, 42);
            hsPanel59.Name = "hsPanel59";
            hsPanel59.Size = new Size(823, 188);
            hsPanel59.TabIndex = 3;
            // 
            // dgvJiaoGe
            // 
            dgvJiaoGe.Dock = DockStyle.Fill;
            dgvJiaoGe.Location = new Point(0, 0);
            dgvJiaoGe.MainView = dgvJiaoGeView;
            dgvJiaoGe.Name = "dgvJiaoGe";
            dgvJiaoGe.Size = new Size(823, 188);
            dgvJiaoGe.TabIndex = 4;
            dgvJiaoGe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvJiaoGeView });
            // 
            // dgvJiaoGeView
            // 
            dgvJiaoGeView.Appearance.EvenRow.BackColor = Color.FromArgb(249, 249, 249);
            dgvJiaoGeView.Appearance.EvenRow.Options.UseBackColor = true;
            dgvJiaoGeView.Appearance.FocusedRow.BackColor = Color.FromArgb(153, 207, 232);
            dgvJiaoGeView.Appearance.FocusedRow.Options.UseBackColor = true;
            dgvJiaoGeView.Appearance.HeaderPanel.BackColor = Color.FromArgb(225, 225, 225);
            dgvJiaoGeView.Appearance.HeaderPanel.Options.UseBackColor = true;
            dgvJiaoGeView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(153, 207, 232);
            dgvJiaoGeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            dgvJiaoGeView.Appearance.OddRow.BackColor = Color.White;
            dgvJiaoGeView.Appearance.OddRow.Options.UseBackColor = true;
            dgvJiaoGeView.Appearance.SelectedRow.BackColor = Color.FromArgb(153, 207, 232);
            dgvJiaoGeView.Appearance.SelectedRow.Options.UseBackColor = true;
            dgvJiaoGeView.ColumnPanelRowHeight = 26;
            dgvJiaoGeView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            dgvJiaoGeView.GridControl = dgvJiaoGe;
            dgvJiaoGeView.GroupRowHeight = 23;
            dgvJiaoGeView.Name = "dgvJiaoGeView";
            dgvJiaoGeView.OptionsBehavior.Editable = false;
            dgvJiaoGeView.OptionsCustomization.AllowColumnMoving = false;
            dgvJiaoGeView.OptionsCustomization.AllowFilter = false;
            dgvJiaoGeView.OptionsMenu.EnableColumnMenu = false;
            dgvJiaoGeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            dgvJiaoGeView.OptionsView.ColumnAutoWidth = false;
            dgvJiaoGeView.OptionsView.EnableAppearanceEvenRow = true;
            dgvJiaoGeView.OptionsView.EnableAppearanceOddRow = true;
            dgvJiaoGeView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            dgvJiaoGeView.OptionsView.ShowFooter = true;
            dgvJiaoGeView.OptionsView.ShowGroupPanel = false;
            dgvJiaoGeView.OptionsView.ShowIndicator = false;
            dgvJiaoGeView.RowHeight = 23;
            dgvJiaoGeView.CustomColumnDisplayText += dgvJiaoGeView_CustomColumnDisplayText;
            
            // 
            // hsPanel60
            // 
            hsPanel60.Controls.Add(btnJiaoGeQuery);
            hsPanel60.Controls.Add(dtpJiaoGeEndDate);
            hsPanel60.Controls.Add(dtpJiaoGeStartDate);
            hsPanel60.Dock = DockStyle.Top;
            hsPanel60.Location = new Point(0, 0);
            hsPanel60.Name = "hsPanel60";
            hsPanel60.Size = new Size(823, 42);
            hsPanel60.TabIndex = 4;
            // 
            // btnJiaoGeQuery
            // 
            btnJiaoGeQuery.BackColor = Color.Transparent;
            btnJiaoGeQuery.CustomTheme = false;
            btnJiaoGeQuery.Location = new Point(463, 10);
            btnJiaoGeQuery.Name = "btnJiaoGeQuery";
            btnJiaoGeQuery.Size = new Size(57, 23);
            btnJiaoGeQuery.TabIndex = 3;
            btnJiaoGeQuery.Text = "查询";
            btnJiaoGeQuery.UseVisualStyleBackColor = false;
            btnJiaoGeQuery.Click += btnJiaoGeQuery_Click;
            // 
            // dtpJiaoGeEndDate
            // 
            dtpJiaoGeEndDate.LabelText = "终止日期";
            dtpJiaoGeEndDate.Location = new Point(231, 11);
            dtpJiaoGeEndDate.Name = "dtpJiaoGeEndDate";
            dtpJiaoGeEndDate.Size = new Size(220, 21);
            dtpJiaoGeEndDate.TabIndex = 1;
            dtpJiaoGeEndDate.Value = new DateTime(2018, 5, 30, 10, 16, 57, 524);
            // 
            // dtpJiaoGeStartDate
            // 
            dtpJiaoGeStartDate.LabelText = "起始日期";
            dtpJiaoGeStartDate.LoadTodayEachTime = false;
            dtpJiaoGeStartDate.Location = new Point(7, 11);
            dtpJiaoGeStartDate.Name = "dtpJiaoGeStartDate";
            dtpJiaoGeStartDate.Size = new Size(220, 21);
            dtpJiaoGeStartDate.TabIndex = 0;
            dtpJiaoGeStartDate.Value = new DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCHistoryHold
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(hsPanelJiaoGe);
            Name = "UCHistoryHold";
            Size = new Size(823, 230);
            hsPanelJiaoGe.ResumeLayout(false);
            hsPanel59.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvJiaoGe).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvJiaoGeView).EndInit();
            hsPanel60.ResumeLayout(false);
            ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;

        public UCHistoryHold()
        {
            InitializeComponent();
        }

        public void btnJiaoGeQuery_Click(object sender, EventArgs e)
        {
            // These fallbacks are kept only when a picker formats to an empty string. Otherwise
            // each picker date becomes a yyyyMMdd decimal, whose numeric order matches calendar
            // order.
            decimal startDate = 19000101;
            decimal endDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
            if (!dtpJiaoGeStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                startDate = Convert.ToDecimal(dtpJiaoGeStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpJiaoGeEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                endDate = Convert.ToDecimal(dtpJiaoGeEndDate.Value.ToString("yyyyMMdd"));
            }
            // A start later than the end shows the localized tip and sends no query. Equal dates
            // are allowed through.
            if (startDate > endDate)
            {
                AddIns_Global_View.GlobalData.showTip(AddIns_Global_View.tradeBizUnity.manyLangDic[
                    AddIns_Global_View.LangeChange.Trade_Panel_TipText_Date_h]);
            }
            else
                HistoryHoldQuery(startDate, endDate);
        }

        public void clearHistoryHoldPanel()
        {
            dtpJiaoGeStartDate.Clear();
            dtpJiaoGeEndDate.Clear();
            btnJiaoGeQuery.Enabled = true;
        }
        
        /// <summary>
        /// Only init_date is reformatted; its raw value goes through Convert.ToString first, and
        /// every other column keeps its default text.
        /// </summary>
        private void dgvJiaoGeView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(
                    Convert.ToString(e.Value));
            }
        }
    }
}
