/*
 * Lists custody appointment records in a grid and lets the user query them by date range and
 * cancel them one at a time or in a batch. The query button turns both date pickers into yyyyMMdd
 * decimals and passes them to AppAccountQuery. Rows are marked through the bound DataRow's boolean
 * "check" column: the select-all and clear buttons set it on every row, and a click in the first
 * column toggles it. The cancel button reads the marks, confirms, sets the GlobalData request and
 * response counters, then calls CancleAppointmentHostingCode once per marked row. A double click
 * cancels just the focused row. The display-text handler shows coded fields as readable text
 * without changing the stored values.
 */
using System;
using System.Collections.Generic;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Base;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using DevExpress.Data;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Panel listing custody appointments in a grid whose boolean "check" column marks rows for
    /// cancellation. Querying and cancelling are done through the two delegates the host assigns.
    /// </summary>
    public class UCAppointment : UserControl
    {
        private hsPanel hsPanelAppointmentHosting;
        private hsPanel hsPanel49;
        private DevExpress.XtraGrid.GridControl dgvAppointmentHosting;
        private GridView dgvAppointmentHostingView;
        private hsPanel hsPanel50;
        private hsButton btnAppointmentAllClear;
        private hsButton btnAppointmentAllCheck;
        private hsButton btnCPCancle;
        /// <summary>
        /// Query button. Its handler is public, so code outside this control can also run a query,
        /// and clearAppointmentHostingPanel re-enables it.
        /// </summary>
        private hsButton hsButton21;
        private hsLabelDateTimePicker dtpCPEndTime;
        private hsLabelDateTimePicker dtpCPStartTime;

        /// <summary>
        /// Called directly with no null check, so the host must assign it before the query button
        /// is used.
        /// </summary>
        public AppAccountQueryDelegate AppAccountQuery;
        /// <summary>
        /// Called once per cancelled record with that row's fields. It must be assigned before any
        /// cancel action.
        /// </summary>
        public CancleAppointmentHostingCodeDelegate CancleAppointmentHostingCode;


        /// <summary>
        /// Every handler here reads this field. A view assigned through the setter is used from
        /// then on, but it does not get the MouseDown and CustomColumnDisplayText handlers that
        /// InitializeComponent wires to the original view.
        /// </summary>
        public GridView DgvAppointmentHostingView
        {
            get { return dgvAppointmentHostingView; }
            set { dgvAppointmentHostingView = value; }
        }

        /// <summary>
        /// The DoubleClick handler is attached to the control built in InitializeComponent. A
        /// control assigned here does not get it.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvAppointmentHosting
        {
            get { return dgvAppointmentHosting; }
            set { dgvAppointmentHosting = value; }
        }

        /// <summary>
        /// Only the start picker is exposed. The end picker is reachable only from inside the
        /// class.
        /// </summary>
        public hsLabelDateTimePicker DtpCPStartTime
        {
            get { return dtpCPStartTime; }
            set { dtpCPStartTime = value; }
        }

        public UCAppointment()
        {
            // All child controls and event wiring are created here, so every handler depends on
            // this call having run.
            InitializeComponent();
        }

        /// <summary>
        /// Unmarks every row, so a cancel that follows reports that nothing is selected.
        /// </summary>
        private void btnAppointmentAllClear_Click(object sender, EventArgs e)
        {
            if (dgvAppointmentHostingView.RowCount <= 0)
            {
                return;
            }
            // Indexes 0..RowCount-1 are passed to GetDataRow as row handles. Every row's "check"
            // value is overwritten, and edits go to the bound DataRows.
            for (int i = 0; i < dgvAppointmentHostingView.RowCount; i++)
            {
                dgvAppointmentHostingView.GetDataRow(i)["check"] = false;
            }
        }

        /// <summary>
        /// Marks every row, so the next batch cancel takes in the whole grid.
        /// </summary>
        private void btnAppointmentAllCheck_Click(object sender, EventArgs e)
        {
            if (dgvAppointmentHostingView.RowCount <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvAppointmentHostingView.RowCount; i++)
            {
                dgvAppointmentHostingView.GetDataRow(i)["check"] = true;
            }
        }

        /// <summary>
        /// Runs in three stages: it collects the marked handles, asks for confirmation and any
        /// per-row warnings, then sends the requests. A No at any prompt returns before the
        /// GlobalData counters are changed.
        /// </summary>
        private void btnCPCancle_Click(object sender, EventArgs e)
        {
            if (dgvAppointmentHostingView.RowCount <= 0)
            {
                return;
            }
            DataRow row = null;

            // Row handles of marked rows, in ascending order because the loop counts upward. Both
            // later passes look the rows up again by these handles rather than keeping DataRow
            // references.
            List<int> selectIndexList = new List<int>();
            int maiDanCount;
            // Selected indexes are gathered first so the confirmation can show the total before
            // any record is touched.
            for (int i = 0; i < dgvAppointmentHostingView.RowCount; i++)
            {
                row = dgvAppointmentHostingView.GetDataRow(i);
                // The unboxing cast requires "check" to hold a bool. A DBNull value here throws.
                Boolean ischeck = (Boolean)row["check"];
                if (ischeck)
                {
                    if (!selectIndexList.Contains(i))
                    {
                        selectIndexList.Add(i);
                    }
                }
                row = null;
            }
            // With nothing marked, a tip is shown and the method returns before any prompt or
            // counter change.
            if (selectIndexList.Count <= 0)
            {
                GlobalData.showTip("请先选择待撤消的记录");
                return;
            }

            maiDanCount = selectIndexList.Count;
            if (maiDanCount == 0)
            {
                return;
            }
            // For example, three marked rows produce a prompt that shows 3. Only Yes goes on.
            if (MessageUtility.ShowTipsYesNo("您选中了" + maiDanCount + "条记录，确定要撤销吗？") != DialogResult.Yes)
            {
                return;
            }

            string applyType;
            string applyNo;
            DataRow dr = null;
            // Warning pass. apply_type "6" is a confirmed record and "7" is cancel-pending.
            // Answering No to either warning ends the whole batch before any cancel request is
            // sent, so nothing is partly cancelled.
            for (int i = 0; i < maiDanCount; i++)
            {
                dr = dgvAppointmentHostingView.GetDataRow(selectIndexList[i]);
                applyType = Convert.ToString(dr["apply_type"]);
                applyNo = Convert.ToString(dr["apply_no"]);

                if (applyType.Equals("6"))
                {
                    // Answering Yes only moves the check on to the next row. That record stays in
                    // the list and is still sent in the second pass.
                    if (Alnonex.Framework.UIFrame.MsgBoxUtility.ShowTipsYesNo("您选中的预约单号为" + applyNo + "的记录是已确权的托管记录，不能删除！您确定要继续删除吗？")
                == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
                if (applyType.Equals("7"))
                {
                    if (MessageUtility.ShowTipsYesNo("您选中的预约单号为" + applyNo + "的记录是申请取消的托管记录，不能删除！您确定要继续删除吗？")
                        == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
                dr = null;
            }
            // The expected request count is stored and the response count reset before the first
            // request goes out, so every response for this batch is counted.
            GlobalData.maiDanRequestRemoveCount = maiDanCount;
            GlobalData.maiDanResponseRemoveCount = 0;
            //撤销
            string clientName = "";
            // These locals are reused on every iteration. Each one is overwritten from the current
            // row before the delegate call.
            decimal currDate = 0;
            decimal currTime = 0;
            decimal backAmount = 0;
            decimal applyCount = 0;
            decimal approvalCount = 0;
            string cancelOperator = "";
            decimal cancelDate = 0;
            DataRow dataRow = null;
            // Second pass sends one cancel request per selected row, in grid order. It re-reads
            // apply_type and apply_no from the row.
            for (int i = 0; i < maiDanCount; i++)
            {
                dataRow = dgvAppointmentHostingView.GetDataRow(selectIndexList[i]);

                clientName = Convert.ToString(dataRow["client_name"]);//账户
                // Dates and times are read as decimals, so null cells would fail Convert here.
                currDate = Convert.ToDecimal(dataRow["curr_date"]);   //日期
                currTime = Convert.ToDecimal(dataRow["curr_time"]);   //时间
                backAmount = Convert.ToDecimal(dataRow["back_amount"]);//金额
                applyCount = Convert.ToDecimal(dataRow["apply_count"]);//申请数量
                approvalCount = Convert.ToDecimal(dataRow["approval_count"]);//确认数量

                cancelOperator = Convert.ToString(dataRow["cancel_operator"]);//撤销人

                cancelDate = Convert.ToDecimal(dataRow["cancel_date"]);//撤销日期

                applyType = Convert.ToString(dataRow["apply_type"]);
                applyNo = Convert.ToString(dataRow["apply_no"]);//申请编号
                // The delegate is called synchronously. There is no try here, so an exception from
                // a conversion or from the delegate stops the loop. Rows before it have already
                // been sent, and the request count still holds the full batch size.
                CancleAppointmentHostingCode(clientName, currDate, currTime, backAmount,
                    applyCount, approvalCount, cancelOperator, cancelDate,applyType,applyNo);

                dataRow = null;
            }
        }

        /// <summary>
        /// Public, so this can be called without a click. Sender and event args are not read.
        /// </summary>
        public void hsButton21_Click_1(object sender, EventArgs e)
        {

            // Dates are yyyyMMdd numbers, so numeric order matches date order. For example, 15
            // June 2015 becomes 20150615. The defaults cover 19000101 through today.
            decimal startDate = 19000101;
            decimal endDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));

            if (!"".Equals(dtpCPStartTime.Value.ToString("yyyyMMdd")))
            {
                startDate = Convert.ToDecimal(dtpCPStartTime.Value.ToString("yyyyMMdd"));
            }
            if (!"".Equals(dtpCPEndTime.Value.ToString("yyyyMMdd")))
            {
                endDate = Convert.ToDecimal(dtpCPEndTime.Value.ToString("yyyyMMdd"));
            }
            // An inverted range is rejected with a tip and no query is made.
            if (startDate > endDate)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }
            // Equal start and end dates pass the check above, so a one-day query is allowed. Both
            // bounds go to the delegate as yyyyMMdd decimals.
            AppAccountQuery(startDate, endDate);
        }

        private void dgvAppointmentHostingView_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = dgvAppointmentHostingView.CalcHitInfo(new Point(e.X, e.Y));
            // Only a single left click on a data row in the first column toggles the mark. Header
            // hits have negative row handles, and double clicks are left to the DoubleClick
            // handler.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // AbsoluteIndex is the column's position in the Columns collection. Column moving
                // is turned off in InitializeComponent, so users cannot drag another column into
                // that position.
                if ((hitInfo.RowHandle >= 0) && (hitInfo.Column != null) && (hitInfo.Column.AbsoluteIndex == 0))
                {	//不选择表头，且选择第一列
                    DataRow tempApplyDataRow = dgvAppointmentHostingView.GetDataRow(hitInfo.RowHandle);
                    bool temp = false;
                    if (tempApplyDataRow != null)
                    {
                        // The cast needs "check" to hold a bool, so a DBNull cell throws here.
                        temp = (bool)tempApplyDataRow["check"];
                    }
                    if (temp)
                    {
                        dgvAppointmentHostingView.GetDataRow(hitInfo.RowHandle)["check"] = false;
                    }
                    else
                    {
                        dgvAppointmentHostingView.GetDataRow(hitInfo.RowHandle)["check"] = true;
                    }
                }
            }
        }

        private void dgvAppointmentHosting_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the batch cancel, a single record of type "6" or "7" is refused outright
            // here. Only other types reach the confirmation prompt.
            DataRow row = dgvAppointmentHostingView.GetFocusedDataRow();
            if (row == null)
            {
                
            } else if (Convert.ToString(row["apply_type"]).Equals("6"))
            {
                GlobalData.showTip("已确权的托管记录不能取消！");
            } else if (Convert.ToString(row["apply_type"]).Equals("7"))
            {
                GlobalData.showTip("申请取消的托管记录不能取消！");
            }
            else
            {
                // The try covers the prompt, every field conversion and the delegate call. Any
                // exception becomes a tip instead of leaving the event handler.
                try
                {
                    string info = "确定要取消预约吗？";
                    if (MessageUtility.ShowTipsYesNo(info) == DialogResult.Yes)
                    {

                        // Unlike the batch path, this call leaves the GlobalData request and
                        // response counters unchanged.
                        CancleAppointmentHostingCode(Convert.ToString(row["client_name"]), Convert.ToDecimal(row["curr_date"]), Convert.ToDecimal(row["curr_time"]),
                            Convert.ToDecimal(row["back_amount"]), Convert.ToDecimal(row["apply_count"]), Convert.ToDecimal(row["approval_count"]),
                            Convert.ToString(row["cancel_operator"]), Convert.ToDecimal(row["cancel_date"]), Convert.ToString(row["apply_type"]), Convert.ToString(row["apply_no"]));
                    }
                }
                catch (Exception ex)
                {
                    GlobalData.showTip(ex.Message);
                }
            }
        }

        /// <summary>
        /// Clears both date pickers and re-enables the query button, ready for a new search.
        /// </summary>
        public void clearAppointmentHostingPanel()
        {
            dtpCPStartTime.Clear();
            dtpCPEndTime.Clear();
            hsButton21.Enabled = true;
        }

        /// <summary>
        /// This changes only the shown text. Underlying cell values, which the cancel code reads,
        /// stay raw codes.
        /// </summary>
        private void dgvAppointmentHostingView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Each if tests one FieldName. A column has only one, so at most one branch applies,
            // and columns not listed keep their default text.
            if (e.Column.FieldName == "apply_type")
            {
                e.DisplayText = TradeDataDic.getApplyType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "apply_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "picking_type")
            {
                e.DisplayText = TradeDataDic.getPickingType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "appraisal_fare")
            {
                e.DisplayText = tradeBizUnity.dealAppraisalFare(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "latefee")
            {
                // The latefee column is restyled red and bold on every display-text event for it.
                // The style applies to the whole column.
                e.Column.AppearanceCell.ForeColor = Color.FromArgb(232, 54, 51);
                e.Column.AppearanceCell.Font = new Font("宋体", 9, FontStyle.Bold);
            }
        }

        #region Dispose & InitializeComponent & Declare

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose only runs the
        /// base disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top strip holding the select-all, clear, cancel and query buttons and both date
        /// pickers, above a grid that fills the rest, and wires every handler in this class. No
        /// grid columns are defined here.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelAppointmentHosting = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel49 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvAppointmentHosting = new DevExpress.XtraGrid.GridControl();
            this.dgvAppointmentHostingView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel50 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnAppointmentAllClear = new Alnonex.Framework.HSControls.hsButton();
            this.btnAppointmentAllCheck = new Alnonex.Framework.HSControls.hsButton();
            this.btnCPCancle = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton21 = new Alnonex.Framework.HSControls.hsButton();
            this.dtpCPEndTime = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpCPStartTime = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelAppointmentHosting.SuspendLayout();
            this.hsPanel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentHosting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentHostingView)).BeginInit();
            this.hsPanel50.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelAppointmentHosting
            // 
            this.hsPanelAppointmentHosting.Controls.Add(this.hsPanel49);
            this.hsPanelAppointmentHosting.Controls.Add(this.hsPanel50);
            this.hsPanelAppointmentHosting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelAppointmentHosting.Location = new System.Drawing.Point(0, 0);
            this.hsPanelAppointmentHosting.Name = "hsPanelAppointmentHosting";
            this.hsPanelAppointmentHosting.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelAppointmentHosting.TabIndex = 22;
            // 
            // hsPanel49
            // 
            this.hsPanel49.Controls.Add(this.dgvAppointmentHosting);
            this.hsPanel49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel49.Location = new System.Drawing.Point(0, 42);
            this.hsPanel49.Name = "hsPanel49";
            this.hsPanel49.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel49.TabIndex = 3;
            // 
            // dgvAppointmentHosting
            // 
            this.dgvAppointmentHosting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAppointmentHosting.Location = new System.Drawing.Point(0, 0);
            this.dgvAppointmentHosting.MainView = this.dgvAppointmentHostingView;
            this.dgvAppointmentHosting.Name = "dgvAppointmentHosting";
            this.dgvAppointmentHosting.Size = new System.Drawing.Size(1325, 185);
            this.dgvAppointmentHosting.TabIndex = 2;
            this.dgvAppointmentHosting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvAppointmentHostingView});
            this.dgvAppointmentHosting.DoubleClick += new System.EventHandler(this.dgvAppointmentHosting_DoubleClick);
            // 
            // dgvAppointmentHostingView
            // 
            this.dgvAppointmentHostingView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvAppointmentHostingView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvAppointmentHostingView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvAppointmentHostingView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvAppointmentHostingView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvAppointmentHostingView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvAppointmentHostingView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvAppointmentHostingView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvAppointmentHostingView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvAppointmentHostingView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvAppointmentHostingView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvAppointmentHostingView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvAppointmentHostingView.ColumnPanelRowHeight = 26;
            this.dgvAppointmentHostingView.GridControl = this.dgvAppointmentHosting;
            this.dgvAppointmentHostingView.GroupRowHeight = 23;
            this.dgvAppointmentHostingView.Name = "dgvAppointmentHostingView";
            this.dgvAppointmentHostingView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvAppointmentHostingView.OptionsMenu.EnableColumnMenu = false;
            this.dgvAppointmentHostingView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvAppointmentHostingView.OptionsView.ColumnAutoWidth = false;
            this.dgvAppointmentHostingView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvAppointmentHostingView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvAppointmentHostingView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
            this.dgvAppointmentHostingView.OptionsView.ShowGroupPanel = false;
            this.dgvAppointmentHostingView.OptionsView.ShowIndicator = false;
            this.dgvAppointmentHostingView.RowHeight = 23;
            this.dgvAppointmentHostingView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvAppointmentHostingView_CustomColumnDisplayText);
            this.dgvAppointmentHostingView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvAppointmentHostingView_MouseDown);
            // 
            // hsPanel50
            // 
            this.hsPanel50.Controls.Add(this.btnAppointmentAllClear);
            this.hsPanel50.Controls.Add(this.btnAppointmentAllCheck);
            this.hsPanel50.Controls.Add(this.btnCPCancle);
            this.hsPanel50.Controls.Add(this.hsButton21);
            this.hsPanel50.Controls.Add(this.dtpCPEndTime);
            this.hsPanel50.Controls.Add(this.dtpCPStartTime);
            this.hsPanel50.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel50.Location = new System.Drawing.Point(0, 0);
            this.hsPanel50.Name = "hsPanel50";
            this.hsPanel50.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel50.TabIndex = 4;
            // 
            // btnAppointmentAllClear
            // 
            this.btnAppointmentAllClear.BackColor = System.Drawing.Color.Transparent;
            this.btnAppointmentAllClear.CustomTheme = false;
            this.btnAppointmentAllClear.Location = new System.Drawing.Point(67, 8);
            this.btnAppointmentAllClear.Name = "btnAppointmentAllClear";
            this.btnAppointmentAllClear.Size = new System.Drawing.Size(57, 23);
            this.btnAppointmentAllClear.TabIndex = 6;
            this.btnAppointmentAllClear.Text = "清空";
            this.btnAppointmentAllClear.UseVisualStyleBackColor = false;
            this.btnAppointmentAllClear.Click += new System.EventHandler(this.btnAppointmentAllClear_Click);
            // 
            // btnAppointmentAllCheck
            // 
            this.btnAppointmentAllCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnAppointmentAllCheck.CustomTheme = false;
            this.btnAppointmentAllCheck.Location = new System.Drawing.Point(2, 8);
            this.btnAppointmentAllCheck.Name = "btnAppointmentAllCheck";
            this.btnAppointmentAllCheck.Size = new System.Drawing.Size(57, 23);
            this.btnAppointmentAllCheck.TabIndex = 5;
            this.btnAppointmentAllCheck.Text = "全选";
            this.btnAppointmentAllCheck.UseVisualStyleBackColor = false;
            this.btnAppointmentAllCheck.Click += new System.EventHandler(this.btnAppointmentAllCheck_Click);
            // 
            // btnCPCancle
            // 
            this.btnCPCancle.BackColor = System.Drawing.Color.Transparent;
            this.btnCPCancle.CustomTheme = false;
            this.btnCPCancle.Location = new System.Drawing.Point(174, 8);
            this.btnCPCancle.Name = "btnCPCancle";
            this.btnCPCancle.Size = new System.Drawing.Size(85, 23);
            this.btnCPCancle.TabIndex = 4;
            this.btnCPCancle.Text = "撤销";
            this.btnCPCancle.UseVisualStyleBackColor = false;
            this.btnCPCancle.Click += new System.EventHandler(this.btnCPCancle_Click);
            // 
            // hsButton21
            // 
            this.hsButton21.BackColor = System.Drawing.Color.Transparent;
            this.hsButton21.CustomTheme = false;
            this.hsButton21.Location = new System.Drawing.Point(758, 9);
            this.hsButton21.Name = "hsButton21";
            this.hsButton21.Size = new System.Drawing.Size(57, 23);
            this.hsButton21.TabIndex = 3;
            this.hsButton21.Text = "查询";
            this.hsButton21.UseVisualStyleBackColor = false;
            this.hsButton21.Click += new System.EventHandler(this.hsButton21_Click_1);
            // 
            // dtpCPEndTime
            // 
            this.dtpCPEndTime.LabelText = "结束日期";
            this.dtpCPEndTime.Location = new System.Drawing.Point(523, 10);
            this.dtpCPEndTime.Name = "dtpCPEndTime";
            this.dtpCPEndTime.Size = new System.Drawing.Size(220, 21);
            this.dtpCPEndTime.TabIndex = 1;
            this.dtpCPEndTime.Value = new System.DateTime(2016, 11, 22, 15, 30, 31, 656);
            // 
            // dtpCPStartTime
            // 
            this.dtpCPStartTime.LabelText = "开始日期";
            this.dtpCPStartTime.LoadTodayEachTime = false;
            this.dtpCPStartTime.Location = new System.Drawing.Point(299, 10);
            this.dtpCPStartTime.Name = "dtpCPStartTime";
            this.dtpCPStartTime.Size = new System.Drawing.Size(220, 21);
            this.dtpCPStartTime.TabIndex = 0;
            this.dtpCPStartTime.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCAppointment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelAppointmentHosting);
            this.Name = "UCAppointment";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelAppointmentHosting.ResumeLayout(false);
            this.hsPanel49.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentHosting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentHostingView)).EndInit();
            this.hsPanel50.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
