/*
 * Builds and sends requests to book an item, cancel a booking and place buy orders, then shows
 * each result to the user; it also saves and restores the selected grid row around data refreshes.
 * Each request method follows the same steps: it checks T2, takes an IT2ESBMessage, fills parallel
 * key and value lists (user_token or password depending on HttpCommunicationClass.isTongYiDengLu),
 * passes them to requestMessLog with a callback, and releases the message in a finally block. Each
 * callback runs dealT2Package, and then a Deal* method queues a pool work item that uses
 * BeginInvoke to get back to the UI thread, checking IsHandleCreated and IsDisposed before each
 * step. The get* and select* helpers share the fields indexCount and index: a get call must run
 * before rebinding and the matching set or select call after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;

using System.Data;
using System.Data.SQLite;
using Alnonex.Framework.Entity;
using AddIns_Global_View;
using System.Net.NetworkInformation;
using Alnonex.Framework.Quote;
using Microsoft.VisualBasic.PowerPacks;
using System.Security.Cryptography;
using DevExpress.XtraEditors.Repository;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{    
    /// <summary>
    /// aView是addIn的入口类
    /// </summary>
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Clears the status line and passes dt through dealCodeTypeDT on the caller's thread, then
        /// runs addRowNumberAndCheck on a pool thread and binds the result on the UI thread.
        /// Nothing happens when the handle is not yet created or the control is disposed, and that
        /// check is repeated before each thread hop because the view can close between them.
        /// </summary>
        void DealAppAccountData(DataTable dt)
        {
            sstUserInfo("");
            dt = dealCodeTypeDT(dt);
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    DataTable tempDt =addRowNumberAndCheck(dt);
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        // Grid DataSource and selection changes are made inside BeginInvoke, so
                        // they run on the UI thread that owns the control.
                        this.BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // A null from addRowNumberAndCheck counts as failure: the status
                                // line shows the message plus T2errorInfo and the grid keeps its
                                // previous rows.
                                if (tempDt == null)
                                {
                                    sstUserInfo("获取预约信息失败！" + T2errorInfo);
                                    return;
                                }
                                if (tempDt != null)
                                {
                                    sstUserInfo("");
                                    // An empty table is still bound, so the grid is cleared rather
                                    // than left with old rows; this applies only when appPanelGrid
                                    // is true.
                                    if (tempDt.Rows.Count <= 0)
                                    {
                                        if (appPanelGrid)
                                        {
                                            ucTrade1.UcAppointment1.DgvAppointmentHosting.DataSource = tempDt;
                                        }
                                    }
                                    else
                                    {
                                        if (appPanelGrid)
                                        {
                                            //先比较数据是否相同，相同则不绑定数据源
                                            DataTable realDt = (DataTable)ucTrade1.UcAppointment1.DgvAppointmentHosting.DataSource;
                                            // areChecked stays false when the grid has no bound
                                            // table yet, so the first load always binds.
                                            bool areChecked = false;
                                            if (realDt != null)
                                            {
                                                areChecked = CompareTwoDataTableCheck(realDt, tempDt);
                                            }
                                            // Binding only when CompareTwoDataTableCheck reports a
                                            // difference keeps the current selection and scroll
                                            // position when a refresh returns the same data.
                                            if (!areChecked)
                                            {
                                                ucTrade1.UcAppointment1.DgvAppointmentHosting.DataSource = tempDt;
                                                // indexCount is the row saved earlier, for example
                                                // by getSelectIndexNew, and it is restored only
                                                // while it is in range. With indexCount 5 and 3
                                                // rows, the grid keeps its default focus.
                                                if (tempDt.Rows.Count > indexCount)
                                                {
                                                    ucTrade1.UcAppointment1.DgvAppointmentHostingView.SelectRow(indexCount);
                                                    ucTrade1.UcAppointment1.DgvAppointmentHostingView.FocusedRowHandle = indexCount;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                    }
                });
            }
        }
        /// <summary>
        /// Sends a booking request with function number 619512; the reply comes back through
        /// OnReceivedDataTableBookOpr. Each parameter goes into values at the same position as its
        /// name in keys, so both lists must be changed together when a field is added or removed.
        /// </summary>
        void AppointmentHostingCode(string otc_code,
            string otc_name,
            string trustee_unit,
            decimal issue_price,
            decimal apply_count,
            decimal apply_date,
            decimal appraisal_fare,
            decimal trustee_fare,
            decimal storage_fare,
            string picking_address,
            decimal latefee,
            string picking_type,
            string addressx,
            string Mobile,
            string accept_name)
        {
            // When T2 is not connected the tip is shown, but the method returns only when T2 is
            // null. A disconnected, non-null T2 still reaches the send path, and any exception
            // there is handled by the catch below.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }
            // The message is taken before the try, so the finally block releases it on every later
            // path, including the return inside catch.
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619512);
            esbmsg.SystemNo = 2;
            try
            {
                // isTongYiDengLu chooses the credential pair: user_token with
                // GlobalData.userToken, otherwise password with GlobalData.password. The other 24
                // of the 25 pairs are the same in both branches.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> keys = new List<string> { 
                    "client_id","user_token","fund_account","op_branch_no","branch_no","op_entrust_way","otc_code",
                "otc_name","otc_account","trustee_unit","issue_price","apply_count","apply_date","appraisal_fare",
                "apply_type","trustee_fare","storage_fare","picking_address","latefee","picking_type","addressx",
                "Mobile","accept_name","otcexch_type","op_station"};

                    // Pairs are matched by position. For example, the sixth key op_entrust_way
                    // gets the constant "4" and the fifteenth key apply_type gets the constant
                    // "0"; neither comes from the parameters.
                    List<object> values = new List<object> {
                    GlobalData.account,GlobalData.userToken,GlobalData.fundAccount,11,GlobalData.branchNo,"4",otc_code,
                    otc_name,GlobalData.otcAccount,trustee_unit,issue_price,apply_count,apply_date,appraisal_fare,"0",
                    trustee_fare,storage_fare,picking_address,latefee,picking_type,addressx,Mobile,accept_name,tradeBizUnity.otcexchTypeStr,GlobalData.opStation};


                    // The label, the message, the callback OnReceivedDataTableBookOpr and the two
                    // lists are all handed to requestMessLog in this one call.
                    requestMessLog("预约藏品", esbmsg, OnReceivedDataTableBookOpr, keys, values);
                }
                else
                {
                    List<string> keys = new List<string> { 
                    "client_id","password","fund_account","op_branch_no","branch_no","op_entrust_way","otc_code",
                "otc_name","otc_account","trustee_unit","issue_price","apply_count","apply_date","appraisal_fare",
                "apply_type","trustee_fare","storage_fare","picking_address","latefee","picking_type","addressx",
                "Mobile","accept_name","otcexch_type","op_station"};

                    List<object> values = new List<object> {
                    GlobalData.account,GlobalData.password,GlobalData.fundAccount,11,GlobalData.branchNo,"4",otc_code,
                    otc_name,GlobalData.otcAccount,trustee_unit,issue_price,apply_count,apply_date,appraisal_fare,"0",
                    trustee_fare,storage_fare,picking_address,latefee,picking_type,addressx,Mobile,accept_name,tradeBizUnity.otcexchTypeStr,GlobalData.opStation};


                    requestMessLog("预约藏品", esbmsg, OnReceivedDataTableBookOpr, keys, values);
                }
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                // Runs on every path once esbmsg has been obtained, including the early return
                // from the catch block.
                T2.ReleaseT2Esbmsg(esbmsg);
            }

        }
        /// <summary>
        /// dealT2Package is applied to the reply before DealBookOptData shows the outcome to the
        /// user.
        /// </summary>
        private void OnReceivedDataTableBookOpr(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealBookOptData(dt);
        }
        /// <summary>
        /// The pool work item does no work of its own; it only returns to the UI thread through
        /// BeginInvoke, so the message boxes are owned by that thread.
        /// </summary>
        void DealBookOptData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // A null table means no result rows came back; the error box then
                                // adds T2errorInfo to the text.
                                if (dt == null)
                                {
                                    MessageBox.Show("预约失败！" + T2errorInfo, "预约失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // An empty but non-null table passes both checks and shows no
                                // message at all.
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    DataRow dr = dt.Rows[0];

                                    // A reply counts as success when it has no error_no column or
                                    // when error_no converts to "0". Any other value shows the
                                    // row's error_info.
                                    if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")//成功
                                    {
                                        // A successful booking is announced only when
                                        // tradeSystemPara.isOperationTip is set; otherwise success
                                        // is silent.
                                        if (tradeSystemPara.isOperationTip)
                                        {
                                            string showTipStr = "申请成功";
                                            // A non-empty yuYueTuoGuanReturnTip is used as a
                                            // format template with apply_no as {0}. For example, a
                                            // template ending in "{0}" and apply_no 123 produce
                                            // text ending in "123".
                                            if (GlobalData.yuYueTuoGuanReturnTip != "")
                                            {
                                                showTipStr = String.Format(GlobalData.yuYueTuoGuanReturnTip, dr["apply_no"]);
                                            }
                                            MessageBox.Show(showTipStr, "预约成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("预约失败！" + Convert.ToString(dr["error_info"]), "预约失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }));
                    }
                });
            }
        }
        #region 取消预约
        /// <summary>
        /// Sends a booking cancellation with function number 619513 and callback
        /// OnReceivedDataTableCancleBookOpr, following the same steps as AppointmentHostingCode.
        /// Here op_entrust_way is "7", and apply_type comes from the caller instead of a constant.
        /// </summary>
        void CancleAppointmentHostingCode(string client_name,
            decimal curr_date,
            decimal curr_time,
            decimal back_amount,
            decimal apply_count,
            decimal approval_count,
            string cancel_operator,
            decimal cancel_date,
            string apply_type,
            string apply_no)
        {
            // As with booking, a disconnected but non-null T2 only shows the tip and the method
            // continues; it returns only when T2 is null.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619513);
            esbmsg.SystemNo = 2;
            try
            {
                // Both branches send 17 key/value pairs and differ only in user_token or password.
                // The order in values must match the order in keys.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> keys = new List<string> { 
                    "client_id","user_token","fund_account","op_branch_no","branch_no","op_entrust_way","client_name",
                "curr_date","curr_time","back_amount","apply_count","approval_count","cancel_operator","cancel_date",
                "apply_type","apply_no", "op_station"};

                    List<object> values = new List<object> {
                    GlobalData.account,GlobalData.userToken,GlobalData.fundAccount,11,GlobalData.branchNo,"7",client_name,
                    curr_date,curr_time,back_amount,apply_count,approval_count,cancel_operator,cancel_date,apply_type,apply_no,GlobalData.opStation};

                    requestMessLog("取消预约藏品", esbmsg, OnReceivedDataTableCancleBookOpr, keys, values);
                }
                else
                {
                    List<string> keys = new List<string> { 
                    "client_id","password","fund_account","op_branch_no","branch_no","op_entrust_way","client_name",
                "curr_date","curr_time","back_amount","apply_count","approval_count","cancel_operator","cancel_date",
                "apply_type","apply_no", "op_station"};

                    List<object> values = new List<object> {
                    GlobalData.account,GlobalData.password,GlobalData.fundAccount,11,GlobalData.branchNo,"7",client_name,
                    curr_date,curr_time,back_amount,apply_count,approval_count,cancel_operator,cancel_date,apply_type,apply_no,GlobalData.opStation};

                    requestMessLog("取消预约藏品", esbmsg, OnReceivedDataTableCancleBookOpr, keys, values);
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed here as well; a status message appears only when the
                // connection check fails afterwards.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }
        /// <summary>
        /// Same order as for booking: dealT2Package first, then DealCancleBookOptData.
        /// </summary>
        private void OnReceivedDataTableCancleBookOpr(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealCancleBookOptData(dt);
        }
        /// <summary>
        /// Handles a reply either as a single cancellation or as one reply in a batch, depending on
        /// GlobalData.maiDanRequestRemoveCount. Because every branch runs through BeginInvoke on
        /// the UI thread, replies update the shared counters one at a time.
        /// </summary>
        void DealCancleBookOptData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // A request count of 0 or 1 means a single cancellation, and the
                                // user gets a success or failure box for this reply.
                                if (GlobalData.maiDanRequestRemoveCount <= 1)
                                {
                                    if (dt == null)
                                    {
                                        MessageBox.Show("取消预约失败！" + T2errorInfo, "取消预约失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        DataRow dr = dt.Rows[0];

                                        if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")//成功
                                        {
                                            // On success the serial_no from the first reply row is
                                            // shown, and then btnAllFresh_Click(null, null)
                                            // reloads the lists. A failed cancellation does not
                                            // trigger a reload.
                                            MessageBox.Show("取消预约成功！流水序号为" + dr["serial_no"], "取消预约成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnAllFresh_Click(null, null);
                                        }
                                        else
                                        {
                                            MessageBox.Show("取消预约失败！", "取消预约失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    // Batch mode shows no message for individual replies; it only
                                    // counts them. With 3 requests, the first two replies raise
                                    // the count to 1 and 2, and the third reaches 3, which
                                    // triggers one refresh.
                                    GlobalData.maiDanResponseRemoveCount = GlobalData.maiDanResponseRemoveCount + 1;
                                    if (GlobalData.maiDanResponseRemoveCount >= GlobalData.maiDanRequestRemoveCount)
                                    {
                                        // Setting the request count back to 0 makes the next reply
                                        // go through the single-cancellation branch. This method
                                        // never resets maiDanResponseRemoveCount, so that must be
                                        // zeroed before a new batch for the comparison to work.
                                        GlobalData.maiDanRequestRemoveCount = 0;
                                        btnAllFresh_Click(null, null);
                                    }
                                }
                            }
                        }));
                    }
                });
            }
        }
        #endregion

        #region 公共方法

        
        /// <summary>获取选中的索引</summary>
        /// <param name="dataGridView"></param>
        void getSelectIndexNew(GridView dataGridView)
        {
            // Saves the first entry returned by GetSelectedRows, which is a row handle, into
            // indexCount. With no selection, indexCount keeps its previous value.
            if (dataGridView.SelectedRowsCount > 0)
            {
                indexCount = dataGridView.GetSelectedRows()[0];
            }
        }
        /// <summary>获取选中的索引</summary>
        /// <param name="dataGridView"></param>
        void getSelectIndex(hsDataGridView dataGridView)
        {
            // Saves the Index of the first entry in SelectedRows into indexCount; with no selected
            // rows, the old value stays.
            if (dataGridView.SelectedRows.Count > 0)
            {
                indexCount = dataGridView.SelectedRows[0].Index;
            }
        }
        /// <summary>设置选中的index</summary>
        /// <param name="dataGridView"></param>
        void setSelectRow(hsDataGridView dataGridView)
        {
            //置为选中
            if (dataGridView == null || dataGridView.Rows.Count == 0) return;
            // When the saved index is past the last row, it falls back to row 0. For example, with
            // 4 rows (last index 3) and indexCount 6, row 0 is selected and indexCount becomes 0.
            if ((dataGridView.Rows.Count - 1) < indexCount)
            {
                indexCount = 0;
            }
            dataGridView.Rows[indexCount].Selected = true;
        }
        /// <summary>保存选中的标的代码</summary>
        /// <param name="dataGridView"></param>
        void getSelectHoldCode(hsDataGridView dataGridView)
        {
            // Stores the selected row's otc_code in index for selectHoldRow to find after a
            // reload. The grid's rows must be bound to DataRowView items for the cast to give a
            // row.
            if (dataGridView.SelectedRows.Count > 0)
            {
                //内存中的dt数据行
                DataRow dr = (dataGridView.SelectedRows[0].DataBoundItem as DataRowView).Row;
                index = Convert.ToString(dr["otc_code"]);
            }
        }
        /// <summary>保存选中的委托号</summary>
        /// <param name="dataGridView"></param>
        void getSelectEntrustNo(hsDataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                // If the row is not bound to ObjectView<RevokeDeal>, as returns null and index
                // keeps its previous value.
                ObjectView<RevokeDeal> item = dataGridView.SelectedRows[0].DataBoundItem as ObjectView<RevokeDeal>;
                if (item == null)
                    return;
                RevokeDeal dr = item.Object;
                index = Convert.ToString(dr.entrust_no);
            }
        }
        /// <summary>保存选中的委托号</summary>
        /// <param name="dataGridView"></param>
        void getSelectEntrustNoHis(hsDataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                // Same as getSelectEntrustNo, but the rows must be bound to
                // ObjectView<HistoryRevokeDeal>; otherwise index is left unchanged.
                ObjectView<HistoryRevokeDeal> item = dataGridView.SelectedRows[0].DataBoundItem as ObjectView<HistoryRevokeDeal>;
                if (item == null)
                    return;
                HistoryRevokeDeal dr = item.Object;
                index = Convert.ToString(dr.entrust_no);
            }
        }
        /// <summary>保存选中的成交合同号</summary>
        /// <param name="dataGridView"></param>
        void getSelectDealNoHis(hsDataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                // Reads business_no from rows bound to ObjectView<Deal>; rows bound to any other
                // type leave index unchanged.
                ObjectView<Deal> item = dataGridView.SelectedRows[0].DataBoundItem as ObjectView<Deal>;
                if (item == null)
                    return;
                Deal dr = item.Object;
                index = Convert.ToString(dr.business_no);
            }
        }
        /// <summary>保存选中的成交合同号</summary>
        /// <param name="dataGridView"></param>
        void getSelectDealNo(hsDataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                // Reads business_no from rows bound to ObjectView<HistoryDeal>; rows bound to any
                // other type leave index unchanged.
                ObjectView<HistoryDeal> item = dataGridView.SelectedRows[0].DataBoundItem as ObjectView<HistoryDeal>;
                if (item == null)
                    return;
                HistoryDeal dr = item.Object;
                index = Convert.ToString(dr.business_no);
            }
        }

        /// <summary>
        /// Stores the selected row's serial_no in index, reading it through the bound DataRowView,
        /// the same way getSelectHoldCode reads otc_code.
        /// </summary>
        void getSelectSerialNo(hsDataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                //内存中的dt数据行
                DataRow dr = (dataGridView.SelectedRows[0].DataBoundItem as DataRowView).Row;
                index = Convert.ToString(dr["serial_no"]);
            }
        }
        /// <summary>选中原遍历选中行</summary>
        /// <param name="dataGridView"></param>
        void selectHoldRow(hsDataGridView dataGridView)
        {
            // Scans rows in order and selects the first row whose otc_code cell, as a string,
            // equals index; it stops at that match. When nothing matches, no row is selected.
            // index must not be null, because Equals is called on it.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (index.Equals(Convert.ToString(dataGridView.Rows[i].Cells["otc_code"].Value)))
                {
                    dataGridView.Rows[i].Selected = true;
                    return;
                }
            }
        }
        /// <summary>选中原遍历选中行</summary>
        /// <param name="dataGridView"></param>
        void selectEntrustRow(hsDataGridView dataGridView)
        {
            // Same scan as selectHoldRow, matching index against the entrust_no cell saved by
            // getSelectEntrustNo or getSelectEntrustNoHis.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (index.Equals(Convert.ToString(dataGridView.Rows[i].Cells["entrust_no"].Value)))
                {
                    dataGridView.Rows[i].Selected = true;
                    return;
                }
            }
        }
        /// <summary>选中原遍历选中行</summary>
        /// <param name="dataGridView"></param>
        void selectDealRow(hsDataGridView dataGridView)
        {
            // Same scan, matching index against the business_no cell saved by getSelectDealNo or
            // getSelectDealNoHis.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (index.Equals(Convert.ToString(dataGridView.Rows[i].Cells["business_no"].Value)))
                {
                    dataGridView.Rows[i].Selected = true;
                    return;
                }
            }
        }
        #endregion
        #region 买卖事件
        /// <summary>
        /// 买入操作
        /// </summary>
        /// <param name="code">编码</param>
        void buyOprQuery(string code,string otcexchType)
        {
            // amount and price start at 0 and keep that value for any curItemID that the branches
            // below do not cover.
            var amount = new decimal();
            var price = new decimal();
            // As in the booking methods, only a null T2 stops the request here; a disconnected T2
            // shows the tip and the method goes on to the lock check.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }
            // A locked view returns before any message is taken, so nothing has to be released on
            // this path.
            if (isLock)
            {
                showTip("当前处于锁定状态，请先解锁后再操作！");
                return;
            }
            IT2ESBMessage esbmsg = null;
            // The function number and otc_prop depend on GlobalData.curItemID: btnLeftMaiDanBuy
            // uses 619021 with "0B0", ShengGou and CGSShengGou use 619020 with "7B0", 转让 uses
            // 619050 with "7B0", and every other item uses 619003 with "0B0".
            string otcProp = "0B0";
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                esbmsg = T2.GetT2Esbmsg(0, 619021);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
            {
                // For these items, the code from getStockText and the PanelBuy amount and price
                // are saved to GlobalData.shenGouProductCode, shenGouProductAmount and
                // shenGouProductPrice before the request is sent.
                GlobalData.shenGouProductCode = getStockText();
                shenGouProductAmount = ucTrade1.PanelBuy.NupBuyAmount.Value;
                shenGouProductPrice = ucTrade1.PanelBuy.NupBuyPrice.Value;
                esbmsg = T2.GetT2Esbmsg(0, 619020);
                otcProp = "7B0";

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.转让)//(场内)转让业务
            {
                GlobalData.shenGouProductCode = getStockText();
                shenGouProductAmount = ucTrade1.PanelBuy.NupBuyAmount.Value;
                shenGouProductPrice = ucTrade1.PanelBuy.NupBuyPrice.Value;
                esbmsg = T2.GetT2Esbmsg(0, 619050);
                otcProp = "7B0";
            }
            else { esbmsg = T2.GetT2Esbmsg(0, 619003); }
            esbmsg.SystemNo = 2;
            try
            {
                // Amount and price come from PanelBuy for btnLeftBuy, btnLeftBuyAndSell, 询价挂牌,
                // ShengGou and CGSShengGou, and from UcPreBuy1.PreBuy for btnLeftMaiDanBuy. 转让
                // matches none of these branches, so it sends amount 0 and price 0.
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                    amount = ucTrade1.PanelBuy.NupBuyAmount.Value;
                    price = ucTrade1.PanelBuy.NupBuyPrice.Value;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                {
                    amount = ucTrade1.UcPreBuy1.PreBuy.NupBuyAmount.Value;
                    price = ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.询价挂牌)
                {
                    amount = ucTrade1.PanelBuy.NupBuyAmount.Value;
                    price = ucTrade1.PanelBuy.NupBuyPrice.Value;
                }
                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
                {
                    amount = ucTrade1.PanelBuy.NupBuyAmount.Value;
                    price = ucTrade1.PanelBuy.NupBuyPrice.Value;
                }
                // Both branches send 13 pairs and differ only in the credential. otc_code is the
                // code argument, otcexch_type is the otcexchType argument, op_entrust_way is "7",
                // and anonymous comes from GlobalData.isLstBuyAnonymous.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> keys = new List<string> { 
                    "client_id","user_token","fund_account","op_branch_no","branch_no","otc_code","entrust_amount","entrust_price","otc_prop","otcexch_type","op_entrust_way","op_station","anonymous"};

                    List<object> values = new List<object> {
                    GlobalData.account,GlobalData.userToken,GlobalData.fundAccount,11,GlobalData.branchNo,code,
                    amount,price,otcProp,otcexchType,"7",GlobalData.opStation,GlobalData.isLstBuyAnonymous};
                    requestMessLog("普通委托买单", esbmsg, OnReceivedDataTableBuyOpr, keys, values);
                }
                else
                {
                    List<string> keys = new List<string> { 
                    "client_id","password","fund_account","op_branch_no","branch_no","otc_code","entrust_amount","entrust_price","otc_prop","otcexch_type","op_entrust_way","op_station","anonymous"};

                    List<object> values = new List<object> {
                    GlobalData.account,GlobalData.password,GlobalData.fundAccount,11,GlobalData.branchNo,code,
                    amount,price,otcProp,otcexchType,"7",GlobalData.opStation,GlobalData.isLstBuyAnonymous};
                    requestMessLog("普通委托买单", esbmsg, OnReceivedDataTableBuyOpr, keys, values);
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed; the status line changes only if the connection check
                // then fails.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                // Releases whichever of the four function messages was obtained, on every path
                // after the lock check.
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }
        private void OnReceivedDataTableBuyOpr(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            // The reply's FunctionID is saved in functionID before DealBuyOptData runs, because
            // buyOprQuery can send one of four function numbers that all share this callback.
            functionID = esbmsg.FunctionID;
            DealBuyOptData(dt);
        }
        #endregion
    }
}
