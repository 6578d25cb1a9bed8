/*
 * Sends a set of asynchronous account, delivery-address, pick-up-parameter, product, subscription
 * and appointment queries and routes each reply back onto the form. Each query method checks the
 * connection, takes a message from T2.GetT2Esbmsg, fills parallel column-name and value lists,
 * hands them to an asynchronous send with its callback, and releases the message in finally. Each
 * callback runs dealT2Package first, then a Deal method that queues to the thread pool and
 * marshals with BeginInvoke onto the UI thread, rechecking the handle and disposal at each hop.
 * otcAccountQuery fills GlobalData.otcAccount, which the address queries later send as
 * otc_account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnonex.Framework.UIFrame;

using Alnonex.Framework.Entity;
using AddIns_Global_View;
using DevExpress.XtraEditors;
using Alnonex.Framework.Communication;
using System.Data;
using System.Threading;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Quote;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Requests the account record for the logged-in client, with the reply handled by
        /// OnReceivedDataTableOtcAccount. Unlike the later queries it sends the password field with
        /// no user-token variant, and it has no empty-account or query-time guard.
        /// </summary>
        private void otcAccountQuery()
        {

            // A missing connection object ends the call. A connection object that exists but is
            // disconnected only gets the status message; the request is still attempted, and any
            // exception it raises falls to the catch below.
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            sstUserInfo("正在获取股东账号，请稍后...");

            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619820);
            esbmsg.SystemNo = 2;//esb交易
            // The two lists are positional: the i-th name pairs with the i-th value, so client_id
            // takes GlobalData.account and op_branch_no takes the fixed 11. A field added to one
            // list must go in the same position in the other, or every later value shifts onto the
            // wrong name.
            try
            {
                // 调用T2异步交易方法(esb对象，回调委托，列名，列值)
                T2.AsyGetDataTable(esbmsg, OnReceivedDataTableOtcAccount, new List<string>()
                {
                       "client_id",
                       "password",
                       "fund_account",
                       "op_branch_no",
                       "branch_no"
                },
                new List<Object>()
                {
                        GlobalData.account,
                        GlobalData.password,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo
                });
            }
            catch (Exception e)
            {
                // Exceptions from the send are swallowed. The user only sees a message when the
                // connection is gone; otherwise the failure leaves no status text.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                // Runs after the normal path and after the catch's return alike, so the message
                // taken above is handed back on every path that got past the null check.
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// dealT2Package gets the message and table first, on the thread that delivers the
        /// callback, before the table is passed on for the screen update.
        /// </summary>
        private void OnReceivedDataTableOtcAccount(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealOtcAccountData(dt);
        }

        /// <summary>
        /// Stores otc_account from the first row of the reply into GlobalData on the UI thread. The
        /// first handle check keeps work from being queued for a form that is already closed,
        /// because BeginInvoke throws when the control has no window handle.
        /// </summary>
        private void DealOtcAccountData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // Checked again on the pool thread, because the form may have been closed while
                // the work item waited in the queue.
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // Checked once more on the UI thread, because the form can close between
                        // BeginInvoke and the delegate running.
                        if (!this.IsHandleCreated || this.IsDisposed)
                            return;
                        // A null table marks a failed request. The failure text appends
                        // T2errorInfo and the method stops, leaving GlobalData.otcAccount
                        // unchanged.
                        if (dt == null)
                        {
                            sstUserInfo("获取股东账号失败！" + T2errorInfo);
                            return;
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Clears the waiting text set by otcAccountQuery. Only the first row
                            // is read; any further rows are ignored.
                            sstUserInfo("");
                            DataRow row = dt.Rows[0];
                            // A row counts as success when there is no error_no column or its
                            // value converts to "0". For example, error_no -1 skips the assignment
                            // silently and leaves the previous otcAccount in place.
                            if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                            {
                                // The address queries send this value as otc_account, so they
                                // depend on this reply having arrived first; until then they send
                                // whatever GlobalData.otcAccount already holds.
                                GlobalData.otcAccount = Convert.ToString(row["otc_account"]);
                            }
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// 提货-提取地址查询
        /// </summary>
        private void cpAddressInfoQuery()
        {

            // Same connection rule as otcAccountQuery.
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // An empty account ends the call without a message, before any message is taken, so
            // nothing needs releasing.
            if (GlobalData.account == "")
                return;
            // Skipped in the "jres" mode. JcpAddressInfoQuery skips "cres" instead and sends the
            // same function with an added otc_code.
            if (GlobalData.cresOrJres.Equals("jres"))
                return;
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619502);
            esbmsg.SystemNo = 2;//esb交易
            try
            {
                // 调用T2异步交易方法(esb对象，回调委托，列名，列值)
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // When HttpCommunicationClass.isTongYiDengLu is set, the second field is
                    // user_token; otherwise it is password. That is the only difference between
                    // the two branches, and both route the reply to OnReceivedDataTableAddAccount.
                    requestMessLog("获取提货地址信息", esbmsg, OnReceivedDataTableAddAccount, new List<string>()
                    {
                                "client_id",
                                "user_token",
                                "fund_account",
                                "op_branch_no",
                                "branch_no",
                                "op_entrust_way",
                                "otc_account",
                                "otcexch_type"
                    },
                            new List<Object>()
                            {
                                    GlobalData.account,
                                    GlobalData.userToken,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    GlobalData.otcAccount,
                                    tradeBizUnity.otcexchTypeStr
                            }
                        );
                }
                else
                {
                    // Keep these lists aligned with the token branch above in every entry except
                    // the second, so both variants send the same request.
                    requestMessLog("获取提货地址信息", esbmsg, OnReceivedDataTableAddAccount, new List<string>()
                    {
                                "client_id",
                                "password",
                                "fund_account",
                                "op_branch_no",
                                "branch_no",
                                "op_entrust_way",
                                "otc_account",
                                "otcexch_type"
                    },
                            new List<Object>()
                            {
                                    GlobalData.account,
                                    GlobalData.password,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    GlobalData.otcAccount,
                                    tradeBizUnity.otcexchTypeStr
                            }
                        );
                }
            }
            catch (Exception e)
            {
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
        /// Both address queries send their replies here, so the handling below runs for either
        /// mode.
        /// </summary>
        private void OnReceivedDataTableAddAccount(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealAddAccountData(dt);
        }

        /// <summary>
        /// Binds the address reply to whichever delivery screen is current, stores it as
        /// GlobalData.addressPackingDT, records in GlobalData.isNullAddress whether rows came back,
        /// and notifies adressSuccess on the product-info screen.
        /// </summary>
        private void DealAddAccountData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (!this.IsHandleCreated || this.IsDisposed)
                            return;
                        if (dt == null)
                        {
                            // On failure the flag is set to false and the method returns before
                            // the adressSuccess call below, so listeners are not told about a
                            // failed request.
                            GlobalData.isNullAddress = false;
                            sstUserInfo("查询" + GlobalData.productName + "信息失败！" + T2errorInfo);
                            return;
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Despite its name, the flag is true when at least one address row
                            // arrived, and false for an empty table or a failure.
                            GlobalData.isNullAddress = true;
                            // The table is bound only to the control of the screen matching
                            // GlobalData.curItemID; on any other screen it is only stored below.
                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)
                            {
                                ucTrade1.UcDelivery1.CmbAddress.DataSource = dt;
                                ucTrade1.UcDelivery1.CmbAddress.DataSource = dt;
                            }
                            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeliveryDYYT)
                                ucTrade1.UcDeliveryDY1.CmbDeAdd.DataSource = dt;
                            // Either way the field ends up holding the new table; the branch only
                            // decides whether the old table is emptied first.
                            if (GlobalData.addressPackingDT != null && GlobalData.addressPackingDT.Rows.Count > 0)
                            {
                                // Clearing removes the rows from the previous table object itself,
                                // so any other reference to that old table sees it empty from here
                                // on.
                                GlobalData.addressPackingDT.Rows.Clear();
                                GlobalData.addressPackingDT = dt;
                            }
                            else
                            {
                                GlobalData.addressPackingDT = dt;
                            }
                        }
                        else
                        {
                            GlobalData.isNullAddress = false;
                        }

                        // Fires only while the product-info screen is current and only after a
                        // non-null reply. It passes true when addresses exist and false for an
                        // empty table, and the second argument is always null.
                        if (adressSuccess != null && GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftProductInfo)
                        {
                            adressSuccess(GlobalData.isNullAddress, null);
                        }

                    }));
                }
            });
        }

        /// <summary>
        /// Mirrors cpAddressInfoQuery with two differences: it returns in the "cres" mode instead
        /// of "jres", and it adds the caller's code as otc_code.
        /// </summary>
        private void JcpAddressInfoQuery(string code)
        {

            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            if (GlobalData.account == "")
                return;
            if (GlobalData.cresOrJres.Equals("cres"))
                return;
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619502);
            esbmsg.SystemNo = 2;//esb交易
            try
            {
                // 调用T2异步交易方法(esb对象，回调委托，列名，列值)
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // otc_code is the ninth name and code the ninth value in both branches; the
                    // branches again differ only in user_token versus password.
                    requestMessLog("获取提货地址信息", esbmsg, OnReceivedDataTableAddAccount, new List<string>()
                    {
                                "client_id",
                                "user_token",
                                "fund_account",
                                "op_branch_no",
                                "branch_no",
                                "op_entrust_way",
                                "otc_account",
                                "otcexch_type",
                                "otc_code"
                    },
                            new List<Object>()
                            {
                                    GlobalData.account,
                                    GlobalData.userToken,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    GlobalData.otcAccount,
                                    tradeBizUnity.otcexchTypeStr,
                                    code
                            }
                        );
                }
                else
                {
                    requestMessLog("获取提货地址信息", esbmsg, OnReceivedDataTableAddAccount, new List<string>()
                    {
                                "client_id",
                                "password",
                                "fund_account",
                                "op_branch_no",
                                "branch_no",
                                "op_entrust_way",
                                "otc_account",
                                "otcexch_type",
                                "otc_code"
                    },
                            new List<Object>()
                            {
                                    GlobalData.account,
                                    GlobalData.password,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    GlobalData.otcAccount,
                                    tradeBizUnity.otcexchTypeStr,
                                    code
                            }
                        );
                }
            }
            catch (Exception e)
            {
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

        private void OnReceivedDataTableAddAccountJ(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealAddAccountDataJ(dt);
        }

        /// <summary>
        /// Binds a non-empty reply to the delivery address box only. It has no screen check, no
        /// flag and no stored table, unlike DealAddAccountData. An empty table changes nothing, and
        /// a null one only shows the failure text.
        /// </summary>
        private void DealAddAccountDataJ(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (!this.IsHandleCreated || this.IsDisposed)
                            return;
                        if (dt == null)
                        {
                            sstUserInfo("查询" + GlobalData.productName + "提货地址失败！" + T2errorInfo);
                            return;
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            ucTrade1.UcDelivery1.CmbAddress.DataSource = dt;
                        }
                    }));
                }
            });
        }

        #region 查询详细代码信息
        /// <summary>
        /// 查询代码信息
        /// </summary>
        private void codeDeInfo(string code)
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // Requests pick-up parameters for one code. Unlike the address queries, it has no mode
            // check and sends no otc_account; only the empty-account guard applies after the
            // connection check.
            if (GlobalData.account == "")
                return;
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619506);
            esbmsg.SystemNo = 2;//esb交易
            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // The reply goes to OnReceivedDataTableDev, which passes the first row's
                    // amounts on through MinAmountSend.
                    requestMessLog("获取提货参数信息", esbmsg, OnReceivedDataTableDev, new List<string>()
                {
                    "client_id",
                    "user_token",
                    "fund_account",
                    "op_branch_no",
                    "branch_no",
                    "op_entrust_way",
                    "otcexch_type",
                    "otc_code"
                },
                        new List<Object>()
                        {
                                GlobalData.account,
                                GlobalData.userToken,
                                GlobalData.fundAccount,
                                11,
                                GlobalData.branchNo,
                                "7",
                                tradeBizUnity.otcexchTypeStr,
                                code
                        }
                    );
                }
                else
                {
                    requestMessLog("获取提货参数信息", esbmsg, OnReceivedDataTableDev, new List<string>()
                {
                    "client_id",
                    "password",
                    "fund_account",
                    "op_branch_no",
                    "branch_no",
                    "op_entrust_way",
                    "otcexch_type",
                    "otc_code"
                },
                        new List<Object>()
                        {
                                GlobalData.account,
                                GlobalData.password,
                                GlobalData.fundAccount,
                                11,
                                GlobalData.branchNo,
                                "7",
                                tradeBizUnity.otcexchTypeStr,
                                code
                        }
                    );
                }
            }
            catch (Exception e)
            {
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

        private void OnReceivedDataTableDev(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealAddAccountDataDev(dt);
        }

        /// <summary>
        /// Reads the minimum pick-up amount and unit from the first row and forwards them to
        /// MinAmountSend listeners on the UI thread.
        /// </summary>
        private void DealAddAccountDataDev(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (!this.IsHandleCreated || this.IsDisposed)
                            return;
                        if (dt == null)
                        {
                            sstUserInfo("查询提货信息失败！" + T2errorInfo);
                            return;
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            sstUserInfo("");
                            DataRow row = dt.Rows[0];
                            // Same success rule as the account reply: no error_no column, or
                            // error_no equal to "0".
                            if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                            {
                                // An empty min_picking_amount skips the event entirely. This
                                // includes DBNull, whose ToString is empty.
                                if (row["min_picking_amount"].ToString() != "")
                                {
                                    decimal minPickingAmount = Convert.ToDecimal(row["min_picking_amount"]);
                                    decimal pickingUnit = Convert.ToDecimal(row["picking_unit"]);
                                    if (MinAmountSend != null)
                                    {
                                        // Both values travel as one comma-joined string, so
                                        // listeners must split it. For a minimum of 100 and a unit
                                        // of 10 the text is "100,10". The second argument is
                                        // always null.
                                        MinAmountSend(minPickingAmount + "," + pickingUnit, null);
                                    }
                                }
                            }
                        }
                    }));
                }
            });
        }
        #endregion 查询详细代码信息

        /// <summary>
        /// 贵金属-产品信息查询
        /// </summary>
        private void cpProductInfoQuery()
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // setQueryTime is keyed by the function number as text. When it returns false, the
            // call ends before any status text or message is taken. The reply callback later calls
            // setReturnTime with the FunctionID in the same text form.
            if (!setQueryTime(619510.ToString()))
            {
                return;
            }
            // Shown only once the request is going ahead; DealProAccountData clears it when the
            // reply is handled.
            sstUserInfo("正在获取" + GlobalData.productName + "信息，请稍后...");


            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619510);
            esbmsg.SystemNo = 2;//esb交易
            try
            {
                // 调用T2异步交易方法(esb对象，回调委托，列名，列值)
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // request_num is sent as the fixed 100000 in both branches, and the reply goes
                    // to OnReceivedDataTableProAccount.
                    requestMessLog("获取" + GlobalData.productName + "信息", esbmsg, OnReceivedDataTableProAccount, new List<string>()
                {
                        "client_id",
                        "user_token",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "request_num"
                },
                        new List<Object>()
                        {
                                    GlobalData.account,
                                    GlobalData.userToken,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    100000
                        }
                    );
                }
                else
                {
                    requestMessLog("获取" + GlobalData.productName + "信息", esbmsg, OnReceivedDataTableProAccount, new List<string>()
                {
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "request_num"
                },
                        new List<Object>()
                        {
                                    GlobalData.account,
                                    GlobalData.password,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    100000
                        }
                    );
                }
            }
            catch (Exception e)
            {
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

        private void OnReceivedDataTableProAccount(IT2ESBMessage esbmsg, DataTable dt)
        {
            // isAllReturnEvent is signalled as soon as the reply arrives and before the table is
            // processed, so anything waiting on it can resume while the grid update is still
            // pending.
            isAllReturnEvent.Set();
            // Records the reply time under the FunctionID text, pairing with the setQueryTime
            // check made before sending.
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealProAccountData(dt);
        }

        /// <summary>
        /// Clears the status text and runs dealCodeTypeDT on the callback thread before any form
        /// check; only the grid binding is done on the UI thread.
        /// </summary>
        private void DealProAccountData(DataTable dt)
        {
            sstUserInfo("");
            dt = dealCodeTypeDT(dt);
            if (!IsHandleCreated || IsDisposed)
                return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (!this.IsHandleCreated || this.IsDisposed)
                            return;
                        // On failure the grid keeps whatever it showed before, and only the
                        // failure text changes.
                        if (dt == null)
                        {
                            sstUserInfo("查询" + GlobalData.productName + "信息失败！" + T2errorInfo);
                            return;
                        }
                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                // productInfoPanelGrid gates all grid work. When it is false, the
                                // reply is dropped after the status text has been cleared.
                                if (productInfoPanelGrid)
                                {
                                    // The table built by addYuYueColumn is what gets bound, so the
                                    // comparison below is made against that result, not the raw
                                    // reply.
                                    DataTable newDt = addYuYueColumn(dt);
                                    DataTable oldDt = (DataTable)ucTrade1.UcProductInfo1.DgvProductInfo.DataSource;
                                    bool isEqual = false;
                                    if (oldDt != null)
                                    {
                                        // Rebinding only when the tables differ leaves the grid's
                                        // DataSource, selection and focus as they are when a
                                        // refresh returns the same data.
                                        isEqual = CompareTwoDataTable(oldDt, newDt);
                                    }
                                    if (!isEqual)
                                    {
                                        ucTrade1.UcProductInfo1.DgvProductInfo.DataSource = newDt;
                                        // indexCount is reapplied only when it is a valid row.
                                        // With indexCount 3, a table of 5 rows selects and focuses
                                        // row 3, while a table of 3 rows (0 to 2) does neither.
                                        if (newDt.Rows.Count > indexCount)
                                        {
                                            ucTrade1.UcProductInfo1.DgvProductInfoView.SelectRow(indexCount);
                                            ucTrade1.UcProductInfo1.DgvProductInfoView.FocusedRowHandle = indexCount;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty reply is bound directly, with no comparison and no
                                // reselection.
                                if (productInfoPanelGrid)
                                {
                                    DataTable newDt = addYuYueColumn(dt);
                                    ucTrade1.UcProductInfo1.DgvProductInfo.DataSource = newDt;
                                }
                            }
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// 申购页面加载时接收申购信息
        /// </summary>
        private void ShenGouQuery1(decimal init_date)
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // Sends only init_date, with no account or credential fields, and is gated by
            // setQueryTime under the function number text like the product query.
            if (!setQueryTime(619039.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询可申购代码记录，请稍等...");
            IT2ESBMessage esBMessage = T2.GetT2Esbmsg(0, 619039);
            esBMessage.SystemNo = 2;//esb交易
            try
            {
                // 调用T2异步交易方法(esb对象，回调委托，列名，列值)
                requestMessLog("可申购代码记录查询", esBMessage, OnReceivedDataTableShenGou, new List<string>() { "init_date" }, new List<Object>() { init_date });
            }
            catch (Exception e)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esBMessage);
            }
        }
        private void OnReceivedDataTableShenGou(IT2ESBMessage esbmsg, DataTable dt)
        {
            // Same order as the product callback: signal the event, record the return time, run
            // dealT2Package, then process the table.
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealShenGouData(dt);
        }

        private void DealShenGouData(DataTable dt)
        {
            // The status is cleared before the null check, so a failed reply leaves no error text
            // and the grid unchanged.
            sstUserInfo("");
            if (dt == null)
                return;
            // dealCodeTypeDT runs on the callback thread, and only the table it returns reaches
            // the UI thread.
            dt = dealCodeTypeDT(dt);
            if (!IsHandleCreated || IsDisposed)
                return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                DataTable dt1 = addRowNumber(dt);
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        if (!this.IsHandleCreated || this.IsDisposed)
                            return;
                        // shenGouPanelGrid gates the binding; when it is false, the reply has no
                        // visible effect.
                        if (shenGouPanelGrid)
                        {
                            // The table built by addRowNumber on the UI thread is compared with
                            // the current grid source, and equal tables leave the grid as it is.
                            DataTable dt2 = addRowNumber(dt);
                            DataTable oldDt = (DataTable)ucTrade1.UcPurchase1.DgvShenGou.DataSource;
                            bool isEqual = false;
                            if (oldDt != null)
                            {
                                isEqual = CompareTwoDataTable(oldDt, dt2);
                            }
                            if (!isEqual)
                            {
                                ucTrade1.UcPurchase1.DgvShenGou.DataSource = dt2;
                                // Same reselection rule as the product grid: indexCount is applied
                                // only when it is below the row count.
                                if (dt2.Rows.Count > indexCount)
                                {
                                    ucTrade1.UcPurchase1.DgvShenGouView.SelectRow(indexCount);
                                    ucTrade1.UcPurchase1.DgvShenGouView.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }));
                }
            });
        }

        //预约信息查询
        /// <summary>
        /// 账户-交易明细账户-全部,预约查询
        /// </summary>
        private void AppAccountQuery(decimal startDate, decimal endDate)
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // Gated by setQueryTime under this function number's text, like the other timed
            // queries; a false result ends the call before any status text.
            if (!setQueryTime(619511.ToString()))
            {
                return;
            }
            sstUserInfo("正在获取预约，请稍后...");

            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619511);
            esbmsg.SystemNo = 2;//esb交易
            try
            {
                // 调用T2异步交易方法(esb对象，回调委托，列名，列值)
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // startDate and endDate pass through unchanged as start_date_q and end_date_t,
                    // request_num is fixed at 10000, and the two branches again differ only in
                    // user_token versus password.
                    requestMessLog("预约信息查询", esbmsg, OnReceivedDataTableAppAccount, new List<string>()
                {
                        "client_id",
                        "user_token",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "start_date_q",
                        "end_date_t",
                        "request_num"
                },
                        new List<Object>()
                        {
                                    GlobalData.account,
                                    GlobalData.userToken,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    startDate,
                                    endDate,
                                    10000
                        }
                    );
                }
                else
                {
                    requestMessLog("预约信息查询", esbmsg, OnReceivedDataTableAppAccount, new List<string>()
                {
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "start_date_q",
                        "end_date_t",
                        "request_num"
                },
                        new List<Object>()
                        {
                                    GlobalData.account,
                                    GlobalData.password,
                                    GlobalData.fundAccount,
                                    11,
                                    GlobalData.branchNo,
                                    "7",
                                    startDate,
                                    endDate,
                                    10000
                        }
                    );
                }
            }
            catch (Exception e)
            {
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
        private void OnReceivedDataTableAppAccount(IT2ESBMessage esbmsg, DataTable dt)
        {
            // Follows the same order as the product and subscription callbacks, so
            // DealAppAccountData receives the table only after the event is signalled and
            // dealT2Package has run.
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealAppAccountData(dt);
        }
    }
}
