/*
 * Sends fund-transfer requests, their cancellation, transfer history and same-day status queries,
 * and listing-detail queries over the T2 message bus, then shows the replies. Each request method
 * checks the connection and takes a message for a fixed function id. It builds parallel field-name
 * and field-value lists, sends them through requestMessLog with a reply callback, and releases the
 * message in finally. Reply callbacks do package-level handling first and then pass the table to a
 * Deal method. That method hops to the thread pool and then back to the UI thread with
 * BeginInvoke, rechecking the form's handle at every hop. Replies shared with other code go
 * through fields such as T2errorInfo, isResh, rePrice, reCode and listingDirection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Builds a transfer request from the session credentials in GlobalData plus the bank,
        /// amount and direction passed in. When disconnected it shows a tip and sends nothing, so
        /// no reply callback will ever run for that call.
        /// </summary>
        private void PaymentInOperate(string bankNo, string bankAccount, decimal amount, string transType)
        {
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            // The message taken here is owned by this method until the finally block hands it
            // back, whether the send succeeds or throws.
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0, 619702);
            esbMsg.SystemNo = 2;
            try
            {
                // Names and values pair by position, so a new field must be inserted at the same
                // index in both lists; a length mismatch would shift every later value onto the
                // wrong name.
                List<string> fieldNames = new List<string>
                {
                    "client_id", "password", "fund_account", "op_branch_no", "branch_no", "bank_no",
                    "bank_account", "occur_balance", "trans_type", "op_entrust_way", "op_station"
                };
                // The 11 and "7" are fixed values sent on every request of this kind; the
                // remaining entries come either from the global session or from the arguments.
                List<object> fieldValues = new List<object>
                {
                    AddIns_Global_View.GlobalData.account,
                    AddIns_Global_View.GlobalData.password,
                    AddIns_Global_View.GlobalData.fundAccount,
                    11,
                    AddIns_Global_View.GlobalData.branchNo,
                    bankNo,
                    bankAccount,
                    amount,
                    transType,
                    "7",
                    AddIns_Global_View.GlobalData.opStation
                };
                // The reply arrives later through OnReceivedDataTablePaymentInHK, so nothing after
                // this line can see the outcome.
                requestMessLog("出入金委托", esbMsg, new OnReceivedDataTableDelegate(OnReceivedDataTablePaymentInHK), fieldNames, fieldValues);
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                // Returning the message here still leaves the registered callback to handle the
                // reply.
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Package-level handling runs before the transfer result is interpreted, so the Deal
        /// method can rely on whatever state dealT2Package leaves behind, such as T2errorInfo.
        /// </summary>
        private void OnReceivedDataTablePaymentInHK(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealPaymentInHKData(dt);
        }

        /// <summary>
        /// Moves the reply onto the UI thread. The handle is checked before queuing, on the pool
        /// thread and again inside the UI delegate, because the form may close between hops and
        /// BeginInvoke needs a created handle.
        /// </summary>
        private void DealPaymentInHKData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (!IsHandleCreated || IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (!IsHandleCreated || IsDisposed) return;
                    // A null table means the request failed at bus level, so T2errorInfo carries
                    // the text. The buttons are re-enabled on every exit path.
                    if (dt == null)
                    {
                        MessageBox.Show("出入金失败！" + T2errorInfo, "出入金失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        setHKMoneyBtn();
                        return;
                    }
                    // An empty table only restores the buttons, with no message, and the next
                    // check then skips the row handling.
                    if (dt.Rows.Count <= 0) setHKMoneyBtn();
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        // A reply counts as success when it has no error_no column or error_no
                        // reads "0". A DBNull error_no converts to an empty string and so takes
                        // the failure branch. For example, error_no "-1" shows the text from
                        // error_info.
                        if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                        {
                            setHKMoneyBtn();
                            if (AddIns_Global_View.tradeSystemPara.isOperationTip)
                            {
                                // The success box is optional, but the serial_no column must exist
                                // in the reply whenever it is shown.
                                MessageBox.Show("出入金成功！流水编号为" + row["serial_no"], "出入金成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // A full refresh follows every success whether or not the tip was
                            // shown, so balances and lists reflect the transfer.
                            btnAllFresh_Click(null, null);
                        }
                        else
                        {
                            MessageBox.Show("出入金失败！" + Convert.ToString(row["error_info"]), "出入金失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            setHKMoneyBtn();
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// Sends a cancellation for an earlier transfer identified by serial_no_t and build_date,
        /// using the same credential fields and fixed values as the transfer request. Its reply
        /// goes to OnReceivedDataTablePaymentCancleHK.
        /// </summary>
        private void PaymentInCancle(string serial_no_t, decimal build_date)
        {
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0, 619704);
            esbMsg.SystemNo = 2;
            try
            {
                List<string> fieldNames = new List<string>
                {
                    "client_id", "password", "fund_account", "op_branch_no", "branch_no",
                    "serial_no_t", "build_date", "op_entrust_way", "op_station"
                };
                List<object> fieldValues = new List<object>
                {
                    AddIns_Global_View.GlobalData.account,
                    AddIns_Global_View.GlobalData.password,
                    AddIns_Global_View.GlobalData.fundAccount,
                    11,
                    AddIns_Global_View.GlobalData.branchNo,
                    serial_no_t,
                    build_date,
                    "7",
                    AddIns_Global_View.GlobalData.opStation
                };
                // On success the reply handler refreshes all views; unlike the transfer handler,
                // it never touches the transfer buttons.
                requestMessLog("撤销出入金委托", esbMsg, new OnReceivedDataTableDelegate(OnReceivedDataTablePaymentCancleHK), fieldNames, fieldValues);
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        private void OnReceivedDataTablePaymentCancleHK(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealPaymentCancleHKData(dt);
        }

        /// <summary>
        /// Same thread hops and success rule as the transfer handler. A reply with a table but no
        /// rows produces no message and no refresh.
        /// </summary>
        private void DealPaymentCancleHKData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (!IsHandleCreated || IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (!IsHandleCreated || IsDisposed) return;
                    if (dt == null)
                    {
                        MessageBox.Show("出入金撤单失败！" + T2errorInfo, "出入金撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                        {
                            if (AddIns_Global_View.tradeSystemPara.isOperationTip)
                            {
                                MessageBox.Show("出入金撤单成功！流水编号为" + row["serial_no"], "出入金撤单成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            btnAllFresh_Click(null, null);
                        }
                        else
                        {
                            MessageBox.Show("出入金撤单失败！" + Convert.ToString(row["error_info"]), "出入金撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// Builds one of three request shapes. Under unified login the session token replaces the
        /// password. Otherwise the password is sent, and when cresOrJres is "jres" two verification
        /// fields are appended. The fund password argument is sent in every shape.
        /// </summary>
        private void PaymentInOperateBF(string bankNo, string moneyType, decimal amount, string transType, string fundPassword)
        {
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0, 333000);
            esbMsg.SystemNo = 2;
            try
            {
                List<string> fieldNames;
                List<object> fieldValues;
                // The two branches differ only in the second name and value, so a change to the
                // shared fields must be made in both.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    // 统一登录使用令牌
                    fieldNames = new List<string>
                    {
                        "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "bank_no",
                        "money_type", "occur_balance", "transfer_direction", "op_entrust_way", "fund_password", "op_station"
                    };
                    fieldValues = new List<object>
                    {
                        AddIns_Global_View.GlobalData.account,
                        AddIns_Global_View.GlobalData.userToken,
                        AddIns_Global_View.GlobalData.fundAccount,
                        11,
                        AddIns_Global_View.GlobalData.branchNo,
                        bankNo,
                        moneyType,
                        amount,
                        transType,
                        "7",
                        fundPassword,
                        AddIns_Global_View.GlobalData.opStation
                    };
                }
                else
                {
                    fieldNames = new List<string>
                    {
                        "client_id", "password", "fund_account", "op_branch_no", "branch_no", "bank_no",
                        "money_type", "occur_balance", "transfer_direction", "op_entrust_way", "fund_password", "op_station"
                    };
                    fieldValues = new List<object>
                    {
                        AddIns_Global_View.GlobalData.account,
                        AddIns_Global_View.GlobalData.password,
                        AddIns_Global_View.GlobalData.fundAccount,
                        11,
                        AddIns_Global_View.GlobalData.branchNo,
                        bankNo,
                        moneyType,
                        amount,
                        transType,
                        "7",
                        fundPassword,
                        AddIns_Global_View.GlobalData.opStation
                    };
                    // The appended pair goes at the end of both lists so the positional pairing
                    // with the earlier fields is kept.
                    if (AddIns_Global_View.GlobalData.cresOrJres == "jres")
                    {
                        // 附加手机验证码
                        fieldNames.Add("mobile_vcode");
                        fieldNames.Add("vcode_num");
                        fieldValues.Add(AddIns_Global_View.GlobalData.bankCheckCode);
                        fieldValues.Add(AddIns_Global_View.GlobalData.vcodeNum);
                    }
                }
                // The reply goes to OnReceivedDataTablePaymentInBF, whose wording depends on the
                // global payment direction rather than on transType.
                requestMessLog("出入金委托", esbMsg, new OnReceivedDataTableDelegate(OnReceivedDataTablePaymentInBF), fieldNames, fieldValues);
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        private void OnReceivedDataTablePaymentInBF(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealPaymentInBFData(dt);
        }

        /// <summary>
        /// Shows the outcome in words for deposit or withdrawal, then refreshes on success; it uses
        /// the same success rule and thread hops as the other handlers.
        /// </summary>
        private void DealPaymentInBFData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (!IsHandleCreated || IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (!IsHandleCreated || IsDisposed) return;
                    // The direction is read when the reply is shown, not when the request was
                    // sent. If payMentTrade changes in between, the wording follows the newer
                    // value. Any value other than "in" is worded as a withdrawal.
                    bool isIn = AddIns_Global_View.GlobalData.payMentTrade.Equals("in");
                    if (dt == null)
                    {
                        if (isIn)
                            MessageBox.Show("入金失败！" + T2errorInfo, "入金失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                            MessageBox.Show("出金失败！" + T2errorInfo, "出金失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                        {
                            if (AddIns_Global_View.tradeSystemPara.isOperationTip)
                            {
                                // An empty or DBNull entrust_no gives a message without a number;
                                // otherwise the number is appended.
                                if (!Convert.ToString(row["entrust_no"]).Equals(""))
                                {
                                    if (isIn)
                                        MessageBox.Show("入金成功！委托编号为" + row["entrust_no"], "入金成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    else
                                        MessageBox.Show("出金成功！委托编号为" + row["entrust_no"], "出金成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    if (isIn)
                                        MessageBox.Show("入金成功！", "入金成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    else
                                        MessageBox.Show("出金成功！", "出金成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            btnAllFresh_Click(null, null);
                        }
                        else
                        {
                            if (isIn)
                                MessageBox.Show("入金失败！" + Convert.ToString(row["error_info"]), "入金失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else
                                MessageBox.Show("出金失败！" + Convert.ToString(row["error_info"]), "出金失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// Queries transfer history for a date range. When disconnected it returns without any tip.
        /// The waiting text set here is cleared by DealHisPayData when the reply arrives.
        /// </summary>
        private void PaymentHistoryQueryHK(decimal startDate, decimal endDate, string transType)
        {
            if (T2 == null || !T2.Connected) return;
            sstUserInfo("正在查询出入金历史状态，请稍等...");
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0, 619710);
            esbMsg.SystemNo = 2;
            try
            {
                List<string> fieldNames = new List<string>
                {
                    "client_id", "password", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date"
                };
                List<object> fieldValues = new List<object>
                {
                    AddIns_Global_View.GlobalData.account,
                    AddIns_Global_View.GlobalData.password,
                    AddIns_Global_View.GlobalData.fundAccount,
                    11,
                    AddIns_Global_View.GlobalData.branchNo,
                    startDate,
                    endDate
                };
                // "03" 表示查询全部类型
                if (transType != "03")
                {
                    fieldNames.Add("trans_type");
                    fieldValues.Add(transType);
                }
                // The reply handler signals isAllReturnEvent and records the return time before
                // touching the data.
                requestMessLog("出入金历史状态查询", esbMsg, new OnReceivedDataTableDelegate(OnReceivedDataTableHisPay), fieldNames, fieldValues);
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// The event is set first, so anything waiting on it is released as soon as a reply
        /// arrives, even if the grid is not updated afterwards.
        /// </summary>
        private void OnReceivedDataTableHisPay(IT2ESBMessage esbmsg, DataTable dt)
        {
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealHisPayData(dt);
        }

        /// <summary>
        /// The status text is cleared on every reply. The grid is touched only while the history
        /// panel flag is set and a table came back.
        /// </summary>
        private void DealHisPayData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (!IsHandleCreated || IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (!IsHandleCreated || IsDisposed) return;
                    sstUserInfo("");
                    if (!AddIns_Global_View.GlobalData.InAndOutHKQueryPanelGrid) return;
                    if (dt == null) return;
                    // Row numbers are added before comparing, so the comparison is against the
                    // table as it was bound last time. An unbound grid always receives the new
                    // table. An identical result leaves the existing binding in place.
                    DataTable numbered = addRowNumber(dt);
                    DataTable current = (DataTable)ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.DataSource;
                    bool same = false;
                    if (current != null)
                    {
                        same = CompareTwoDataTable(current, numbered);
                    }
                    if (!same)
                    {
                        ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.DataSource = numbered;
                    }
                }));
            });
        }

        /// <summary>
        /// Same-day status query. Unlike the history query, trans_type is always sent, with no
        /// value treated as meaning all types.
        /// </summary>
        private void PaymentQueryHK(decimal startDate, decimal endDate, string transType)
        {
            if (T2 == null || !T2.Connected) return;
            sstUserInfo("正在查询出入金当日状态，请稍等...");
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0, 619703);
            esbMsg.SystemNo = 2;
            try
            {
                List<string> fieldNames = new List<string>
                {
                    "client_id", "password", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "trans_type"
                };
                List<object> fieldValues = new List<object>
                {
                    AddIns_Global_View.GlobalData.account,
                    AddIns_Global_View.GlobalData.password,
                    AddIns_Global_View.GlobalData.fundAccount,
                    11,
                    AddIns_Global_View.GlobalData.branchNo,
                    startDate,
                    endDate,
                    transType
                };
                requestMessLog("出入金当日状态查询", esbMsg, new OnReceivedDataTableDelegate(OnReceivedDataTablePay), fieldNames, fieldValues);
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        private void OnReceivedDataTablePay(IT2ESBMessage esbmsg, DataTable dt)
        {
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealPayData(dt);
        }

        /// <summary>
        /// Picks the grid from the currently selected left-hand item and that panel's flag. If
        /// neither pairing matches, only the status text is cleared and the reply is dropped.
        /// </summary>
        private void DealPayData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (!IsHandleCreated || IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (!IsHandleCreated || IsDisposed) return;
                    sstUserInfo("");
                    if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBankToExHK && InHKPanelGrid)
                    {
                        if (dt == null) return;
                        DataTable numbered = addRowNumber(dt);
                        DataTable current = (DataTable)ucTrade1.UcBankToExHK1.DgvPaymentQueryHK1.DataSource;
                        bool same = false;
                        if (current != null)
                        {
                            same = CompareTwoDataTable(current, numbered);
                        }
                        if (!same)
                        {
                            ucTrade1.UcBankToExHK1.DgvPaymentQueryHK1.DataSource = numbered;
                        }
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftExToBankHK && OutHKPanelGrid)
                    {
                        if (dt == null) return;
                        DataTable numbered = addRowNumber(dt);
                        DataTable current = (DataTable)ucTrade1.UcExToBankHK1.DgvPaymentQueryHK2.DataSource;
                        bool same = false;
                        if (current != null)
                        {
                            same = CompareTwoDataTable(current, numbered);
                        }
                        if (!same)
                        {
                            ucTrade1.UcExToBankHK1.DgvPaymentQueryHK2.DataSource = numbered;
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// Stores code, price and direction in fields so DealDelistData can pass them to the detail
        /// dialog later. An empty level_price keeps the previous rePrice. Non-numeric text makes
        /// Convert.ToDecimal throw before any message is taken.
        /// </summary>
        private void GetListingDetail(string level_price, string stock_code, string entrust_bs, string entrustNo = "")
        {
            if (T2 == null || !T2.Connected) return;
            sstUserInfo("正在查询挂牌明细信息，请稍等...");
            reCode = stock_code;
            if (level_price != "")
            {
                rePrice = Convert.ToDecimal(level_price);
            }
            listingDirection = entrust_bs;
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0, 310970);
            esbMsg.SystemNo = 2;
            try
            {
                List<string> fieldNames = new List<string>
                {
                    "level_price", "stock_code", "entrust_bs", "page_size", "entrust_no"
                };
                // The entrust_no sent is taken from GlobalData.guaPaiEntrustNo.
                List<object> fieldValues = new List<object>
                {
                    level_price,
                    stock_code,
                    entrust_bs,
                    1000,
                    AddIns_Global_View.GlobalData.guaPaiEntrustNo
                };
                requestMessLog("挂牌明细查询", esbMsg, new OnReceivedDataTableDelegate(OnReceivedDataTableDelist), fieldNames, fieldValues);
            }
            catch (Exception)
            {
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Does its own error handling instead of calling dealT2Package. It logs the row count,
        /// reports bus errors and extracts error text from empty replies before handing off to
        /// DealDelistData.
        /// </summary>
        private void OnReceivedDataTableDelist(IT2ESBMessage esbmsg, DataTable dt)
        {
            if (dt == null)
            {
                AddIns_Global_View.GlobalData.WriteLogToLicense(DateTime.Now.ToString("HH:mm:ss:fff") + "  返回条数为空！");
            }
            else
            {
                AddIns_Global_View.GlobalData.WriteLogToLicense(DateTime.Now.ToString("HH:mm:ss:fff") + "  返回条数:" + dt.Rows.Count);
            }
            setReturnTime(esbmsg.FunctionID.ToString());
            if (esbmsg == null)
            {
                sstUserInfo("查询失败！");
                return;
            }
            // A nonzero ErrorNo ends handling here, so the dialog is not shown or updated. One
            // specific error text is replaced by a maintenance notice before display.
            if (esbmsg.ErrorNo != 0)
            {
                if (esbmsg.ErrorInfo.Equals("无此功能"))
                {
                    esbmsg.ErrorInfo = "系统维护中，请稍后操作";
                }
                sstUserInfo("查询失败！" + esbmsg.ErrorInfo);
                return;
            }
            // With no rows, the error text is read from the raw message body. Split on ']', a text
            // with at least three parts yields the second part minus its first character. For
            // example, "[a][b]c" becomes "b". Shorter texts are used whole.
            if (dt == null || dt.Rows.Count < 1)
            {
                T2errorInfo = "";
                if (esbmsg.MsgBody != null)
                {
                    IT2UnPacker unPacker = T2.GetT2UnPacker(esbmsg.MsgBody);
                    IT2ResultSet resultSet = (IT2ResultSet)unPacker;
                    if (!resultSet.IsEmpty())
                    {
                        string errorInfo = resultSet.GetStr("error_info");
                        string[] parts = errorInfo.Split(']');
                        T2errorInfo = parts.Length >= 3 ? parts[1].Substring(1) : errorInfo;
                    }
                    // The unpacker is returned once the text is read; the empty table is still
                    // passed on to DealDelistData.
                    T2.ReleaseT2UnPacker(unPacker);
                }
                sstUserInfo("查询失败！" + T2errorInfo);
            }
            AddIns_Global_View.GlobalData.WriteLogToLicense("双击触发5:");
            DealDelistData(dt);
        }

        /// <summary>
        /// isResh marks a refresh. For a user query, an empty result shows a tip and stops. For a
        /// refresh, the tip is suppressed and the flag cleared. An empty table then still goes on
        /// to reload the dialog, while a null table stops.
        /// </summary>
        private void DealDelistData(DataTable dt)
        {
            if (!IsHandleCreated || IsDisposed) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (!IsHandleCreated || IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (!IsHandleCreated || IsDisposed) return;
                    sstUserInfo("");
                    if (dt == null)
                    {
                        if (!isResh)
                        {
                            showTip("没有匹配的挂牌信息。");
                        }
                        isResh = false;
                        return;
                    }
                    if (dt.Rows.Count <= 0)
                    {
                        // When isResh is false this returns without clearing it, so the flag stays
                        // false.
                        if (!isResh)
                        {
                            showTip("没有匹配的挂牌信息。");
                            return;
                        }
                        isResh = false;
                    }
                    DataTable numbered = addRowNumber(dt);
                    // With no detail form, the numbered table is discarded and nothing is shown.
                    if (frmListingDetail == null) return;
                    bool isBaiMingDan = false;
                    if (AddIns_Global_View.GlobalData.isUseBaiMingDan)
                    {
                        // The whitelist check runs only when the global switch is on; otherwise
                        // the dialog receives false.
                        isBaiMingDan = jiaoYanBaiMingDan();
                    }
                    DataTable current = (DataTable)frmListingDetail.DgvListingDetail.DataSource;
                    bool same = false;
                    if (current != null)
                    {
                        same = CompareTwoDataTable(current, numbered);
                    }
                    // The grid is reloaded from initListingData's output on every reply, and the
                    // stored code, price and direction are pushed into the form.
                    frmListingDetail.loadListingGridData(initListingData(numbered));
                    frmListingDetail.rePrice = rePrice;
                    frmListingDetail.reCode = reCode;
                    frmListingDetail.isBaiMingDan = isBaiMingDan;
                    frmListingDetail.listingDirection = listingDirection;
                    // ShowDialog is modal and blocks this UI callback until the dialog closes.
                    // Replies arriving while it is open only update it through the lines above.
                    if (!frmListingDetail.Visible)
                    {
                        frmListingDetail.ShowDialog();
                    }
                }));
            });
        }
    }
}
