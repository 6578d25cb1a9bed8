/*
 * A WinForms user control for querying vote records over a date range and withdrawing one of them.
 * The query button turns the two date pickers into yyyyMMdd numbers, checks that the range is in
 * order, and passes it to the DelistingResultQuery delegate. After a query, the host calls
 * addBtnColumnVoteOprCancle to append a withdraw button column. A click in that column, caught
 * either by the grid's mouse-down handler or by the button editor, runs touPiaoBiaoJueCancle,
 * which reads the row's status and apply_no and calls the codeVoteCancle delegate. Neither
 * delegate is set here, so the host must assign both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 投票撤销界面
    /// </summary>
    public class UCVoteQuery : UserControl
    {
        /// <summary>
        /// 投票表决查询方法
        /// </summary>
        public DelistingResultQueryDelegate DelistingResultQuery;
        /// <summary>
        /// 投票撤销的撤销方法
        /// </summary>
        public codeVoteCancleDelegate codeVoteCancle;

        /// <summary>
        /// Outer panel that fills the control and holds the top toolbar panel and the grid panel.
        /// </summary>
        private hsPanel hsPanelTouPiaoBiaoQuery;
        private hsPanel hsPanel96;
        private GridControl dgvTouPiaoBiaoQuery;
        private GridView dgvTouPiaoBiaoQueryView;
        /// <summary>
        /// Button editor used by the withdraw column; its ButtonClick is a second route into the
        /// withdraw path, alongside the mouse-down handler.
        /// </summary>
        private RepositoryItemButtonEdit repositoryItemButtonEdit10;
        private hsPanel hsPanel97;
        private hsButton btnVoteQuery;
        private hsLabelDateTimePicker dtpVoteEndDate;
        private hsLabelDateTimePicker dtpVoteStartDate;

        #region ui界面属性
        /****************投票查询的数据及界面初始属性********************/
        /// <summary>
        /// 投票查询起始日期控件
        /// </summary>
        public hsLabelDateTimePicker DtpVoteStartDate
        {
            // The setter only swaps the field and does not add the new picker to the panel, but
            // btnVoteQuery_Click and clearVoteCanclePanel read the field, so they use whichever
            // picker was set last.
            get { return dtpVoteStartDate; }
            set { dtpVoteStartDate = value; }
        }

        /// <summary>
        /// 投票查询终止日期控件
        /// </summary>
        public hsLabelDateTimePicker DtpVoteEndDate
        {
            get { return dtpVoteEndDate; }
            set { dtpVoteEndDate = value; }
        }

        /// <summary>
        /// 投票查询控件
        /// </summary>
        public hsPanel PanelTouPiaoBiaoQuery
        {
            get { return hsPanelTouPiaoBiaoQuery; }
            set { hsPanelTouPiaoBiaoQuery = value; }
        }
        /// <summary>
        /// 投票查询呈现控件
        /// </summary>
        public GridControl DgvTouPiaoBiaoQuery
        {
            get { return dgvTouPiaoBiaoQuery; }
            set { dgvTouPiaoBiaoQuery = value; }
        }
        /// <summary>
        /// 投票查询呈现控件的展现框
        /// </summary>
        public GridView DgvTouPiaoBiaoQueryView
        {
            // Setting a new view changes which view the mouse handler and the withdraw path read
            // from, while the events stay wired to the view built in InitializeComponent.
            get { return dgvTouPiaoBiaoQueryView; }
            set { dgvTouPiaoBiaoQueryView = value; }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region 默认函数
        public UCVoteQuery()
        {
            // InitializeComponent builds the layout and wires the grid, button and editor events;
            // the withdraw column is not added at this point.
            InitializeComponent();
        }
        #endregion
        #region 业务相关函数
        /// <summary>
        /// 替换查询表格内的数据
        /// </summary>
        private void dgvTouPiaoBiaoQueryView_CustomColumnDisplayText(object sender,
            DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the shown text changes here; the grid still sorts and filters on the raw stored
            // values.
            if (e.Column.FieldName == "curr_date")
            {
                // Convert.ToString turns a DBNull cell into an empty string, so the formatter
                // receives a string even for empty cells.
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "curr_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getVoteCancleStatus(Convert.ToString(e.Value));
            }
        }

        /// <summary>
        /// 用于判断单击事件是否来自于按钮
        /// 当为按钮时执行撤销方法
        /// </summary>
        private void dgvTouPiaoBiaoQueryView_MouseDown(object sender, MouseEventArgs e)
        {

            // CalcHitInfo maps the client point to a row handle and a column, and both are needed
            // before deciding whether the click hit the button.
            GridHitInfo info = dgvTouPiaoBiaoQueryView.CalcHitInfo(new Point(e.X, e.Y));
            // This count includes the button column, so the button sits at index Count - 1.
            int LastColumn = dgvTouPiaoBiaoQueryView.Columns.Count;

            // A double-click raises MouseDown first with Clicks 1 and then with Clicks 2, so only
            // the first press reaches the withdraw path.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (info.Column != null)
                {
                    // Only the last column counts as the withdraw button, so
                    // addBtnColumnVoteOprCancle must append its column after all data columns.
                    // Column moving is turned off in InitializeComponent, which keeps that column
                    // last.
                    if (info.Column.AbsoluteIndex == LastColumn - 1)//最后一列为表格按钮列，当触发了按钮事件
                    {
                        // Negative row handles are not data rows, such as group rows, so only real
                        // rows can start a withdrawal.
                        if (info.RowHandle >= 0)
                        {
                            //撤销
                            touPiaoBiaoJueCancle(info.RowHandle);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 投票表决的撤销撤销
        /// </summary>
        private void touPiaoBiaoJueCancle(int index)
        {
            // GetDataRow returns null when the row is not backed by a DataRow, and the method then
            // stops without a tip.
            DataRow dr = dgvTouPiaoBiaoQueryView.GetDataRow(index);

            if (dr == null)
            {
                return;
            }

            // Status is compared as a string, so a stored value of 3 matches once converted to
            // "3".
            string status = Convert.ToString(dr["status"]);
            // Status "3" is the withdrawn state named in the tip, and such rows never reach the
            // withdraw delegate.
            if (status.Equals("3"))
            {
                AddIns_Global_View.GlobalData.showTip("该" + AddIns_Global_View.GlobalData.productName + "的状态为已撤销！");
                return;
            }
            // apply_no identifies the record that the withdraw delegate acts on.
            string apply_no = Convert.ToString(dr["apply_no"]);

            try
            {
                // The current status travels with the apply number, so the handler can act on the
                // state the row showed.
                codeVoteCancle.Invoke(apply_no,status);
            }
            catch (Exception ex)
            {
                // Any exception thrown by the delegate is shown as a tip with its message instead
                // of leaving the click handler.
                AddIns_Global_View.GlobalData.showTip("撤销失败：" + ex.Message);
            }

        }

        #endregion

        /// <summary>
        /// 投票撤销查询按钮
        /// </summary>
        public void btnVoteQuery_Click(object sender, EventArgs e)
        {
            // Dates are kept as yyyyMMdd numbers, so numeric order matches calendar order, e.g.
            // 20240115 < 20240201. 19000101 and today are the defaults for the range ends.
            decimal PBeginDate = new decimal(19000101);
            // The end date defaults to today, for example 20240301 when run on 1 March 2024.
            decimal PEndDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));

            if (!dtpVoteStartDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                // A picker set to 15 June 2015 yields 20150615.
                PBeginDate = Convert.ToDecimal(dtpVoteStartDate.Value.ToString("yyyyMMdd"));
            }
            if (!dtpVoteEndDate.Value.ToString("yyyyMMdd").Equals(""))
            {
                PEndDate = Convert.ToDecimal(dtpVoteEndDate.Value.ToString("yyyyMMdd"));
            }
            // Equal dates pass this check, so a one-day range is allowed.
            if (PBeginDate > PEndDate)
            {
                // On a reversed range the tip is shown and no query is made.
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            // The query delegate is called only after the range passes the check above.
            DelistingResultQuery(PBeginDate, PEndDate);
            
        }

        /// <summary>
        /// 投票撤销撤销按钮
        /// </summary>
        private void repositoryItemButtonEdit10_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // This path uses the first selected row rather than the clicked cell, and only runs
            // when the grid has rows.
            if (dgvTouPiaoBiaoQueryView.RowCount > 0)
            {
                // The handle goes through the same withdraw method, so the null-row check, the
                // status "3" check and the error tip all still apply.
                touPiaoBiaoJueCancle(dgvTouPiaoBiaoQueryView.GetSelectedRows()[0]);
            }
        }

        /// <summary>
        /// 投票撤销的清除
        /// </summary>
        public void clearVoteCanclePanel()
        {
            // Both pickers are cleared together so that no half of an old range is left behind.
            dtpVoteStartDate.Clear();
            dtpVoteEndDate.Clear();
            // The end date is enabled again here, since the user must be able to set both ends of
            // the range after a clear.
            dtpVoteEndDate.Enabled = true;
        }

        /// <summary>
        /// 表格增加撤销按钮的列（投票表决查询后）
        /// </summary>
        /// <param name="gridView"></param>
        public void addBtnColumnVoteOprCancle(GridView gridView)
        {
            // Each call builds a new column, so two calls add two button columns, and the mouse
            // handler then treats only the later one as the button.
            GridColumn btnCancle = new GridColumn();
            // An empty field name leaves the column unbound, so it holds no data and none of the
            // display-text cases above apply to it.
            btnCancle.FieldName = "";
            // Sharing repositoryItemButtonEdit10 makes clicks in this column raise
            // repositoryItemButtonEdit10_ButtonClick.
            btnCancle.ColumnEdit = repositoryItemButtonEdit10;
            btnCancle.AppearanceHeader.Options.UseTextOptions = true;
            btnCancle.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            // This fixed width takes effect because the view turns ColumnAutoWidth off.
            btnCancle.Width = 77;
            btnCancle.OptionsColumn.AllowEdit = true;
            btnCancle.Visible = true;

            // Add this column only after the query result columns exist, so it lands last where
            // the mouse handler looks for it.
            gridView.Columns.Add(btnCancle);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and it exists; base
            // disposal then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds a toolbar 42 pixels high docked at the top, holding the two pickers and the query
        /// button, over a grid panel that fills the rest. The view is read-only, with column moving
        /// and the column menu turned off, and it wires the display-text and mouse-down handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanelTouPiaoBiaoQuery = new hsPanel();
            this.hsPanel96 = new hsPanel();
            this.dgvTouPiaoBiaoQuery = new GridControl();
            this.dgvTouPiaoBiaoQueryView = new GridView();
            this.repositoryItemButtonEdit10 = new RepositoryItemButtonEdit();
            this.hsPanel97 = new hsPanel();
            this.btnVoteQuery = new hsButton();
            this.dtpVoteEndDate = new hsLabelDateTimePicker();
            this.dtpVoteStartDate = new hsLabelDateTimePicker();
            this.hsPanelTouPiaoBiaoQuery.SuspendLayout();
            this.hsPanel96.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoQueryView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit10)).BeginInit();
            this.hsPanel97.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelTouPiaoBiaoQuery
            // 
            this.hsPanelTouPiaoBiaoQuery.Controls.Add(this.hsPanel96);
            this.hsPanelTouPiaoBiaoQuery.Controls.Add(this.hsPanel97);
            this.hsPanelTouPiaoBiaoQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelTouPiaoBiaoQuery.Location = new System.Drawing.Point(0, 0);
            this.hsPanelTouPiaoBiaoQuery.Name = "hsPanelTouPiaoBiaoQuery";
            this.hsPanelTouPiaoBiaoQuery.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTouPiaoBiaoQuery.TabIndex = 36;
            // 
            // hsPanel96
            // 
            this.hsPanel96.Controls.Add(this.dgvTouPiaoBiaoQuery);
            this.hsPanel96.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel96.Location = new System.Drawing.Point(0, 42);
            this.hsPanel96.Name = "hsPanel96";
            this.hsPanel96.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel96.TabIndex = 3;
            // 
            // dgvTouPiaoBiaoQuery
            // 
            this.dgvTouPiaoBiaoQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTouPiaoBiaoQuery.Location = new System.Drawing.Point(0, 0);
            this.dgvTouPiaoBiaoQuery.MainView = this.dgvTouPiaoBiaoQueryView;
            this.dgvTouPiaoBiaoQuery.Name = "dgvTouPiaoBiaoQuery";
            this.dgvTouPiaoBiaoQuery.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit10});
            this.dgvTouPiaoBiaoQuery.Size = new System.Drawing.Size(1325, 185);
            this.dgvTouPiaoBiaoQuery.TabIndex = 14;
            this.dgvTouPiaoBiaoQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvTouPiaoBiaoQueryView});
            // 
            // dgvTouPiaoBiaoQueryView
            // 
            this.dgvTouPiaoBiaoQueryView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvTouPiaoBiaoQueryView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoQueryView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvTouPiaoBiaoQueryView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoQueryView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvTouPiaoBiaoQueryView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoQueryView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvTouPiaoBiaoQueryView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoQueryView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvTouPiaoBiaoQueryView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoQueryView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvTouPiaoBiaoQueryView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoQueryView.ColumnPanelRowHeight = 26;
            this.dgvTouPiaoBiaoQueryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvTouPiaoBiaoQueryView.GridControl = this.dgvTouPiaoBiaoQuery;
            this.dgvTouPiaoBiaoQueryView.GroupRowHeight = 23;
            this.dgvTouPiaoBiaoQueryView.Name = "dgvTouPiaoBiaoQueryView";
            this.dgvTouPiaoBiaoQueryView.OptionsBehavior.Editable = false;
            this.dgvTouPiaoBiaoQueryView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvTouPiaoBiaoQueryView.OptionsMenu.EnableColumnMenu = false;
            this.dgvTouPiaoBiaoQueryView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvTouPiaoBiaoQueryView.OptionsView.ColumnAutoWidth = false;
            this.dgvTouPiaoBiaoQueryView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvTouPiaoBiaoQueryView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvTouPiaoBiaoQueryView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvTouPiaoBiaoQueryView.OptionsView.ShowGroupPanel = false;
            this.dgvTouPiaoBiaoQueryView.OptionsView.ShowIndicator = false;
            this.dgvTouPiaoBiaoQueryView.RowHeight = 23;
            this.dgvTouPiaoBiaoQueryView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvTouPiaoBiaoQueryView_CustomColumnDisplayText);
            this.dgvTouPiaoBiaoQueryView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTouPiaoBiaoQueryView_MouseDown);
            // 
            // repositoryItemButtonEdit10
            // 
            this.repositoryItemButtonEdit10.AutoHeight = false;
            this.repositoryItemButtonEdit10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "撤销", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit10.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit10.HideSelection = false;
            this.repositoryItemButtonEdit10.Name = "repositoryItemButtonEdit10";
            this.repositoryItemButtonEdit10.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit10.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit10_ButtonClick);
            // 
            // hsPanel97
            // 
            this.hsPanel97.Controls.Add(this.btnVoteQuery);
            this.hsPanel97.Controls.Add(this.dtpVoteEndDate);
            this.hsPanel97.Controls.Add(this.dtpVoteStartDate);
            this.hsPanel97.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel97.Location = new System.Drawing.Point(0, 0);
            this.hsPanel97.Name = "hsPanel97";
            this.hsPanel97.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel97.TabIndex = 4;
            // 
            // btnVoteQuery
            // 
            this.btnVoteQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnVoteQuery.CustomTheme = false;
            this.btnVoteQuery.Location = new System.Drawing.Point(463, 10);
            this.btnVoteQuery.Name = "btnVoteQuery";
            this.btnVoteQuery.Size = new System.Drawing.Size(57, 23);
            this.btnVoteQuery.TabIndex = 3;
            this.btnVoteQuery.Text = "查询";
            this.btnVoteQuery.UseVisualStyleBackColor = false;
            this.btnVoteQuery.Click += new System.EventHandler(this.btnVoteQuery_Click);
            // 
            // dtpVoteEndDate
            // 
            this.dtpVoteEndDate.LabelText = "终止日期";
            this.dtpVoteEndDate.Location = new System.Drawing.Point(231, 11);
            this.dtpVoteEndDate.Name = "dtpVoteEndDate";
            this.dtpVoteEndDate.Size = new System.Drawing.Size(220, 21);
            this.dtpVoteEndDate.TabIndex = 1;
            this.dtpVoteEndDate.Value = new System.DateTime(2016, 10, 27, 15, 25, 21, 545);
            // 
            // dtpVoteStartDate
            // 
            this.dtpVoteStartDate.LabelText = "起始日期";
            this.dtpVoteStartDate.LoadTodayEachTime = false;
            this.dtpVoteStartDate.Location = new System.Drawing.Point(7, 11);
            this.dtpVoteStartDate.Name = "dtpVoteStartDate";
            this.dtpVoteStartDate.Size = new System.Drawing.Size(220, 21);
            this.dtpVoteStartDate.TabIndex = 0;
            this.dtpVoteStartDate.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCVoteQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelTouPiaoBiaoQuery);
            this.Name = "UCVoteQuery";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTouPiaoBiaoQuery.ResumeLayout(false);
            this.hsPanel96.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoQueryView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit10)).EndInit();
            this.hsPanel97.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }


}
