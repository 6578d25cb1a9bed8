/*
 * Sends order requests over the T2 channel and handles their replies on the form: MaiDan listings
 * and their removal, ordinary sell listings, and quick buy and sell orders against investor
 * quotes. Each request borrows a message from this.T2 by function number, sets SystemNo to 2,
 * fills position-matched lists of parameter names and values, hands them off with a reply
 * callback, and releases the message in a finally block. Each callback passes the reply to
 * dealT2Package, then a Deal* method moves work through the thread pool onto the UI thread to
 * update buttons, inputs, lists and message boxes. The MaiDan paths share GlobalData counters, so
 * only the last reply of a batch triggers a full refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.MVP;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Communication;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Entity;
using AddIns_Global_View;
using DevExpress.XtraGrid.Columns;
using System.Collections.Concurrent;
using Alnonex.Framework.AddIn.WinForms;


namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 模版
    /// </summary>
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// 挂牌，请求
        /// </summary>
        private void sellMaiDanOprQuery(string code, string otcexchType, decimal amount, decimal price, string entrustNo)
        {
            // A closed or missing link stops the method before any message is borrowed, so there
            // is nothing to release and the user only sees a tip.
            if (this.T2 == null || !this.T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            // The function number passed to GetT2Esbmsg selects the server operation. 619003 is
            // also used by SellOprQuery off the MaiDan screen and by both quick-trade branches.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619003);
            // Every message in this file gets SystemNo 2 before its parameters are attached.
            esbmsg.SystemNo = 2;
            try
            {
                // Unlike the other request methods here, this one calls AsyGetDataTable directly
                // rather than requestMessLog, and it always sends the password, never a user
                // token. Names and values are matched by position, 13 each, so a new field must go
                // at the same index in both lists. The entrustNo argument is sent as
                // entrust_no_bb, and otc_prop is fixed at "0S0".
                this.T2.AsyGetDataTable(esbmsg, OnReceivedDataTableSellOprMaiDan, new List<string>
				{
                    "client_id",
                    "password",
                    "fund_account",
                    "op_branch_no",
                    "branch_no",
                    "otc_code",
                    "entrust_amount",
                    "entrust_price",
                    "otc_prop",
                    "otcexch_type",
                    "op_entrust_way",
					"entrust_no_bb",
					"op_station"
				}, new List<object>
				{
					GlobalData.account,
					GlobalData.password,
					GlobalData.fundAccount,
					11, 
					GlobalData.branchNo,
					code,
					amount,
					price,
					"0S0",
					otcexchType,
					"7",
					entrustNo,
					GlobalData.opStation
				});
            }
            catch (Exception)
            {
                // Exceptions are swallowed. The user is told something only when the link turns
                // out to be closed afterwards; any other failure leaves no message, and no reply
                // callback runs for it.
                if (this.T2 == null || !this.T2.Connected)
                {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                // Runs on success and on failure, returning the borrowed message to T2 once the
                // asynchronous send has been started.
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// dealT2Package sees the raw reply and message before the table reaches the UI-side
        /// handler. The same two-step shape is used by every callback in this file.
        /// </summary>
        private void OnReceivedDataTableSellOprMaiDan(IT2ESBMessage esbmsg, DataTable dt)
        {
            this.dealT2Package(esbmsg, dt);
            DealSellOptMaiDanData(dt);
        }

        private void DealSellOptMaiDanData(DataTable dt)
        {
            // Each Deal* method checks IsHandleCreated and !IsDisposed three times: before
            // queuing, on the pool thread before BeginInvoke (which needs a live handle), and
            // again on the UI thread, because the form can close between steps. If any check
            // fails, the reply is dropped silently.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                        BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // The increment runs on the UI thread, so replies are counted one
                                // at a time. With maiDanRequestCount at 3, the first two replies
                                // return early and the third reaches the refresh. dt is never
                                // inspected, so failed replies count the same as successful ones.
                                if (++GlobalData.maiDanResponseCount < GlobalData.maiDanRequestCount)
                                    return;
                                // Calling the refresh button handler with null sender and args
                                // reuses it as a full refresh of the lists.
                                btnAllFresh_Click(null, null);
                            }
                        }));
                }));
            }
        }

        /// <summary>
        /// 取消埋单
        /// </summary>
        /// <param name="entrustNo"></param>
        /// <param name="otcexchType"></param>
        private void removeMaiDanOprQuery(string entrustNo, string otcexchType)
        {
            // Same guard as the listing request: nothing is borrowed from T2 when the link is
            // down.
            if (this.T2 == null || !this.T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            // Removal uses its own function number, 619023, and needs only the entrust number and
            // exchange type to identify the order.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619023);
            esbmsg.SystemNo = 2;
            try
            {
                // isTongYiDengLu chooses the credential: user_token when set, password otherwise.
                // The other eight fields and their positions are the same in both branches, and
                // both pass the same label and callback to requestMessLog.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> paraName = new List<string> { 
                     "client_id",  "user_token", "fund_account", "op_branch_no", "branch_no", 
                    "entrust_no", "otcexch_type", "op_entrust_way", "op_station" };

                    List<Object> paraValue = new List<Object> { 
                    GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo,                    
                    entrustNo, otcexchType, "7", GlobalData.opStation};

                    /// 记录请求日志
                    requestMessLog("删除埋单委托", esbmsg, OnReceivedDataTabledeleteOprMaiDan, paraName, paraValue);
                }
                else
                {
                    List<string> paraName = new List<string> { 
                     "client_id",  "password", "fund_account", "op_branch_no", "branch_no", 
                    "entrust_no", "otcexch_type", "op_entrust_way", "op_station" };

                    List<Object> paraValue = new List<Object> { 
                    GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo,                    
                    entrustNo, otcexchType, "7", GlobalData.opStation};

                    /// 记录请求日志
                    requestMessLog("删除埋单委托", esbmsg, OnReceivedDataTabledeleteOprMaiDan, paraName, paraValue);
                }
            }
            catch (Exception)
            {
                // As in the listing request, only a closed link produces a status message; other
                // exceptions pass unreported.
                if (this.T2 == null || !this.T2.Connected)
                {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// The reply goes through dealT2Package before the removal-specific handling.
        /// </summary>
        private void OnReceivedDataTabledeleteOprMaiDan(IT2ESBMessage esbmsg, DataTable dt)
        {
            this.dealT2Package(esbmsg, dt);
            DealDeleteOptMaiDanData(dt);
        }

        private void DealDeleteOptMaiDanData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                        BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // Removal replies are tallied on their own counter pair, separate
                                // from the listing counters, so a removal batch and a listing
                                // batch do not advance each other's totals.
                                if (++GlobalData.maiDanResponseRemoveCount < GlobalData.maiDanRequestRemoveCount)
                                    return;
                                btnAllFresh_Click(null, null);
                            }
                        }));
                }));
            }
        }

        /// <summary>
        /// 挂牌，普通委托查询
        /// 询价
        /// </summary>
        private void SellOprQuery(string code, decimal amount,decimal price,string otcexchType)
        {
            // Ordinary listings share the connection guard of the other requests.
            if (this.T2 == null || !this.T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            // isLock is checked only here. The MaiDan and quick-trade requests in this file go
            // ahead while the lock is on.
            if (isLock)
            {
                showTip("当前处于锁定状态，请先解锁后再操作！");
                return;
            }
            IT2ESBMessage esbmsg = null;
            // The current left-hand screen picks the operation: 619021 on the MaiDan sell screen,
            // 619003 on every other screen. The parameters sent are the same either way.
            if(AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                esbmsg = this.T2.GetT2Esbmsg(0, 619021);
            }
            else
            {
                esbmsg = this.T2.GetT2Esbmsg(0, 619003);
            }
            esbmsg.SystemNo = 2;
            try
            {
                // The token branch sends 12 fields. The password branch adds a thirteenth,
                // anonymous, taken from GlobalData.isLstSellAnonymous, so that flag is sent only
                // on the password path.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> paraName = new List<string> { 
                        "client_id", 
                        "user_token",
                        "fund_account",
                        "op_branch_no",  
                        "branch_no", 
                        "otc_code",
                        "entrust_amount", 
                        "entrust_price", 
                        "otc_prop", 
                        "otcexch_type", 
                        "op_entrust_way",
                        "op_station"
                    };

                    // Values line up index by index with paraName above, with otc_prop fixed at
                    // "0S0" and op_branch_no at 11.
                    List<Object> paraValue = new List<Object> { 
                        GlobalData.account, 
                        GlobalData.userToken,
                        GlobalData.fundAccount, 
                        11, 
                        GlobalData.branchNo,                    
                        code,
                        amount,
                        price,
                        "0S0", 
                        otcexchType, 
                        "7",
                        GlobalData.opStation
                    };

                    /// 记录请求日志
                    requestMessLog("普通委托卖单", esbmsg, OnReceivedDataTableSellOpr, paraName, paraValue);
                }
                else
                {
                    List<string> paraName = new List<string> { 
                        "client_id", 
                        "password",
                        "fund_account",
                        "op_branch_no",  
                        "branch_no", 
                        "otc_code",
                        "entrust_amount", 
                        "entrust_price", 
                        "otc_prop", 
                        "otcexch_type", 
                        "op_entrust_way",
                        "op_station",
                        "anonymous"
                    };

                    List<Object> paraValue = new List<Object> { 
                        GlobalData.account, 
                        GlobalData.password,
                        GlobalData.fundAccount, 
                        11, 
                        GlobalData.branchNo,                    
                        code,
                        amount,
                        price,
                        "0S0",
                        otcexchType, 
                        "7",
                        GlobalData.opStation,
                        GlobalData.isLstSellAnonymous};

                    /// 记录请求日志
                    requestMessLog("普通委托卖单", esbmsg, OnReceivedDataTableSellOpr, paraName, paraValue);
                }
               
            }
            catch (Exception)
            {
                // Exceptions are swallowed, with a status message only when the link is found
                // closed.
                if (this.T2 == null || !this.T2.Connected)
                {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                // The message is returned here whichever credential branch ran and whether or not
                // the send threw.
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// The same callback serves both the 619021 and 619003 listing replies.
        /// </summary>
        private void OnReceivedDataTableSellOpr(IT2ESBMessage esbmsg, DataTable dt)
        {
            this.dealT2Package(esbmsg, dt);
            DealSellOptData(dt);
        }

        private void DealSellOptData(DataTable dt)
        {
            // Same three-stage handle check as the MaiDan handlers before any control is touched.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                        BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // The event is set before dt is examined, so any thread waiting on
                                // isSellReturnEvent is released whatever the outcome.
                                this.isSellReturnEvent.Set();
                                // A null table is reported with T2errorInfo rather than reply
                                // fields, and focus and the sell button are restored through
                                // setSellFoucs.
                                if (dt == null)
                                {
                                    MessageBox.Show("挂牌失败！" + T2errorInfo, "挂牌失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    setSellFoucs();
                                    return;
                                }

                                // A non-null table with zero rows falls through: no message, no
                                // refresh and no button change.
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    DataRow row = dt.Rows[0];
                                    // Only the first row is read. It counts as success when there
                                    // is no error_no column, or when error_no converts to "0". For
                                    // example, error_no 0 leads to the success path, while
                                    // error_no -1 shows error_info.
                                    if (row.Table.Columns.Contains("error_no") == false || Convert.ToString(row["error_no"]) == "0")
                                    {
                                        // Three screens are handled, each with its own sell panel
                                        // whose button, amount and price controls are reset in the
                                        // same order. On any other curItemID nothing is re-enabled
                                        // or refreshed, but the success tip below still runs.
                                        if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftSell)
                                        {
                                            ucTrade1.PanelSell.BtnSell.Enabled = true;
                                            // isClearInfo clears the radio selection and amount
                                            // but keeps the price, which then receives focus for
                                            // the next listing.
                                            if (AddIns_Global_View.tradeSystemPara.isClearInfo)
                                            {
                                                ucTrade1.PanelSell.setSellRadioButton(null);
                                                ucTrade1.PanelSell.SellAmount.Clear();
                                            }
                                            btnAllFresh_Click(null, null);
                                            ucTrade1.PanelSell.NudSellPrice.Focus();
                                        }
                                        else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                                        {
                                            // The MaiDan sell screen reaches its panel through
                                            // UcPreSell1.PreSell.
                                            ucTrade1.UcPreSell1.PreSell.BtnSell.Enabled = true;
                                            if (AddIns_Global_View.tradeSystemPara.isClearInfo)
                                            {
                                                ucTrade1.UcPreSell1.PreSell.setSellRadioButton(null);
                                                ucTrade1.UcPreSell1.PreSell.SellAmount.Clear();
                                            }
                                            btnAllFresh_Click(null, null);
                                            ucTrade1.UcPreSell1.PreSell.NudSellPrice.Focus();
                                        }
                                        else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                                        {
                                            // The combined buy-and-sell screen reaches its sell
                                            // half through UcBuyAndSell1.UcBothSell.
                                            ucTrade1.UcBuyAndSell1.UcBothSell.BtnSell.Enabled = true;
                                            if (AddIns_Global_View.tradeSystemPara.isClearInfo)
                                            {
                                                ucTrade1.UcBuyAndSell1.UcBothSell.setSellRadioButton(null);
                                                ucTrade1.UcBuyAndSell1.UcBothSell.SellAmount.Clear();
                                            }
                                            btnAllFresh_Click(null, null);
                                            ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Focus();
                                        }

                                        // isOperationTip controls whether any success box appears.
                                        // Within it, a true isShowEntrustNo shows the box without
                                        // a number; otherwise row["entrust_no"] is appended.
                                        if (AddIns_Global_View.tradeSystemPara.isOperationTip)
                                        {
                                            if (AddIns_Global_View.GlobalData.isShowEntrustNo)
                                                MessageBox.Show("挂牌成功！", "挂牌成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else
                                                MessageBox.Show("挂牌成功！挂牌编号为" + row["entrust_no"], "挂牌成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                    {
                                        // The server's error_info from the first row is shown, and
                                        // focus and the button are restored for the screen in use.
                                        MessageBox.Show("挂牌失败！" + Convert.ToString(row["error_info"]), "挂牌失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        setSellFoucs();
                                    }
                                }
                            }
                        }));
                }));
            }
        }

        /// <summary>
        /// 挂牌失败时重置焦点
        /// </summary>
        private void setSellFoucs()
        {
            // Mirrors the per-screen branches of DealSellOptData but only focuses the price and
            // re-enables the button, with no clearing or refresh. Screens other than the three
            // listed are left untouched.
            if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                ucTrade1.PanelSell.NudSellPrice.Focus();
                ucTrade1.PanelSell.BtnSell.Enabled = true;
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                ucTrade1.UcPreSell1.PreSell.NudSellPrice.Focus();
                ucTrade1.UcPreSell1.PreSell.BtnSell.Enabled = true;
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Focus();
                ucTrade1.UcBuyAndSell1.UcBothSell.BtnSell.Enabled = true;
            }
        }

        /// <summary>
        /// 买投资者询价
        /// </summary>
        /// <param name="code"></param>
        /// <param name="amount"></param>
        /// <param name="price"></param>
        /// <param name="otcexchType"></param>
        private void buyInvestorQuery(string code, decimal amount,decimal price,string otcexchType)
        {
            // Writes GlobalData.buyShanDian to the log before the request is built.
            AddIns_Global_View.GlobalData.WriteLogToStockInfoFenBi(AddIns_Global_View.GlobalData.buyShanDian);
            // The form field isQuickTradeBuy switches both the operation and otc_prop: 619003 with
            // "0B0" on the quick path, otherwise 619013 with "TB0". The status bar text names
            // which one was chosen.
            string otcAttr = "TB0";
            IT2ESBMessage esbmsg = null;
            if (isQuickTradeBuy)
            {
                otcAttr = "0B0";
                esbmsg = this.T2.GetT2Esbmsg(0, 619003);
                sstUserInfo("正在下普通买单，请稍等...");
            }
            else
            {
                esbmsg = this.T2.GetT2Esbmsg(0, 619013);
                sstUserInfo("正在下投资者买单，请稍等...");
            }
            esbmsg.SystemNo = 2;
            try
            {
                // Both credential branches send the same 12 fields in the same order; only
                // user_token versus password differs.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> paraName = new List<string> { 
                        "client_id", 
                        "user_token",
                        "fund_account",
                        "op_branch_no",  
                        "branch_no", 
                        "otc_code",
                        "entrust_amount", 
                        "entrust_price", 
                        "otc_prop",
                        "otcexch_type", 
                        "op_entrust_way",
                        "op_station"
                    };

                    // otcAttr sits at the otc_prop position, so the choice made above reaches the
                    // server here.
                    List<Object> paraValue = new List<Object> { 
                        GlobalData.account, 
                        GlobalData.userToken,
                        GlobalData.fundAccount, 
                        11, 
                        GlobalData.branchNo,                    
                        code,
                        amount,
                        price,
                        otcAttr,
                        otcexchType, 
                        "7",
                        GlobalData.opStation
                    };

                    /// 记录请求日志
                    requestMessLog("闪电买单委托", esbmsg, OnReceivedDataTableInvestorBuyOpr, paraName, paraValue);
                }
                else
                {
                    List<string> paraName = new List<string>
                    {
                        "client_id", "password", "fund_account", "op_branch_no", "branch_no", "otc_code",
                        "entrust_amount", "entrust_price", "otc_prop", "otcexch_type", "op_entrust_way", "op_station"
                    };

                    List<Object> paraValue = new List<Object>
                    {
                        GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, code,
                        amount, price, otcAttr, otcexchType, "7", GlobalData.opStation
                    };

                    /// 记录请求日志
                    requestMessLog("闪电买单委托", esbmsg, OnReceivedDataTableInvestorBuyOpr, paraName, paraValue);
                }
            }
            catch (Exception)
            {
                // The borrowed message is released in the finally below, as in the listing
                // and cancel methods.
                if (this.T2 == null || !this.T2.Connected)
                {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// One callback serves both the 619003 and 619013 buy replies.
        /// </summary>
        private void OnReceivedDataTableInvestorBuyOpr(IT2ESBMessage esbmsg, DataTable dt)
        {
            this.dealT2Package(esbmsg, dt);
            DealBuyInvestorOptData(dt);
        }

        private void DealBuyInvestorOptData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                        BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // Inputs are cleared, when isClearInfo is set, before the outcome
                                // is known, so a failed order also empties the radio selection and
                                // amount.
                                if (AddIns_Global_View.tradeSystemPara.isClearInfo)
                                {
                                    setBuyInvestorRadioButton(null);
                                    nudInvestorBuyAmount.Clear();
                                }
                                // Set before the null check, so a waiter on isQuickBuyReturnEvent
                                // is released on every outcome that reaches the UI thread.
                                this.isQuickBuyReturnEvent.Set();
                                // A null table reports T2errorInfo and re-enables the buy button
                                // so the user can retry.
                                if (dt == null)
                                {
                                    MessageBox.Show("委托失败！" +T2errorInfo, "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    btnInvestorBuy.Enabled = true;
                                    return;
                                }

                                // A zero-row table falls through without a message and leaves
                                // btnInvestorBuy as it was.
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    DataRow row = dt.Rows[0];
                                    // Same success rule as for listings: a missing error_no column
                                    // or error_no "0".
                                    if (row.Table.Columns.Contains("error_no") == false || Convert.ToString(row["error_no"]) == "0")
                                    {
                                        // On success, funds are re-queried, then buyAccountQuery
                                        // runs for the current stock text at the entered price
                                        // with "0B0", whichever otc_prop the order itself used.
                                        fundQuery();
                                        string code = getStockText();
                                        buyAccountQuery(code, "0B0", nudInvestorBuyPrice.Value);
                                        btnInvestorBuy.Enabled = true;
                                        btnAllFresh_Click(null, null);
                                        nudInvestorBuyPrice.Focus();
                                        // As with listings, isOperationTip gates the success box,
                                        // and a true isShowEntrustNo leaves the entrust number
                                        // out.
                                        if (AddIns_Global_View.tradeSystemPara.isOperationTip)
                                        {
                                            if (AddIns_Global_View.GlobalData.isShowEntrustNo)
                                                MessageBox.Show("委托成功！", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else
                                                MessageBox.Show("委托成功！委托编号为" + row["entrust_no"], "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }                                            
                                    }
                                    else
                                    {
                                        // The error text comes from the first row's error_info,
                                        // and the buy button is re-enabled.
                                        MessageBox.Show("委托失败！" + Convert.ToString(row["error_info"]), "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        btnInvestorBuy.Enabled = true;
                                    }
                                }
                            }
                        }));
                }));
            }
        }

        /// <summary>
        /// 卖投资者询价
        /// </summary>
        /// <param name="code"></param>
        /// <param name="amount"></param>
        /// <param name="price"></param>
        /// <param name="otcexchType"></param>
        private void SellInvestorOprQuery(string code, decimal amount, decimal price, string otcexchType)
        {
            // Writes GlobalData.sellShanDian to the log, mirroring the buy side.
            AddIns_Global_View.GlobalData.WriteLogToStockInfoFenBi(AddIns_Global_View.GlobalData.sellShanDian);
            // The switch here is GlobalData.isQuickTradeSell, not a form field: 619003 with "0S0"
            // on the quick path, otherwise 619013 with "TS0".
            string otcAttr = "TS0";
            IT2ESBMessage esbmsg = null;
            if (AddIns_Global_View.GlobalData.isQuickTradeSell)
            {
                otcAttr = "0S0";
                esbmsg = this.T2.GetT2Esbmsg(0, 619003);
                sstUserInfo("正在下普通卖单，请稍等...");
            }
            else
            {
                esbmsg = this.T2.GetT2Esbmsg(0, 619013);
                sstUserInfo("正在下投资者卖单，请稍等...");
            }
            esbmsg.SystemNo = 2;
            try
            {
                // Both branches send the same 12 fields; the credential is the only difference,
                // chosen by isTongYiDengLu.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> paraName = new List<string> { 
                        "client_id", 
                        "user_token",
                        "fund_account",
                        "op_branch_no",  
                        "branch_no", 
                        "otc_code",
                        "entrust_amount", 
                        "entrust_price", 
                        "otc_prop", 
                        "otcexch_type", 
                        "op_entrust_way",
                        "op_station"
                    };

                    List<Object> paraValue = new List<Object> { 
                        GlobalData.account, 
                        GlobalData.userToken,
                        GlobalData.fundAccount, 
                        11, 
                        GlobalData.branchNo,                    
                        code,
                        amount,
                        price,
                        otcAttr,
                        otcexchType, 
                        "7",
                        GlobalData.opStation
                    };

                    /// 记录请求日志
                    requestMessLog("闪电卖单委托", esbmsg, OnReceivedDataTableSellInvestorOpr, paraName, paraValue);
                }
                else
                {
                    List<string> paraName = new List<string> { 
                        "client_id", 
                        "password",
                        "fund_account",
                        "op_branch_no",  
                        "branch_no", 
                        "otc_code",
                        "entrust_amount", 
                        "entrust_price", 
                        "otc_prop", 
                        "otcexch_type", 
                        "op_entrust_way",
                        "op_station"
                    };

                    List<Object> paraValue = new List<Object> { 
                        GlobalData.account, 
                        GlobalData.password,
                        GlobalData.fundAccount, 
                        11, 
                        GlobalData.branchNo,                    
                        code,
                        amount,
                        price,
                        otcAttr,
                        otcexchType, 
                        "7",
                        GlobalData.opStation
                    };

                    /// 记录请求日志
                    requestMessLog("闪电卖单委托", esbmsg, OnReceivedDataTableSellInvestorOpr, paraName, paraValue);
                }
            }
            catch (Exception)
            {
                // As on the buy side, the borrowed message is released in the finally below.
                if (this.T2 == null || !this.T2.Connected)
                {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Replies from either sell operation arrive here through dealT2Package.
        /// </summary>
        private void OnReceivedDataTableSellInvestorOpr(IT2ESBMessage esbmsg, DataTable dt)
        {
            this.dealT2Package(esbmsg, dt);
            DealSellInvestorOptData(dt);
        }

        private void DealSellInvestorOptData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                        BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // As on the buy side, the sell inputs are cleared before the
                                // result is checked.
                                if (AddIns_Global_View.tradeSystemPara.isClearInfo)
                                {
                                    setSellInvestorRadioButton(null);
                                    nudInvestorSellAmount.Clear();
                                }
                                // Releases any waiter on isQuickSellReturnEvent before the reply
                                // is examined.
                                this.isQuickSellReturnEvent.Set();
                                if (dt == null)
                                {
                                    MessageBox.Show("委托失败！" +T2errorInfo, "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    btnInvestorSell.Enabled = true;
                                    return;
                                }

                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    DataRow row = dt.Rows[0];
                                    // A missing error_no column or error_no "0" in the first row
                                    // means success.
                                    if (row.Table.Columns.Contains("error_no") == false || Convert.ToString(row["error_no"]) == "0")
                                    {
                                        // Success refreshes funds, then calls sellAccountQuery
                                        // with the code from getStockText, before re-enabling the
                                        // button and refreshing the lists.
                                        fundQuery();
                                        sellAccountQuery(getStockText());
                                        btnInvestorSell.Enabled = true;
                                        btnAllFresh_Click(null, null);
                                        nudInvestorSellPrice.Focus();
                                        // Unlike the buy side, this success box is not gated by
                                        // isOperationTip. isShowEntrustNo still decides whether
                                        // the number is appended.
                                        if (AddIns_Global_View.GlobalData.isShowEntrustNo)
                                            MessageBox.Show("委托成功！", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else
                                            MessageBox.Show("委托成功！委托编号为" + row["entrust_no"], "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // The first row's error_info is shown and btnInvestorSell
                                        // is re-enabled for another attempt.
                                        MessageBox.Show("委托失败！" + Convert.ToString(row["error_info"]), "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        btnInvestorSell.Enabled = true;
                                    }
                                }
                            }
                        }));
                }));
            }
        }

    }
}
