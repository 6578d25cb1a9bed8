/*
 * Sends T2 ESB requests to the trading server and applies the replies to the view. The requests
 * cover account details, bank trading hours, sellable and buyable amounts, the product list and
 * the equity market type. Most requests take a pooled message from T2 with a function number and
 * SystemNo 2. They hand field names and values, paired by position, to requestMessLog with a reply
 * callback, then release the message in finally. Each callback calls dealT2Package, then a Deal
 * method that hops to a pool thread and BeginInvokes back to the UI thread. Results land in shared
 * state: tradeBizUnity tables, GlobalData fields and the bank-time fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;
using System.Threading;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Entity;


namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 外围AddIn界面，此AddIn主要为主site界面服务
    /// </summary>
    public partial class aView : AddInPartBase
    {
        #region 通讯相关函数
        /// <summary>
        /// 处理服务器返回的银行列表数据
        /// </summary>
        private void DealBankData(System.Data.DataTable dt)
        {
            // BeginInvoke needs a created handle, so a reply that arrives before the handle exists
            // or after the view is disposed is dropped here without a message.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // The work is queued to the thread pool so the reply thread returns at once. The same
            // check is repeated because the view can be disposed between queueing and running.
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                if (!this.IsHandleCreated || this.IsDisposed)
                {
                    return;
                }
                // BeginInvoke posts the update to the UI thread without waiting for it. The check
                // is repeated inside because the view can close before the posted delegate runs.
                this.BeginInvoke(new Action(() =>
                {
                    //完成界面刷新工作
                    if (!this.IsHandleCreated || this.IsDisposed)
                    {
                        return;
                    }
                    // A null table is treated as a failed query; the status line shows the failure
                    // text followed by whatever T2errorInfo currently holds.
                    if (dt == null)
                    {
                        sstUserInfo("获取出入金银行信息失败！" + T2errorInfo);
                        return;
                    }
                    // A table with zero rows does nothing: the status line and the cached bank
                    // table both stay as they were.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        sstUserInfo("");
                        if (tradeBizUnity.bankInfoDT == null)
                        {
                            tradeBizUnity.bankInfoDT = new DataTable();
                        }
                        // After the Clear the row count is 0, so the next test always passes. The
                        // cached table is therefore always replaced by the output of
                        // addBankNameAndNo, including a freshly created empty one.
                        if (tradeBizUnity.bankInfoDT.Rows.Count > 0)
                            tradeBizUnity.bankInfoDT.Clear();
                        if (!(tradeBizUnity.bankInfoDT.Rows.Count > 0))
                        {
                            tradeBizUnity.bankInfoDT = addBankNameAndNo(dt);
                        }
                        // Only the combo on the screen currently selected in the left menu is
                        // rebound. Bank combos on other screens are not touched by this reply.
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToEx)
                        {
                            // On the two mainland transfer screens DefaultSelect is assigned from
                            // GlobalData.BankIndex before DataSource; the two HK screens set only
                            // DataSource.
                            ucTrade1.UcBankToEx1.CmbInBankName.DefaultSelect = GlobalData.BankIndex;
                            ucTrade1.UcBankToEx1.CmbInBankName.DataSource = tradeBizUnity.bankInfoDT;
                        }
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToExHK)
                        {
                            ucTrade1.UcBankToExHK1.CmbInBankNameHk.DataSource = tradeBizUnity.bankInfoDT;
                        }
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBankHK)
                        {
                            ucTrade1.UcExToBankHK1.CmbOutBankNameHK.DataSource = tradeBizUnity.bankInfoDT;
                        }
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank)
                        {
                            ucTrade1.UcExToBank1.CmbOutBankName.DefaultSelect = GlobalData.BankIndex;
                            ucTrade1.UcExToBank1.CmbOutBankName.DataSource = tradeBizUnity.bankInfoDT;
                        }
                        // Both bank-money menu ids share the same combo box, so either one rebinds
                        // CombBox3.
                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankMoney1 || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankMoney)
                            ucTrade1.UcBankMoney1.CombBox3.DataSource = tradeBizUnity.bankInfoDT;
                    }

                }));
            });
        }

        /// <summary>
        /// 用户信息查询 id_no phone
        /// </summary>
        private void accountInfoQuery()
        {
            // After a disconnect the message is shown and the request below still reconnects; a
            // null T2 stops here.
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // With no logged-in account no request is built, so the reply fields stay unset.
            if (AddIns_Global_View.GlobalData.account == "")
                return;

            IT2ESBMessage request = null;
            // The message is taken from T2 outside the try, so the finally always has a non-null
            // message to hand back.
            request = T2.GetT2Esbmsg(0, 331150);
            request.SystemNo = 2;
            try
            {
                List<string> strs1 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no" };
                // op_branch_no is sent as a fixed 11 here and in every other account query in this
                // file.
                List<object> strs2 = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo };

                requestMessLog("获取用户信息", request, OnReceivedDataTableAccountInfo, strs1, strs2);
            }
            catch (Exception)
            {
                // Exceptions are swallowed. The user sees a message only when the failure left T2
                // null or disconnected; otherwise the query fails silently.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
            finally
            {
                // The message is returned to T2 right after the send, whether or not sending
                // threw.
                T2.ReleaseT2Esbmsg(request);
            }
        }

        //账户信息查询的异步回调函数 
        private void OnReceivedDataTableAccountInfo(IT2ESBMessage esbmsg, DataTable dt)
        {
            // dealT2Package is called before the data handler, as in each of the other
            // asynchronous callbacks here.
            dealT2Package(esbmsg, dt);
            DealAccountInfoData(dt);
        }

        /// <summary>
        /// 处理服务器返回的账户信息查询数据
        /// </summary>
        private void DealAccountInfoData(DataTable dt)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                if (!this.IsHandleCreated || this.IsDisposed)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    //完成界面刷新工作
                    if (!this.IsHandleCreated || this.IsDisposed)
                    {
                        return;
                    }
                    // Unlike the other handlers, a null reply here shows no status message and
                    // leaves accountID and accountPhone unchanged.
                    if (dt == null)
                    {
                        return;
                    }

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only the first row is read. Both columns must exist, because indexing a
                        // missing column name on a DataRow throws, and that would happen on the UI
                        // thread.
                        AddIns_Global_View.GlobalData.accountID = dt.Rows[0]["id_no"].ToString();
                        AddIns_Global_View.GlobalData.accountPhone = dt.Rows[0]["mobiletelephone"].ToString();
                    }

                }));
            });
        }

        /// <summary>
        /// 发送银行交易时间查询
        /// </summary>
        private void moneyInTimeQuery(string bankNo)
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                // When T2 exists but is disconnected, the warning is shown and the method carries
                // on to the account check and request below.
                if (T2 == null) return;
            }
            if (AddIns_Global_View.GlobalData.account == "")
                return;

            IT2ESBMessage request = null;
            request = T2.GetT2Esbmsg(0, 202000);
            request.SystemNo = 2;
            try
            {
                // This query is synchronous: GetDataTable blocks the calling thread until a reply
                // arrives or the 5000 timeout passes. No callback is used.
                DataTable dt = T2.GetDataTable(request, new List<string>() { "bank_no" }, new List<object>() { bankNo }, 5000, null);

                if (dt != null && dt.Rows.Count > 0)
                {

                    DataRow dr = dt.Rows[0];

                    // Each of the five fields is set only if its column is present. A null or
                    // empty reply, or a missing column, leaves the value from an earlier call in
                    // place.
                    if (dr.Table.Columns.Contains("AM_OPEN"))
                    {
                        am_open = dr["AM_OPEN"].ToString();
                    }
                    if (dr.Table.Columns.Contains("AM_CLOSE"))
                    {
                        am_close = dr["AM_CLOSE"].ToString();
                    }
                    if (dr.Table.Columns.Contains("PM_OPEN"))
                    {
                        pm_open = dr["PM_OPEN"].ToString();
                    }
                    if (dr.Table.Columns.Contains("PM_CLOSE"))
                    {
                        pm_close = dr["PM_CLOSE"].ToString();
                    }
                    if (dr.Table.Columns.Contains("BANK_STATUS"))
                    {
                        bankStatus = dr["BANK_STATUS"].ToString();
                    }
                }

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
                T2.ReleaseT2Esbmsg(request);
            }
        }
        /// <summary>
        /// 账户可卖数量查询
        /// </summary>
        private void sellAccountQuery(string code)
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // setQueryTime acts as a gate keyed by "619008sellMax": when it returns false no
            // request is sent and no status message is shown. The same key is used on the delivery
            // screen even though that screen sends 310977.
            if (!setQueryTime(619008.ToString() + "sellMax"))
            {
                return;
            }
            sstUserInfo("正在获取用户可卖数量，请稍后...");
            IT2ESBMessage request = null;
            // The delivery screen asks for 310977 instead of 619008, and DealSellAccountData then
            // reads delivery_amount and currency_amount from that reply.
            if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)
            {
                request = T2.GetT2Esbmsg(0, 310977);
            }
            else
            {
                request = T2.GetT2Esbmsg(0, 619008);
            }
            request.SystemNo = 2;
            try
            {
                // Under unified login, user_token replaces password as the credential field; all
                // other fields are the same, with query_mode fixed at "0".
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> strs1 = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "otc_code", "query_mode" };
                    List<object> strs2 = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, code, "0" };
                    requestMessLog("获取用户可卖数量", request, OnReceivedDataTableSellAccount, strs1, strs2);
                }
                else
                {
                    List<string> strs1 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "otc_code", "query_mode" };
                    List<object> strs2 = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, code, "0" };
                    requestMessLog("获取用户可卖数量", request, OnReceivedDataTableSellAccount, strs1, strs2);
                }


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
                T2.ReleaseT2Esbmsg(request);
            }
        }

        //可卖数量查询的异步回调函数 
        private void OnReceivedDataTableSellAccount(IT2ESBMessage esbmsg, DataTable dt)
        {
            // The wait handle is signalled first, so anything waiting on isAllReturnEvent is
            // released even if the later handling throws. setReturnTime is keyed by the reply's
            // FunctionID.
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealSellAccountData(dt);
        }
        private void DealSellAccountData(DataTable dt)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                if (!this.IsHandleCreated || this.IsDisposed)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    //完成界面刷新工作
                    if (!this.IsHandleCreated || this.IsDisposed)
                    {
                        return;
                    }
                    // All three amounts default to "0", and every screen update below uses them
                    // when the reply lacks the columns or reports an error.
                    string maxSell = "0";
                    string deliveryAmount = "0";
                    string currencyAmount = "0";
                    if (dt == null)
                    {
                        sstUserInfo("获取可卖数量失败！" + T2errorInfo);
                        return;
                    }
                    // The status line is cleared before the row check, so an empty table clears
                    // the message but leaves every amount field and button untouched.
                    sstUserInfo("");
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        DataRow dr = dt.Rows[0];
                        // A reply without an error_no column, or with error_no "0", counts as
                        // success. Any other error_no keeps all amounts at "0".
                        if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                        {
                            // delivery_amount and currency_amount are read only when enable_amount
                            // exists; a reply with only the delivery columns leaves all three at
                            // "0".
                            if (dt.Columns.Contains("enable_amount"))
                            {
                                maxSell = Convert.ToString(dr["enable_amount"]);
                                if (dt.Columns.Contains("delivery_amount"))
                                {
                                    deliveryAmount = Convert.ToString(dr["delivery_amount"]);
                                }
                                if (dt.Columns.Contains("currency_amount"))
                                {
                                    currencyAmount = Convert.ToString(dr["currency_amount"]);
                                }
                            }
                        }
                        
                        // These three screens are mutually exclusive. In quick-trade sell mode
                        // none of them is updated, and the value goes to the investor panel below
                        // instead.
                        if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell && !GlobalData.isQuickTradeSell)
                        {
                            ucTrade1.PanelSell.TbMaxAmountS.Text = maxSell;
                            // The sell button is only ever enabled here, never disabled. A result
                            // of "0" leaves it in whatever state it already had.
                            if ((ucTrade1.PanelSell.TbMaxAmountS.Text != "") && (ucTrade1.PanelSell.TbMaxAmountS.Text != "0"))
                            {
                                ucTrade1.UcSellView1.PanelSell.BtnSell.Enabled = true;
                            }
                        }
                        else if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell && !GlobalData.isQuickTradeSell)
                        {
                            ucTrade1.UcBuyAndSell1.UcBothSell.TbMaxAmountS.Text = maxSell;
                            if ((ucTrade1.UcBuyAndSell1.UcBothSell.TbMaxAmountS.Text != "") && (ucTrade1.UcBuyAndSell1.UcBothSell.TbMaxAmountS.Text != "0"))
                            {
                                ucTrade1.UcBuyAndSell1.UcBothSell.BtnSell.Enabled = true;
                            }
                        }
                        else if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell && !GlobalData.isQuickTradeSell)
                        {
                            ucTrade1.UcPreSell1.PreSell.TbMaxAmountS.Text = maxSell;
                            if ((ucTrade1.UcPreSell1.PreSell.TbMaxAmountS.Text != "") && (ucTrade1.UcPreSell1.PreSell.TbMaxAmountS.Text != "0"))
                            {
                                ucTrade1.UcPreSell1.PreSell.BtnSell.Enabled = true;
                            }
                        }
                        // This check stands outside the else-if chain, so the investor panel can
                        // be filled in addition to one of the screens above when it is visible.
                        if (hsPanelInvestorSell.Visible || AddIns_Global_View.GlobalData.isQuickTradeSell)
                        {
                            tbInvestorSellMax.Text = maxSell;
                            //下单最大值部分
                            if ((tbInvestorSellMax.Text != "") && (tbInvestorSellMax.Text != "0"))
                            {
                                btnInvestorSell.Enabled = true;
                            }
                        }
                        // The delivery screen shows currency_amount when pickType equals
                        // deliveryType, otherwise delivery_amount. For example, delivery_amount
                        // "0" with enable_amount "300" first writes "0" and then falls back to
                        // "300". The fallback compares text, so a value such as "0.00" does not
                        // trigger it.
                        if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDelivery)
                        {
                            if (GlobalData.pickType == GlobalData.deliveryType)
                            {
                                ucTrade1.UcDelivery1.LblTextBox2.Value = currencyAmount;
                            }
                            else
                            {
                                ucTrade1.UcDelivery1.LblTextBox2.Value = deliveryAmount;
                            }
                            if (ucTrade1.UcDelivery1.LblTextBox2.Value == "0")
                            {
                                ucTrade1.UcDelivery1.LblTextBox2.Value = maxSell;
                            }
                        }
                        if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftDeliveryDYYT)
                        {
                            // On the multi-product delivery screen the sellable amount goes to
                            // AmountSend subscribers (its add dialog, DeliveryForm). If there are
                            // none, it is dropped.
                            if (AmountSend != null)
                                AmountSend(maxSell, null);
                        }
                    }

                }));
            });
        }
        /// <summary>
        /// 账户可买数量查询
        /// </summary>
        private void buyAccountQuery(string code, string otcProp, Decimal price)
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // Throttled by setQueryTime under the key "619001"; a false result means no request
            // and no status message.
            if (!setQueryTime(619001.ToString()))
            {
                return;
            }
            sstUserInfo("正在获取用户可买数量，请稍后...");
            IT2ESBMessage request = T2.GetT2Esbmsg(0, 619001);
            request.SystemNo = 2;
            try
            {
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> strs1 = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "otc_code", "otc_prop", "entrust_price" };
                    // entrust_price is passed as the caller's decimal price, and otc_prop as
                    // given, alongside the same credential fields as the sell query.
                    List<object> strs2 = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, code, otcProp, price };
                    requestMessLog("获取用户可买数量", request, OnReceivedDataTableBuyAccount, strs1, strs2);
                }
                else
                {
                    List<string> strs1 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "otc_code", "otc_prop", "entrust_price" };
                    List<object> strs2 = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, code, otcProp, price };
                    requestMessLog("获取用户可买数量", request, OnReceivedDataTableBuyAccount, strs1, strs2);
                }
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
                T2.ReleaseT2Esbmsg(request);
            }
        }

        //可买数量查询的异步回调函数 
        private void OnReceivedDataTableBuyAccount(IT2ESBMessage esbmsg, DataTable dt)
        {
            // Same order as the sell callback: signal the wait handle, record the return time,
            // process the package, then update the view.
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealBuyAccountData(dt);
        }
        private void DealBuyAccountData(DataTable dt)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                if (!this.IsHandleCreated || this.IsDisposed)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    //完成界面刷新工作
                    if (!this.IsHandleCreated || this.IsDisposed)
                    {
                        return;
                    }
                    string maxBuy = "0";
                    if (dt == null)
                    {
                        sstUserInfo("获取可买数量失败！" + T2errorInfo);
                        return;
                    }
                    // Unlike the sell handler, an empty table does not return early. The screens
                    // below still receive "0" and the status line keeps the "please wait" text.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        sstUserInfo("");
                        DataRow dr = dt.Rows[0];
                        // Same success rule as the sell reply: no error_no column or error_no "0";
                        // otherwise maxBuy stays "0".
                        if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                        {
                            if (dt.Columns.Contains("enable_amount"))
                                maxBuy = Convert.ToString(dr["enable_amount"]);
                        }
                    }
                    // The buy screen and the buy-and-sell screen both write to ucTrade1.PanelBuy,
                    // and the button is only enabled here, never disabled.
                    if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        ucTrade1.PanelBuy.TbMaxbuy.Text = maxBuy;
                        if (ucTrade1.PanelBuy.TbMaxbuy.Text != "" && ucTrade1.PanelBuy.TbMaxbuy.Text != "0")
                        {
                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                        }
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                    {
                        ucTrade1.UcPreBuy1.PreBuy.TbMaxbuy.Text = maxBuy;
                        if (ucTrade1.UcPreBuy1.PreBuy.TbMaxbuy.Text != "" && ucTrade1.UcPreBuy1.PreBuy.TbMaxbuy.Text != "0")
                        {
                            ucTrade1.UcPreBuy1.PreBuy.BtnBuy.Enabled = true;
                        }
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                    {
                        ucTrade1.PanelBuy.TbMaxbuy.Text = maxBuy;
                        //下单最大值部分
                        if (ucTrade1.PanelBuy.TbMaxbuy.Text != "" && ucTrade1.PanelBuy.TbMaxbuy.Text != "0")
                        {
                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                        }
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou || AddIns_Global_View.GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
                    {
                        ucTrade1.PanelBuy.TbMaxbuy.Text = maxBuy;
                        decimal tempAmount = 0;
                        if (ucTrade1.PanelBuy.TbMaxbuy.Text != "")
                        {
                            tempAmount = Convert.ToDecimal(maxBuy);
                        }
                        if (tempAmount <= AddIns_Global_View.GlobalData.amountShGo)
                        {
                            ucTrade1.PanelBuy.NupBuyAmount.Value = tempAmount;
                        }
                        else
                        {
                            ucTrade1.PanelBuy.NupBuyAmount.Value = AddIns_Global_View.GlobalData.amountShGo;
                        }
                        // amountShGo is reset to 0 after use. A later reply before it is set again
                        // gives tempAmount when that is 0 or less, and 0 otherwise.
                        AddIns_Global_View.GlobalData.amountShGo = 0;
                        //下单最大值部分
                        if (ucTrade1.PanelBuy.TbMaxbuy.Text != "" && ucTrade1.PanelBuy.TbMaxbuy.Text != "0")
                        {
                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                        }
                    }

                    // The buy side tests the instance field isQuickTradeBuy, while the sell side
                    // tests GlobalData.isQuickTradeSell.
                    if (hsPanelInvestorBuy.Visible || isQuickTradeBuy)
                    {
                        tbInvestorBuyMax.Text = maxBuy;
                        //下单最大值部分
                        if (tbInvestorBuyMax.Text != "" && tbInvestorBuyMax.Text != "0")
                        {
                            btnInvestorBuy.Enabled = true;
                        }
                    }

                }));
            });
        }
        /// <summary>
        /// 股票信息查询
        /// </summary>
        private void otcCodeQuery()
        {
            // Unlike the account queries, this request carries no account or credentials and is
            // not gated by an account check or setQueryTime.
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            sstUserInfo(string.Format("正在获取所有{0}信息，请稍后...", AddIns_Global_View.GlobalData.productName));
            IT2ESBMessage request = T2.GetT2Esbmsg(0, 619000);
            request.SystemNo = 2;
            try
            {
                List<string> strs1 = new List<string>() { "branch_no", "request_num" };
                // Only the branch and a fixed request_num of 100000 are sent.
                List<object> strs2 = new List<object>() { GlobalData.branchNo, 100000 };
                requestMessLog("获取所有股票信息", request, OnReceivedDataTableOtcCode, strs1, strs2);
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
                T2.ReleaseT2Esbmsg(request);
            }
        }
        //股票信息查询的异步回调函数 
        private void OnReceivedDataTableOtcCode(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealOtcCodeData(dt);
        }
        //处理股票信息数据
        private void DealOtcCodeData(DataTable dt)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                if (!this.IsHandleCreated || this.IsDisposed)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    //完成界面刷新工作
                    if (!this.IsHandleCreated || this.IsDisposed)
                    {
                        return;
                    }
                    if (dt == null)
                    {
                        sstUserInfo(string.Format("获取{0}信息失败！", AddIns_Global_View.GlobalData.productName) + T2errorInfo);
                        return;
                    }
                    sstUserInfo("");
                    if (tradeBizUnity.otcexchTypeDT == null)
                    {
                        tradeBizUnity.otcexchTypeDT = new DataTable();
                    }
                    // The reply is passed through dealCodeTypeDT before being cached, and an empty
                    // result still replaces the cached table.
                    dt = dealCodeTypeDT(dt);
                    if (!(tradeBizUnity.otcexchTypeDT.Rows.Count > 0))
                    {
                        tradeBizUnity.otcexchTypeDT = dt;
                    }
                    else
                    {
                        // The old table's rows are cleared before the reference is swapped. Any
                        // code still holding the old table object sees it empty, and the new table
                        // is the processed reply.
                        tradeBizUnity.otcexchTypeDT.Rows.Clear();
                        tradeBizUnity.otcexchTypeDT = dt;
                    }
                }));
            });
        }
        /// <summary>
        /// 权益市场查询
        /// </summary>
        private void otcExcTypeQuery()
        {
            if (T2 == null || !T2.Connected)
            {
                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            sstUserInfo("正在获取权益市场，请稍后...");
            IT2ESBMessage request = T2.GetT2Esbmsg(0, 610203);
            request.SystemNo = 2;
            try
            {
                // Only the branch number is sent, so the market type does not depend on the
                // logged-in account.
                List<string> strs1 = new List<string>() { "branch_no" };
                List<object> strs2 = new List<object>() { GlobalData.branchNo };
                requestMessLog("获取权益市场信息", request, OnReceivedDataTableExcType, strs1, strs2);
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
                T2.ReleaseT2Esbmsg(request);
            }
        }
        //权益市场查询的异步回调函数 
        private void OnReceivedDataTableExcType(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealExcTypeData(dt);
        }
        //处理权益市场数据
        private void DealExcTypeData(DataTable dt)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                if (!this.IsHandleCreated || this.IsDisposed)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    //完成界面刷新工作
                    if (!this.IsHandleCreated || this.IsDisposed)
                    {
                        return;
                    }
                    if (dt == null)
                    {
                        sstUserInfo("获取权益市场失败！" + T2errorInfo);
                        return;
                    }
                    sstUserInfo("");
                    // Only the first row's otcexch_type is kept. With zero rows, or a DBNull value
                    // (which Convert.ToString turns into ""), the value becomes "" and then
                    // defaults to "O1". A missing column throws.
                    tradeBizUnity.otcexchTypeStr = dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0]["otcexch_type"]) : "";
                    if (tradeBizUnity.otcexchTypeStr == "")
                    {
                        tradeBizUnity.otcexchTypeStr = "O1";
                    }
                }));
            });
        }
        #endregion 通讯相关函数
    }
}
