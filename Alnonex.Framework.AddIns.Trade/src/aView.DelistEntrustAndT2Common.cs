/*
 * Builds grid tables for listing and delisting records, sends delist orders, online and offline
 * notices and password changes through T2, and post-processes query result tables. A single delist
 * is sent asynchronously by requestMessLog, and its callback OnReceivedDelistResult reports the
 * outcome on the UI thread. A batch delist runs on a worker thread that calls
 * SynchronousDelistEntrust for each item and can ask the user whether to continue after a failure.
 * Both paths set isResh and call GetListingDetail with the direction opposite to
 * GlobalData.curDelistDirection. delistPrice and delistStockCode carry the order's price and code
 * from the request to its callback, and dealT2Package leaves the parsed server error text in
 * T2errorInfo for the message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Quote;
using System.Threading;

using System.Security.Cryptography;
using Microsoft.Win32;
using System.Xml.Serialization;
using Microsoft.Win32.SafeHandles;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {

        /// <summary>
        /// 初始化摘牌交易的数据
        /// </summary>
        /// <returns></returns>
        public DataTable initMoveListingData(DataTable dataTable)
        {
            // Builds the delist grid's schema. Entrust number, client name, level price and amount
            // are copied from each input row, while code and name come from
            // GlobalData.curListingCode and curListingName, so every row shows the currently
            // selected listing.
            DataTable dt = new DataTable();
            dt.Columns.Add("entrust_no", typeof(System.String));
            dt.Columns.Add("stockCode", typeof(System.String));
            dt.Columns.Add("stockName", typeof(System.String));
            dt.Columns.Add("customer", typeof(System.String));
            dt.Columns.Add("price", typeof(System.String));
            dt.Columns.Add("Amount", typeof(int));
            //声明DataRow，用来添加行  
            if (dataTable == null || dataTable.Rows.Count <= 0)
            {
                // A null or empty input still returns the empty schema, so a grid bound to the
                // result keeps its columns.
                return dt;
            }

            DataRow row = null;
            for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
            {
                row = dt.NewRow();
                row["entrust_no"] = dataTable.Rows[i]["entrust_no"];
                row["stockCode"] = GlobalData.curListingCode;
                row["stockName"] = GlobalData.curListingName;
                row["customer"] = dataTable.Rows[i]["client_name"];
                row["price"] = dataTable.Rows[i]["level_price"];
                // "amount" resolves to the "Amount" column because DataTable column lookup falls
                // back to a case-insensitive match when no column has the exact-case name.
                row["amount"] = dataTable.Rows[i]["amount"];
                dt.Rows.Add(row);
                row = null;
            }

            return dt;
        }

        /// <summary>
        /// 初始化挂牌交易的数据
        /// </summary>
        /// <returns></returns>
        public DataTable initListingData(DataTable dataTable)
        {
            // Same columns as initMoveListingData plus a check column preset to true, a direction
            // text column and an empty colOpr column.
            DataTable dt = new DataTable();
            dt.Columns.Add("check", typeof(System.Boolean));
            dt.Columns.Add("entrust_no", typeof(System.String));
            dt.Columns.Add("stockCode", typeof(System.String));
            dt.Columns.Add("stockName", typeof(System.String));
            dt.Columns.Add("customer", typeof(System.String));
            dt.Columns.Add("price", typeof(System.String));
            dt.Columns.Add("Amount", typeof(int));
            dt.Columns.Add(new DataColumn("direction", typeof(System.String)));
            dt.Columns.Add(new DataColumn("colOpr", typeof(System.String)));
            //声明DataRow，用来添加行  
            if (dataTable == null || dataTable.Rows.Count <= 0)
            {
                return dt;
            }

            DataRow row = null;
            for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
            {
                row = dt.NewRow();
                row["check"] = true;
                row["colOpr"] = "";
                // The direction text comes from global state rather than the input row, so it is
                // identical on every row: "1" gives 转让 and any other value, including null, gives
                // 采购.
                if (GlobalData.curDelistDirection == "1")
                {
                    row["direction"] = "转让";

                }
                else
                {
                    row["direction"] = "采购";
                }
                row["entrust_no"] = dataTable.Rows[i]["entrust_no"];
                row["stockCode"] = GlobalData.curListingCode;
                row["stockName"] = GlobalData.curListingName;
                row["customer"] = dataTable.Rows[i]["client_name"];
                row["price"] = dataTable.Rows[i]["level_price"];
                row["amount"] = dataTable.Rows[i]["amount"];
                dt.Rows.Add(row);
                row = null;
            }
            // When GlobalData.isSortGuaPaiRecord is set, DataView.ToTable returns a new table in
            // the view's sort order. For example, amounts 5, 20, 10 become 20, 10, 5; otherwise
            // rows keep the input order.
            if (GlobalData.isSortGuaPaiRecord == true)
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "amount desc";
                dt = dv.ToTable();
            }
            return dt;
        }

        /// <summary>
        /// 摘牌委托
        /// </summary>
        /// <param name="listInfo"></param>
        private void doDelistEntrust(ListingInfo listInfo)
        {
            // A dropped connection or a locked screen shows a tip and returns before any message
            // is taken from T2, so nothing is sent and nothing needs releasing.
            if (T2 == null || (!T2.Connected))
            {
                showTip("交易通讯已断开！");
                return;
            }
            if (isLock == true)
            {
                showTip("当前处于锁定状态，请先解锁后再操作！");
                return;
            }

            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 310971);

            esbmsg.SystemNo = 2;
            try
            {
                #region 收集请求参数
                // The name and value lists are parallel: entry i of one pairs with entry i of the
                // other. requestMessLog copies them by index over the names list, so the values
                // list must be at least as long.
                List<string> listRequestName = new List<string>() { "account", "login_pwd", "entrust_no", "stock_code", "entrust_bs", "level_price", "entrust_amount", "anonymous" };
                List<object> listRequestValue = new List<object> { GlobalData.account, GlobalData.password, listInfo.EntrustNO, listInfo.StockCode, listInfo.EntrustDirection, listInfo.Price, listInfo.DelistAmount, GlobalData.ZhaiIsLstAnonymous };
                // These fields hold the order's code and price until OnReceivedDelistResult runs
                // later, so it can refresh the listing detail for the same instrument.
                delistStockCode = listInfo.StockCode;
                delistPrice = listInfo.Price;
                // Passing a callback makes requestMessLog send a copy of the message on its own
                // thread, so this method returns without waiting for the reply.
                requestMessLog("摘牌委托", esbmsg, OnReceivedDelistResult, listRequestName, listRequestValue);
                #endregion 收集请求参数
            }
            catch (Exception)
            {
                // An exception is reported in the status area only when the connection has
                // dropped; any other exception is ignored.
                if (T2 == null || (!T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                // Releasing here is possible right after the hand-off because the asynchronous
                // send uses requestMessLog's copy of the message, not this one.
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// 同步发送批量摘牌
        /// </summary>
        /// <param name="listInfo"></param>
        /// <returns></returns>
        private string SynchronousDelistEntrust(ListingInfo listInfo)
        {
            // The lock state is checked by batchDelistEntrust, the caller, once before its loop
            // starts.
            if (T2 == null || (!T2.Connected))
            {
                showTip("交易通讯已断开！");
            }

            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 310971);

            esbmsg.SystemNo = 2;
            try
            {
                #region 收集请求参数
                DataTable dt = null;
                List<string> listRequestName = new List<string>() { "account", "login_pwd", "entrust_no", "stock_code", "entrust_bs", "level_price", "entrust_amount", "anonymous" };
                // The anonymous flag comes from PiLiangZhaiIsLstBuyAnonymous here, whereas
                // doDelistEntrust uses ZhaiIsLstAnonymous.
                List<object> listRequestValue = new List<object> { GlobalData.account, GlobalData.password, listInfo.EntrustNO, listInfo.StockCode, listInfo.EntrustDirection, listInfo.Price, listInfo.DelistAmount, GlobalData.PiLiangZhaiIsLstBuyAnonymous };
                // With a null callback, requestMessLog only writes the log line. The request is
                // sent once, by the blocking GetDataTable call below.
                requestMessLog("摘牌委托", esbmsg, null, listRequestName, listRequestValue);
                dt = T2.GetDataTable(esbmsg, listRequestName, listRequestValue, 5000);
                responseMessLog(esbmsg, dt);
                // The outcome is encoded in the returned string: "success" plus the entrust number
                // on success (e.g. "success1024"), the bare entrust number on a server error,
                // "请求超时！" when no rows come back, or the exception message. batchDelistEntrust
                // tests it with Contains("success").
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // A reply with no error_no column, or with error_no equal to "0", counts as
                    // success.
                    if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0")
                    {
                        return "success" + listInfo.EntrustNO;
                    }
                    else
                    {
                        return Convert.ToString(listInfo.EntrustNO);
                    }
                }
                else
                {
                    return "请求超时！";
                }
                #endregion 收集请求参数
            }
            catch (Exception ex)
            {
                // The exception message is always returned to the batch loop; the status area is
                // updated only when the connection is gone.
                if (T2 == null || (!T2.Connected))
                {
                    sstUserInfo(ex.Message);
                }
                return ex.Message;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }


        /// <summary>
        /// Sends the delist orders one after another on a new thread. Result boxes are posted with
        /// BeginInvoke, while the continue question uses Invoke because the loop needs the user's
        /// answer before it goes on.
        /// </summary>
        private void batchDelistEntrust(List<ListingInfo> ListingInfos)
        {
            if (isLock == true)
            {
                showTip("当前处于锁定状态，请先解锁后再操作！");
                return;
            }
            new Thread(new ThreadStart(() =>
                {
                    // Any exception on the worker thread is swallowed here, because an unhandled
                    // exception on a plain Thread would end the process.
                    try
                    {
                        for (int i = 0; i < ListingInfos.Count; i++)
                        {
                            string isOK = SynchronousDelistEntrust(ListingInfos[i]);
                            if (isOK.Contains("success") == true)//如果批量摘单成功，则继续批量摘单
                            {
                                // With several items, successes pass silently until the last one,
                                // which shows a single success box. For example, three orders that
                                // all succeed produce one box after the third.
                                if (ListingInfos.Count > 1)
                                {
                                    if (i == ListingInfos.Count - 1)
                                    {
                                        if (this.IsHandleCreated == true && this.IsDisposed == false)
                                        {
                                            BeginInvoke(new Action(() =>
                                            {
                                                MessageBox.Show("委托成功！", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }));
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    // Substring(7) removes the seven-character "success" prefix,
                                    // leaving the entrust number; this branch handles a one-item
                                    // batch.
                                    string EntrustNO = isOK.Substring(7);
                                    if (this.IsHandleCreated == true && this.IsDisposed == false)
                                    {
                                        BeginInvoke(new Action(() =>
                                        {
                                            MessageBox.Show("委托成功！", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }));
                                    }
                                    break;
                                }


                            }
                            else//摘单失败，如果是最后一个则不提示是否继续
                            {
                                // A failure on the last item shows the returned text (error
                                // entrust number, timeout text or exception message) and ends the
                                // loop without asking.
                                if (i == ListingInfos.Count - 1)
                                {
                                    if (this.IsHandleCreated == true && this.IsDisposed == false)
                                    {
                                        BeginInvoke(new Action(() =>
                                        {
                                            MessageBox.Show("委托失败！" + isOK, "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }));
                                    }
                                    break;
                                }
                                else//摘单失败，不是最后一个则提示是否继续
                                {
                                    // A failure before the last item blocks the worker in Invoke
                                    // until the user answers. Yes moves on to the next item; No,
                                    // or a form whose handle is gone (isContinue stays false),
                                    // stops the loop.
                                    string errorInfo = isOK + "委托失败！！您确定要继续摘单吗？";
                                    bool isContinue = false;
                                    if (this.IsHandleCreated == true && this.IsDisposed == false)
                                    {

                                        Invoke(new Action(() =>
                                        {
                                            if (MessageUtility.ShowTipsYesNo(errorInfo) == DialogResult.Yes)
                                            {
                                                isContinue = true;
                                            }
                                            else
                                            {
                                                isContinue = false;
                                            }
                                        }));

                                    }
                                    if (isContinue == false)
                                    {
                                        break;
                                    }

                                }
                            }


                        }
                        // After the loop, the detail query uses the first item's price and code
                        // with the direction flipped: current direction "1" queries "2", and "2"
                        // queries "1". Any other value refreshes nothing.
                        isResh = true;
                        if (GlobalData.curDelistDirection == "1")
                        {
                            GetListingDetail(ListingInfos[0].Price, ListingInfos[0].StockCode, "2", "");
                        }
                        else if (GlobalData.curDelistDirection == "2")
                        {
                            GetListingDetail(ListingInfos[0].Price, ListingInfos[0].StockCode, "1", "");
                        }
                    }
                    catch
                    {
                    }
                })).Start();
        }

        /// <summary>
        /// 委托响应
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDelistResult(IT2ESBMessage esbmsg, DataTable dt)
        {
            // Reply callback for doDelistEntrust. dealT2Package runs first so that, when dt is
            // null, T2errorInfo already holds the parsed error text shown below.
            responseMessLog(esbmsg, null);
            dealT2Package(esbmsg, dt);
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                // The result passes through a thread-pool item and then BeginInvoke to reach the
                // UI thread. Handle and disposed state are checked at each hop because the form
                // can close in between.
                ThreadPool.QueueUserWorkItem((o) =>
                {
                    if (this.IsHandleCreated == true && this.IsDisposed == false)
                    {
                        BeginInvoke(new Action(() =>
                            {

                                if (this.IsHandleCreated == true && this.IsDisposed == false)
                                {
                                    // A null table is a failure. Every outcome below sets isResh
                                    // and refreshes with the opposite direction, using delistPrice
                                    // and delistStockCode stored by doDelistEntrust.
                                    if (dt == null)
                                    {
                                        MessageBox.Show("委托失败！" + T2errorInfo, "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        isResh = true;
                                        if (GlobalData.curDelistDirection == "1")
                                        {
                                            GetListingDetail(delistPrice, delistStockCode, "2", "");
                                        }
                                        else if (GlobalData.curDelistDirection == "2")
                                        {
                                            GetListingDetail(delistPrice, delistStockCode, "1", "");
                                        }

                                        return;
                                    }
                                    // A non-null table with zero rows matches neither branch, so
                                    // no box is shown and no refresh happens.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        DataRow dr = dt.Rows[0];
                                        if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0")
                                        {
                                            MessageBox.Show("委托成功！", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            isResh = true;
                                            if (GlobalData.curDelistDirection == "1")
                                            {
                                                GetListingDetail(delistPrice, delistStockCode, "2", "");
                                            }
                                            else if (GlobalData.curDelistDirection == "2")
                                            {
                                                GetListingDetail(delistPrice, delistStockCode, "1", "");
                                            }
                                        }
                                        else
                                        {
                                            // A server error shows the error_info column of the
                                            // first row.
                                            MessageBox.Show("委托失败！" + Convert.ToString(dr["error_info"]), "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            isResh = true;
                                            if (GlobalData.curDelistDirection == "1")
                                            {
                                                GetListingDetail(delistPrice, delistStockCode, "2", "");
                                            }
                                            else if (GlobalData.curDelistDirection == "2")
                                            {
                                                GetListingDetail(delistPrice, delistStockCode, "1", "");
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
        /// 发送上线消息
        /// </summary>
        /// <param name="account"></param>
        private void sendOnLineMessage(string account)
        {
            // A dropped connection returns silently, with no tip, unlike the user-initiated
            // requests above.
            if (T2 == null || (!T2.Connected))
            {
                return;
            }
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 331603);
            esbmsg.SystemNo = 2;
            try
            {

                // Sends the account and entrust way "7" directly through AsyGetDataTable with a
                // callback, without requestMessLog, so the request is not written to the send log.
                T2.AsyGetDataTable(esbmsg, OnReceivedDataTableLogin, new List<string>() { "component_stkacct_str", "op_entrust_way" }, new List<object>() { account, "7" });
            }
            catch (Exception)
            {
                if (T2 == null || (!T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbmsg);
            }

        }
        /// <summary>
        /// Shared reply callback for the online and offline notices. Only dealT2Package's error
        /// reporting is applied, and the returned table is otherwise unused.
        /// </summary>
        private void OnReceivedDataTableLogin(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
        }

        /// <summary>
        /// 发送下线消息
        /// </summary>
        /// <param name="account"></param>
        private void sendLoginOutMessage(string account)
        {
            // Same flow as sendOnLineMessage with the same parameters; only the function number
            // differs.
            if (T2 == null || (!T2.Connected))
            {
                return;
            }
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 331602);
            esbmsg.SystemNo = 2;
            try
            {
                T2.AsyGetDataTable(esbmsg, OnReceivedDataTableLogin, new List<string>() { "component_stkacct_str", "op_entrust_way" }, new List<object>() { account, "7" });

            }
            catch (Exception)
            {
                if (T2 == null || (!T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbmsg);
            }

        }

        /// <summary>
        /// Performs a blocking password change. On success with passwordType "2",
        /// GlobalData.password is also updated, which later requests such as the delist orders send
        /// as login_pwd.
        /// </summary>
        private void changePassword(string password, string newPassword, string passwordType)
        {
            if (T2 == null || (!T2.Connected))
            {
                showTip("交易通讯已断开！");
                return;
            }
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 331101);

            esbmsg.SystemNo = 2;
            try
            {
                #region 收集请求参数
                List<string> listRequestName = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "password_type", "new_password", "op_station" };
                List<object> listRequestValue = new List<object> { GlobalData.account, password, GlobalData.fundAccount, 11, GlobalData.branchNo, passwordType, newPassword, GlobalData.opStation };
                // With a null callback, this only logs the request. GetDataTable below sends it
                // with inline lists that hold the same names and values.
                requestMessLog("修改密码", esbmsg, null, listRequestName, listRequestValue);
                DataTable dt = T2.GetDataTable(esbmsg, new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "password_type", "new_password", "op_station" }, new List<object> { GlobalData.account, password, GlobalData.fundAccount, 11, GlobalData.branchNo, passwordType, newPassword, GlobalData.opStation }, 5000);
                responseMessLog(esbmsg, dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0")
                    {
                        if (passwordType == "2")
                        {
                            // The stored password is read from the change dialog's new-password
                            // box, not from the newPassword parameter.
                            GlobalData.password = ucTrade1.UcChangePassword1.TbNewPassword.Value;
                        }
                        MessageBox.Show("密码修改成功！", "密码修改成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("密码修改失败！" + Convert.ToString(dr["error_info"]), "密码修改失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Any reply with rows, success or failure, runs the dialog's cancel handler;
                    // no rows leaves the dialog as it is.
                    ucTrade1.UcChangePassword1.btnChangePasswordCancel_Click(null, null);
                }
                #endregion 收集请求参数
            }
            catch (Exception)
            {
                // Exceptions from the send are routed to dealT2PackageJRES, which shows the server
                // error text from the message body.
                dealT2PackageJRES(esbmsg);
            }
        }
        /// <summary>
        /// 交易错误
        /// </summary>
        /// <param name="esbmsg"></param>
        private void dealT2PackageJRES(IT2ESBMessage esbmsg)
        {
            // Shows a password-change failure, extracting readable text from the message body's
            // error_info.
            responseMessLog(esbmsg, null);
            if (esbmsg == null)
            {
                MessageBox.Show("密码修改失败！", "密码修改失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (esbmsg.MsgBody != null)
            {
                IT2UnPacker ups = T2.GetT2UnPacker(esbmsg.MsgBody);
                if (!ups.IsEmpty())
                {
                    string error_info_modify = "";
                    string error_info = ups.GetStr("error_info");
                    // Splitting on ']' strips bracketed prefixes. For example, "[E1][Bad input]"
                    // splits into "[E1", "[Bad input" and "", which is three pieces, so
                    // strs[1].Substring(1) gives "Bad input". Fewer than three pieces shows the
                    // whole text.
                    string[] strs = error_info.Split(']');
                    if (strs.Length >= 3)
                    {
                        error_info_modify = strs[1].Substring(1);
                    }
                    else
                    {
                        error_info_modify = error_info;
                    }
                    // When the unpacker is empty, T2errorInfo is not updated and the box shows
                    // whatever value it already held.
                    T2errorInfo = error_info_modify;
                }
                T2.ReleaseT2UnPacker(ups);
                MessageBox.Show("密码修改失败！" + T2errorInfo, "密码修改失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 处理交易错误
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void dealT2Package(IT2ESBMessage esbmsg, DataTable dt)
        {
            // Reports a failed request in the status area and, when no table came back, fills
            // T2errorInfo from the message body for callers that show a box.
            responseMessLog(esbmsg, dt);
            if (esbmsg == null)
            {
                sstUserInfo("委托失败！");
            }
            // A nonzero ErrorNo or a missing table both report failure. The server text "无此功能" is
            // replaced with a maintenance notice before display.
            if (esbmsg.ErrorNo != 0 || dt == null)
            {
                if (esbmsg.ErrorInfo.Equals("无此功能"))
                {
                    esbmsg.ErrorInfo = "系统维护中，请稍后操作";
                }
                sstUserInfo("委托失败！" + esbmsg.ErrorInfo);
            }
            if (dt == null)
            {
                // T2errorInfo is cleared first so text from an earlier request is not shown if the
                // body yields nothing.
                T2errorInfo = "";
                if (esbmsg.MsgBody != null)
                {
                    try
                    {
                        IT2UnPacker ups = T2.GetT2UnPacker(esbmsg.MsgBody);
                        if (!ups.IsEmpty())
                        {
                            string error_info_modify = "";
                            string error_no = ups.GetStr("error_no");
                            // This error number is replaced with a fixed explanatory message;
                            // every other error goes through the same ']' trimming as
                            // dealT2PackageJRES.
                            if (error_no == "356624")
                            {
                                error_info_modify = "预约申请失败，此藏品不允许多笔委托。若想继续委托，请在撤销原有预约后，重新提交预约申请。";
                            }
                            else
                            {
                                string error_info = ups.GetStr("error_info");
                                string[] strs = error_info.Split(']');
                                if (strs.Length >= 3)
                                {
                                    error_info_modify = strs[1].Substring(1);
                                }
                                else
                                {
                                    error_info_modify = error_info;
                                }
                            }
                            T2errorInfo = error_info_modify;
                        }
                        T2.ReleaseT2UnPacker(ups);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        #region 错误通知
        private void responseMessLog(IT2ESBMessage esbmsg, DataTable dt)
        {
        }
        #endregion 错误通知
        #region 记录时间戳
        /// <summary>
        /// 记录返回时间戳
        /// </summary>
        /// <param name="FunctionID"></param>
        private void setReturnTime(string FunctionID)
        {
        }
        /// <summary>
        /// 设置查询时间(频繁发送返回false)
        /// </summary>
        /// <param name="FunctionID"></param>
        /// <returns></returns>
        private bool setQueryTime(string FunctionID)
        {
            // Throttles calls per function ID: it returns false if the same ID was accepted less
            // than GlobalData.queryTime ms ago. With queryTime 500, a call at t=0 is accepted,
            // t=300 is rejected, and t=600 is accepted. Rejected calls do not move the stored
            // time, so the window runs from the last accepted call. A queryTime of 0 or less
            // accepts every call.
            try
            {
                // query_lock serializes the check-and-update on functionTime, so two threads
                // cannot both pass the window for the same ID.
                lock (query_lock)
                {
                    if (GlobalData.queryTime > 0)
                    {
                        if (functionTime.ContainsKey(FunctionID))
                        {
                            //验证时间是否在允许的范围内
                            DateTime beginTime = functionTime[FunctionID];
                            TimeSpan ts = DateTime.Now.Subtract(beginTime).Duration();
                            if (ts.TotalMilliseconds < GlobalData.queryTime)
                            {
                                return false;
                            }
                            functionTime[FunctionID] = DateTime.Now;
                            GlobalData.WriteLogToFileTest(FunctionID + "   " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            return true;
                        }
                        else
                        {
                            functionTime.Add(FunctionID, DateTime.Now);
                            GlobalData.WriteLogToFileTest(FunctionID + "   " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            return true;
                        }

                    }
                    else
                    {
                        GlobalData.WriteLogToFileTest(FunctionID + "   " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        return true;
                    }
                }
            }
            catch
            {
                // Any exception accepts the call instead of blocking the query.
                return true;
            }
        }
        #endregion 记录时间戳

        #region 数据请求记录（写入文件）
        /// <summary>
        /// 发送数据请求并记录请求内容（写入文件）
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="esbmsg"></param>
        /// <param name="OnReceive"></param>
        /// <param name="listRequestName"></param>
        /// <param name="listRequestValue"></param>
        private void requestMessLog(string requestInfo, IT2ESBMessage esbmsg, OnReceivedDataTableDelegate OnReceive, List<string> listRequestName, List<object> listRequestValue)
        {
            // Copies the function ID and parameter lists, then on a new thread sends the copy when
            // OnReceive is given and appends a log line. The copy is needed because callers
            // release their message in finally as soon as this returns.
            try
            {
                int functionID = 0;
                // A null message leaves functionID at 0. A copy is still created with 0, and the
                // log line reads "接口号为空" instead of a number.
                if (esbmsg != null)
                {
                    functionID = esbmsg.FunctionID;
                }
                IT2ESBMessage esbmsgCopy = T2.GetT2Esbmsg(0, functionID);
                esbmsgCopy.SystemNo = 2;
                List<string> listRequestNameCopy = new List<string>();
                List<object> listRequestValueCopy = new List<object>();
                // The copy walks the names list and reads values by the same index, so a shorter
                // values list throws here and the outer catch drops both the send and the log.
                for (int i = 0; i < listRequestName.Count; i++)
                {
                    listRequestNameCopy.Add(listRequestName[i]);
                    listRequestValueCopy.Add(listRequestValue[i]);
                }
                new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        // A null OnReceive is how the synchronous callers log without sending a
                        // second request.
                        if (OnReceive != null)
                        {
                            T2.AsyGetDataTable(esbmsgCopy, OnReceive, listRequestNameCopy, listRequestValueCopy);
                        }
                        // The log entry is a millisecond timestamp, the function ID and a newline,
                        // then "name:value" pairs separated by two spaces and a closing newline.
                        // The password, fund_password, new_password and login_pwd entries are
                        // skipped so these values never reach the file.
                        string esbmsg1 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  ";
                        if (functionID == 0)
                        {
                            esbmsg1 = esbmsg1 + "接口号为空" + Environment.NewLine;
                        }
                        else
                        {
                            esbmsg1 = esbmsg1 + functionID + Environment.NewLine;
                        }
                        if (listRequestNameCopy.Count > 0 && listRequestValueCopy.Count > 0)
                        {
                            for (int i = 0; i < listRequestNameCopy.Count; i++)
                            {
                                if (listRequestNameCopy[i].Equals("password") || listRequestNameCopy[i].Equals("fund_password") || listRequestNameCopy[i].Equals("new_password") || listRequestNameCopy[i].Equals("login_pwd"))
                                {
                                    continue;
                                }
                                esbmsg1 = esbmsg1 + listRequestNameCopy[i] + ":" + listRequestValueCopy[i] + "  ";

                            }
                        }
                        else
                        {
                            esbmsg1 = esbmsg1 + Environment.NewLine;
                        }
                        esbmsg1 = esbmsg1 + Environment.NewLine;
                        GlobalData.WriteLogToSendMess(esbmsg1);
                    }
                    catch
                    {
                    }

                })).Start();


            }
            catch
            {

            }
        }
        #endregion 数据请求记录（写入文件）
        #region Fs20交易同步
        private void sendSynchronize(string flag, string requestFlag)
        {

        }
        #endregion
        #region 对QueryGrid进行详情操作
        /// <summary>
        /// 对查询出来的数据进行处理
        /// </summary>
        /// <param name="dt"></param>
        private DataTable returnDealDt(DataTable dt)
        {
			// Numbers the rows 1-based as text and rebuilds DictionaryHold from otc_code to row
			// index. For example, codes A and B give A→0, B→1 and rowNumber "1", "2". The
			// dictionary is cleared first so it reflects only this table. A repeated otc_code
			// makes Dictionary.Add throw ArgumentException, which is not caught here.
			if (dt == null)
				return dt;
            if (DictionaryHold == null)
            {
                DictionaryHold = new Dictionary<string, int>();
            }
            if (DictionaryHold.Count > 0)
            {
                DictionaryHold.Clear();
            }
            if (!dt.Columns.Contains("rowNumber"))
            {
                dt.Columns.Add("rowNumber", typeof(System.String));
            }
            string otc_code = "";
            int addIndex = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                otc_code = Convert.ToString(dr["otc_code"]);
                dr["rowNumber"] = (i + 1 + "");
                DictionaryHold.Add(otc_code, i);
            }
            // The queue is emptied along with the index map so no pending items refer to a
            // previous table.
            if (queue != null && queue.Count > 0)
            {
                queue.Clear();
            }
            return dt;
        }
        /// <summary>
        /// 添加合计
        /// </summary>
        /// <param name="dt"></param>
        private DataTable returnHeJiDT(DataTable dt)
        {
            // Clone copies only the schema, so the result is a one-row table of totals. Each
            // listed column is summed over all rows with DataTable.Compute, which yields DBNull
            // for an empty table. The "合计" label needs rowNumber to be a string column, as
            // returnDealDt creates; addRowNumber's Int32 column would reject it.
            DataTable dtClone = dt.Clone();
            DataRow dr = dtClone.NewRow();
            dr["rowNumber"] = "合计";
            dr["otc_code"] = "";
            dr["otc_name"] = "";
            dr["current_amount"] = dt.Compute("sum(current_amount)", null);
            dr["enable_amount"] = dt.Compute("sum(enable_amount)", null);
            dr["cost_balance"] = dt.Compute("sum(cost_balance)", null);
            dr["last_price"] = dt.Compute("sum(last_price)", null);
            dr["av_buy_price"] = dt.Compute("sum(av_buy_price)", null);
            dr["market_value"] = dt.Compute("sum(market_value)", null);
            dr["income_balance"] = dt.Compute("sum(income_balance)", null);
            dr["YKBI"] = dt.Compute("sum(YKBI)", null);
            dr["otc_account"] = "";
            dtClone.Rows.Add(dr);
            return dtClone;
        }
        /// <summary>
        /// 对查询出来的数据进行处理
        /// </summary>
        /// <param name="dt"></param>
        private DataTable addRowNumber(DataTable dt)
        {
			// Adds an Int32 rowNumber column only when none exists, then numbers the rows 1, 2, 3
			// in the current row order.
			if (dt == null)
				return dt;
            if (!dt.Columns.Contains("rowNumber"))
            {
                dt.Columns.Add("rowNumber", typeof(System.Int32));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                dr["rowNumber"] = (i + 1);
            }
            return dt;
        }
        /// <summary>
        /// 对查询出来的数据进行处理
        /// </summary>
        /// <param name="dt"></param>
        private DataTable addRowNumberAndAccount(DataTable dt)
        {
			// Numbers rows like addRowNumber and stamps GlobalData.fundAccount into fund_account
			// on every row, overwriting any values the table already had.
			if (dt == null)
				return dt;
            if (!dt.Columns.Contains("rowNumber"))
            {
                dt.Columns.Add("rowNumber", typeof(System.Int32));
            }
            if (!dt.Columns.Contains("fund_account"))
            {
                dt.Columns.Add("fund_account", typeof(System.String));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                dr["rowNumber"] = (i + 1);
                dr["fund_account"] = GlobalData.fundAccount;
            }
            return dt;
        }
        /// <summary>
        /// 对委托序号进行处理
        /// </summary>
        /// <param name="dt"></param>
        private DataTable dealRowNum(DataTable dt)
        {
			// Adds an Int32 copy of entrust_no so the grid can sort numerically; as text, "10"
			// sorts before "9". The column is added without a Contains check, so calling this
			// twice on one table throws DuplicateNameException. A non-numeric entrust_no throws
			// FormatException from Convert.ToInt32.
			if (dt == null)
				return dt;
            if (dt.Columns.Contains("entrust_no"))
            {
                DataColumn myDataColumn = new DataColumn();
                myDataColumn.DataType = System.Type.GetType("System.Int32");
                myDataColumn.ColumnName = "entrust_no_1";
                dt.Columns.Add(myDataColumn);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // An empty entrust_no is skipped and its entrust_no_1 stays DBNull.
                    if (!Convert.ToString(dr["entrust_no"]).Equals(""))
                    {
                        Int32 entrust_no = Convert.ToInt32(dr["entrust_no"]);
                        dr["entrust_no_1"] = entrust_no;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// 添加银行编号和名称
        /// </summary>
        /// <param name="dt"></param>
        private DataTable addBankNameAndNo(DataTable dt)
        {
			// Adds a display column combining number and name. For example, bank_no "3" with
			// bank_name "X" gives "[3]X", and rows with an empty bank_no keep DBNull. There is no
			// Contains check, so a second call on the same table throws.
			if (dt==null)
				return dt;
            DataColumn myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "bank_no_name";
            dt.Columns.Add(myDataColumn);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                if (Convert.ToString(dr["bank_no"]) != "")
                {
                    dr["bank_no_name"] = "[" + Convert.ToString(dr["bank_no"]) + "]" + Convert.ToString(dr["bank_name"]);
                }
            }


            return dt;
        }
        #endregion 对QueryGrid进行详情操作

    }
}
