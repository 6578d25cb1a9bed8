/*
 * Handles the trade form's replies for delivery applications and sends and handles T2 requests for
 * cancelling a delivery application, the transfer exchange rate, the bank balance, the account
 * currencies, the available funds and the bank information. Each request method checks the
 * connection, takes a message for one function ID from T2, and fills it from paired key and value
 * lists that carry either a user token or a password. It then passes the message to requestMessLog
 * with a reply callback and releases it in a finally block. Each callback runs dealT2Package and
 * then a Deal method, which moves the work through the thread pool and BeginInvoke onto the UI
 * thread and checks the form's handle and disposal at every hop. Results go into shared state such
 * as GlobalData, moneyTypeIn, moneyTypeList and accountFund and into controls under ucTrade1, and
 * the currency reply in payment mode 2 leads straight into the exchange-rate request.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;
using Alnonex.Framework.UIFrame;
using System.Collections.Generic;
using Alnonex.Framework.Quote;

using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 项目模板
    /// </summary>
    public partial class aView : AddInPartBase
    {
        #region 通讯插件
        /// <summary>
        /// 提货申请
        /// </summary>
        private void DeliveryApplyData(DataTable dt)
        {
            // Does nothing once the form has no window handle or is disposed, because BeginInvoke
            // below needs a live handle; the same test runs again on the pool thread and on the UI
            // thread, since the form can close between each hop.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // Hands the work to a thread-pool thread so the caller returns at once; that
                // thread only posts the real work to the UI thread with BeginInvoke and does not
                // wait for it to finish.
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // A null table means the call failed, and the error text then
                                // comes from T2errorInfo rather than from the table.
                                if (dt == null)
                                {
                                    MessageBox.Show("提货申请失败！" + T2errorInfo, "提货申请失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // An empty table falls through with no message box, no panel
                                    // reset and no button handler call.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        DataRow dr = dt.Rows[0];

                                        // Only the first row is read. A reply counts as success
                                        // when it has no error_no column or error_no is "0"; for
                                        // example error_no "0" is a success, while error_no "-1"
                                        // shows the error_info text from the same row.
                                        if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                                        {
                                            // The success box appears only when the isOperationTip
                                            // setting is on; a failure box is shown whatever that
                                            // setting is.
                                            if (tradeSystemPara.isOperationTip)
                                            {
                                                MessageBox.Show("提货申请成功！", "提货申请成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("提货申请失败！" + Convert.ToString(dr["error_info"]), "提货申请失败", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        }
                                        // Runs after both success and failure: the delivery panel
                                        // is cleared, then hsButton26_Click on UcDelivery1 is
                                        // called directly with a null sender and null arguments,
                                        // so that handler must work without either.
                                        ucTrade1.UcDelivery1.clearDeliveryPanel();
                                        ucTrade1.UcDelivery1.hsButton26_Click(null, null);
                                    }
                                }
                            }
                        }));
                    }
                });
            }

        }
        /// <summary>
        /// 提货申请撤销
        /// </summary>
        /// <param name="serialNo"></param>
        /// <param name="code"></param>
        /// <param name="date"></param>
        private void CancleDeliveryApply(decimal serialNo, string code, decimal date)
        {

            // A null T2 shows a tip and returns. A disconnected one shows the tip and the request
            // still goes out, since the next request reconnects T2 first.
            if ((T2 == null) || !(T2.Connected))
            {

                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }
            // Sets the waiting text in the status bar; unlike the query replies further down, the
            // cancel reply does not reset it to empty.
            sstUserInfo("正在进行提货申请撤销，请稍后...");
            // Takes a message object from T2 for function 619504 with 0 as the first argument;
            // ReleaseT2Esbmsg in the finally block hands it back on every path that enters the
            // try, but an exception from GetT2Esbmsg itself leaves the method unreleased and
            // uncaught.
            IT2ESBMessage m1 = T2.GetT2Esbmsg(0, 619504);
            // SystemNo is set to 2 on every request in this file before any fields are filled.
            m1.SystemNo = 2;
            try
            {
                // The login mode picks the second credential: user_token with GlobalData.userToken
                // when isTongYiDengLu is set, otherwise password with GlobalData.password; the
                // other eleven fields are the same in both branches.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Keys and values pair by position, so both lists must keep the same order and
                    // length, twelve each here; op_branch_no goes out as the number 11 and
                    // op_entrust_way as the string "7", while serial_no and init_date carry the
                    // decimals passed in.
                    List<string> keyList = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "serial_no", "otcexch_type", "otc_account", "otc_code", "init_date", "op_station" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, "7", serialNo, tradeBizUnity.otcexchTypeStr, GlobalData.otcAccount, code, date, GlobalData.opStation };
                    // requestMessLog gets a label, the message, the reply callback and the two
                    // lists; the reply comes back through OnReceivedDataTableDeliveryApplyCancle.
                    requestMessLog("提货申请撤销", m1, OnReceivedDataTableDeliveryApplyCancle, keyList, valueList);
                }
                else
                {
                    List<string> keyList = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "serial_no", "otcexch_type", "otc_account", "otc_code", "init_date", "op_station" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, "7", serialNo, tradeBizUnity.otcexchTypeStr, GlobalData.otcAccount, code, date, GlobalData.opStation };
                    requestMessLog("提货申请撤销", m1, OnReceivedDataTableDeliveryApplyCancle, keyList, valueList);
                }
            }
            catch (Exception ex)
            {
                // Every exception is caught here; status text is set only when T2 is null or
                // disconnected, and any other failure passes with no text at all.
                if ((T2 == null) || !(T2.Connected))
                {

                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                // This return still runs the finally block, so the message is released after a
                // failure as well.
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(m1);
            }
        }

        /// <summary>
        /// 提货申请撤销
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDataTableDeliveryApplyCancle(IT2ESBMessage esbmsg, DataTable dt)
        {
            // dealT2Package sees the reply before the UI step; DeliveryApplyCancleData then makes
            // its own null and error checks.
            dealT2Package(esbmsg, dt);
            DeliveryApplyCancleData(dt);
        }
        /// <summary>
        /// 提货申请撤销
        /// </summary>
        /// <param name="dt"></param>
        private void DeliveryApplyCancleData(DataTable dt)
        {
            // Uses the same handle checks and the same thread-pool then BeginInvoke hand-off as
            // DeliveryApplyData.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                if (dt == null)
                                {
                                    // A null reply shows a failure box with T2errorInfo; an empty
                                    // table shows nothing and skips the button handler.
                                    MessageBox.Show("提货申请撤销失败！" + T2errorInfo, "提货申请撤销失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        DataRow dr = dt.Rows[0];

                                        // Same success rule as the application reply: either there
                                        // is no error_no column or error_no is "0".
                                        if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                                        {
                                            if (tradeSystemPara.isOperationTip)
                                            {
                                                MessageBox.Show("提货申请撤销成功！", "提货申请撤销成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("提货申请撤销失败！" + Convert.ToString(dr["error_info"]), "提货申请撤销失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        // Unlike the application reply, the delivery panel is not
                                        // cleared; only hsButton26_Click runs, with null
                                        // arguments, after both success and failure.
                                        ucTrade1.UcDelivery1.hsButton26_Click(null, null);
                                    }
                                }
                            }
                        }));
                    }

                });
            }
        }

        /// <summary>
        /// 转账汇率查询
        /// </summary>
        private void exchangeRateQuery(string moneyType, string moneyTypeQ)
        {
            // Unlike the cancel and balance requests, a null or disconnected T2 returns here with
            // no tip and no status text.
            if ((T2 == null) || !(T2.Connected))
            {
                return;
            }
            // payMentFlag 0 skips the query; DealMoneyTypeData calls this method only in the
            // branch for payMentFlag 2.
            if (this.payMentFlag == 0) return;
            sstUserInfo("正在获取转账汇率，请稍后...");
            IT2ESBMessage m1 = T2.GetT2Esbmsg(0, 619709);//转账汇率查询619709
            m1.SystemNo = 2;
            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // money_type and money_type_q come from the caller; when DealMoneyTypeData
                    // calls this, they are the account currency moneyTypeIn and "0". Seven keys
                    // pair by position with seven values.
                    List<string> keyList = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "money_type", "money_type_q" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, moneyType, moneyTypeQ };
                    requestMessLog("获取转账汇率", m1, OnReceivedDataTableExchange, keyList, valueList);
                }
                else
                {
                    List<string> keyList = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "money_type", "money_type_q" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, moneyType, moneyTypeQ };
                    requestMessLog("获取转账汇率", m1, OnReceivedDataTableExchange, keyList, valueList);
                }
            }
            catch (Exception ex)
            {
                if ((T2 == null) || !(T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                // Runs after both the normal path and the catch's return, so each message taken
                // above is given back once.
                T2.ReleaseT2Esbmsg(m1);
            }
        }
        /// <summary>
        /// 转账汇率查询
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDataTableExchange(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealExchangeData(dt);
        }
        /// <summary>
        /// 转账汇率查询
        /// </summary>
        /// <param name="dt"></param>
        private void DealExchangeData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // Errors from this query go only to the status bar, not to a
                                // message box.
                                if (dt == null)
                                {
                                    sstUserInfo("获取转账汇率失败！" + T2errorInfo);
                                }
                                else
                                {
                                    // An empty table leaves both GlobalData.exchangeRate and the
                                    // label unchanged.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        // Clears the waiting text that exchangeRateQuery set.
                                        sstUserInfo("");
                                        DataRow dr = dt.Rows[0];

                                        // The first row's exchange_rate is stored in
                                        // GlobalData.exchangeRate, so other code that reads that
                                        // field sees the new rate even before the label is
                                        // updated.
                                        GlobalData.exchangeRate = Convert.ToDecimal(dr["exchange_rate"]);
                                        // When moneyTypeIn is set, the label names that currency
                                        // through TradeDataDic.getEnMoneyType, otherwise it names
                                        // RMB on both sides; for example, a rate of 6.85 gives
                                        // text starting 本交易中心当前汇率为6.85元人民币=1.000元 followed by the
                                        // currency name. moneyTypeIn is read when the reply
                                        // arrives, not when the request was sent.
                                        if (moneyTypeIn != "")
                                            ucTrade1.UcBankToExHK1.LBInAssetextHK.Text = "本交易中心当前汇率为" + GlobalData.exchangeRate + "元人民币=1.000元" + TradeDataDic.getEnMoneyType(moneyTypeIn);
                                        else
                                            ucTrade1.UcBankToExHK1.LBInAssetextHK.Text = "本交易中心当前汇率为" + GlobalData.exchangeRate + "元人民币=1.000元人民币";
                                    }
                                }
                            }
                        }));
                    }

                });
            }
        }
        /// <summary>
        /// 银行余额查询
        /// </summary>
        private void getBankMoney(string password, string bankNo, string moneyType)
        {
            // As with the cancel request, a null T2 shows a tip and stops the request; a
            // disconnected one only shows the tip.
            if ((T2 == null) || !(T2.Connected))
            {

                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }
            // Sets the waiting text that DealBankMoneyData clears once a non-empty reply arrives.
            sstUserInfo("正在获取银行余额，请稍后...");
            IT2ESBMessage m1 = null;
            // Function 332262; m1 is assigned before the try, so the finally block always has a
            // message to release.
            m1 = T2.GetT2Esbmsg(0, 332262);//银行余额查询
            m1.SystemNo = 2;
            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // The single password argument fills both bank_password and fund_password;
                    // nine keys pair by position with nine values in both branches.
                    List<string> keyList = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "bank_password", "bank_no", "money_type", "fund_password" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, password, bankNo, moneyType, password };
                    requestMessLog("获取银行余额", m1, OnReceivedDataTableBankMoney, keyList, valueList);
                }
                else
                {
                    List<string> keyList = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "bank_password", "bank_no", "money_type", "fund_password" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, password, bankNo, moneyType, password };
                    requestMessLog("获取银行余额", m1, OnReceivedDataTableBankMoney, keyList, valueList);
                }
            }
            catch (Exception ex)
            {
                if ((T2 == null) || !(T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(m1);
            }
        }
        /// <summary>
        /// 银行余额查询
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDataTableBankMoney(IT2ESBMessage esbmsg, DataTable dt)
        {
            // dealT2Package runs first, then DealBankMoneyData shows the balance on the UI thread.
            dealT2Package(esbmsg, dt);
            DealBankMoneyData(dt);
        }
        /// <summary>
        /// 银行余额查询
        /// </summary>
        /// <param name="dt"></param>
        private void DealBankMoneyData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                if (dt == null)
                                {
                                    // On a null reply only the status text changes, and the
                                    // balance box keeps its previous text.
                                    sstUserInfo("获取转账余额失败！" + T2errorInfo);
                                }
                                else
                                {
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        sstUserInfo("");
                                        DataRow dr = dt.Rows[0];
                                        // The first row's occur_balance is written into TxtBox4 as
                                        // raw text without being parsed, so the box shows whatever
                                        // format the reply carries.
                                        this.ucTrade1.UcBankMoney1.TxtBox4.Text = Convert.ToString(dr["occur_balance"]);
                                    }
                                }
                            }
                        }));
                    }

                });
            }
        }

        /// <summary>
        /// 用户账户币种
        /// </summary>
        private void moneyTypeQuery()
        {
            // There are three quiet exits: no connection, payMentFlag 0, or an empty fund account.
            if ((T2 == null) || !(T2.Connected))
            {
                return;
            }
            if (this.payMentFlag == 0) return;
            if (GlobalData.fundAccount == "") return;
            sstUserInfo("正在获取用户账户币种，请稍后...");
            // Uses function 619014, the same ID that fundQuery sends, but passes
            // OnReceivedDataTableMoneyType as the callback, so only the callback decides how the
            // reply is handled.
            IT2ESBMessage m1 = T2.GetT2Esbmsg(0, 619014);
            m1.SystemNo = 2;
            try
            {

                // Only fund_account and branch_no are sent, with no credential field and no
                // isTongYiDengLu branch.
                List<string> keyList = new List<string>() { "fund_account", "branch_no" };
                List<object> valueList = new List<object>() { GlobalData.fundAccount, GlobalData.branchNo };
                //用户币种查询
                requestMessLog("获取用户账户币种", m1, OnReceivedDataTableMoneyType, keyList, valueList);
            }
            catch (Exception ex)
            {
                if ((T2 == null) || !(T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(m1);
            }
        }
        /// <summary>
        /// 用户账户币种
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDataTableMoneyType(IT2ESBMessage esbmsg, DataTable dt)
        {
            // The reply goes through dealT2Package and then to DealMoneyTypeData, which may in
            // turn start the exchange-rate query.
            dealT2Package(esbmsg, dt);
            DealMoneyTypeData(dt);
        }
        /// <summary>
        /// 用户账户币种
        /// </summary>
        /// <param name="dt"></param>
        private void DealMoneyTypeData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                // On a null reply both transfer currency combo boxes fall back to
                                // "0".
                                if (dt == null)
                                {
                                    sstUserInfo("获取用户账户币种！" + T2errorInfo);
                                    this.ucTrade1.UcBankToEx1.CmbInMoneyType.Value = "0";
                                    this.ucTrade1.UcExToBank1.CmbOutMoneyType.Value = "0";
                                }
                                else
                                {
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        sstUserInfo("");
                                        // moneyTypeIn takes the first row's en_money_type in every
                                        // payment mode whenever the reply has rows; the
                                        // exchange-rate label reads it later.
                                        moneyTypeIn = Convert.ToString(dt.Rows[0]["en_money_type"]);
                                        // payMentFlag 1 fills the currency list and both transfer
                                        // combo boxes, 2 fills the HK combo box and starts the
                                        // rate query, and any other value only updates
                                        // moneyTypeIn.
                                        if (payMentFlag == 1)
                                        {
                                            // moneyTypeList is created on first use and emptied
                                            // before it is refilled, so it holds exactly this
                                            // reply's currencies in row order, with any duplicates
                                            // kept.
                                            if (moneyTypeList == null)
                                                moneyTypeList = new List<string>();
                                            if (moneyTypeList.Count > 0)
                                                moneyTypeList.Clear();
                                            for (int i = 0; i < dt.Rows.Count; i++)
                                            {
                                                moneyTypeList.Add(Convert.ToString(dt.Rows[i]["en_money_type"]));
                                            }
                                            // A default currency that is not in the reply is reset
                                            // to "0"; for example rows "1" and "2" with a default
                                            // of "3" set the default and both combo boxes to "0",
                                            // even though "0" is not in the list.
                                            if (!moneyTypeList.Contains(GlobalData.defortMoneyType))
                                            {
                                                GlobalData.defortMoneyType = "0";
                                            }
                                            ucTrade1.UcBankToEx1.CmbInMoneyType.Value = GlobalData.defortMoneyType;
                                            ucTrade1.UcExToBank1.CmbOutMoneyType.Value = GlobalData.defortMoneyType;
                                        }
                                        else if (payMentFlag == 2)  //三方存管
                                        {

                                            // An empty moneyTypeIn leaves the HK combo box as it
                                            // was.
                                            if (!moneyTypeIn.Equals(""))
                                            {
                                                ucTrade1.UcBankToExHK1.CmbInMoneyTypeHK.Value = moneyTypeIn;

                                            }
                                            // isGetMoneyType is set before the rate request goes
                                            // out; that request is sent from the UI thread,
                                            // because this code runs inside BeginInvoke.
                                            isGetMoneyType = true;
                                            // Asks for the rate of the account currency against
                                            // "0", so the HK rate label refreshes after each
                                            // currency reply in mode 2.
                                            exchangeRateQuery(moneyTypeIn, "0");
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
        /// 用户账户可用资金
        /// </summary>
        private void fundQuery()
        {
            // Unlike moneyTypeQuery, a missing connection sets the status text before returning.
            if ((T2 == null) || !(T2.Connected))
            {

                sstUserInfo("交易通讯断开，请重新连接！");
                return;
            }
            if (GlobalData.fundAccount == "") return;

            // setQueryTime gets the function ID as the text "619014", and nothing is sent when it
            // returns false; OnReceivedDataTableFund calls setReturnTime with the reply's function
            // ID as text, which is the other half of this pair.
            if (!setQueryTime(619014.ToString()))
            {
                return;
            }
            sstUserInfo("正在获取用户可用资金，请稍后...");
            IT2ESBMessage m1 = T2.GetT2Esbmsg(0, 619014);//用户账户信息
            m1.SystemNo = 2;
            try
            {
                // Same two fields as the currency query and no credentials; only the callback
                // differs.
                List<string> keyList = new List<string>() { "fund_account", "branch_no" };
                List<object> valueList = new List<object>() { GlobalData.fundAccount, GlobalData.branchNo };
                //用户账户信息
                requestMessLog("获取用户可用资金", m1, OnReceivedDataTableFund, keyList, valueList);
            }
            catch (Exception ex)
            {
                if ((T2 == null) || !(T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(m1);
            }
        }
        /// <summary>
        /// 用户账户可用资金
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDataTableFund(IT2ESBMessage esbmsg, DataTable dt)
        {
            // isAllReturnEvent is signalled first, before setReturnTime and the data handling, so
            // anything waiting on it is released even if a later step throws.
            isAllReturnEvent.Set();
            setReturnTime(esbmsg.FunctionID.ToString());
            dealT2Package(esbmsg, dt);
            DealFundData(dt);
        }
        /// <summary>
        /// 用户账户可用资金
        /// </summary>
        /// <param name="dt"></param>
        private void DealFundData(DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                if (dt == null)
                                {
                                    // A null reply reports only in the status bar, and no fund box
                                    // is changed.
                                    sstUserInfo("获取可用资金失败！" + T2errorInfo);
                                }
                                else
                                {
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        // The waiting text is cleared before the error check, so
                                        // an error reply ends with an empty status and nothing
                                        // else shown.
                                        sstUserInfo("");
                                        DataRow dr = dt.Rows[0];
                                        string hkTotalUse = "";

                                        // Same success rule as the other replies: either there is
                                        // no error_no column or error_no is "0".
                                        if (!dr.Table.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                                        {


                                            // accountFund is parsed only when enable_balance is
                                            // not empty text; otherwise it keeps its last value.
                                            if (Convert.ToString(dr["enable_balance"]) != "")
                                            {
                                                accountFund = Convert.ToDecimal(dr["enable_balance"]);
                                            }
                                            // fetch_balance is optional; without the column, or
                                            // with empty text, hkTotalUse stays "" and the
                                            // ExToBankPay label is set to empty.
                                            if (dr.Table.Columns.Contains("fetch_balance"))
                                            {
                                                if (Convert.ToString(dr["fetch_balance"]) != "")
                                                    hkTotalUse = Convert.ToString(dr["fetch_balance"]);
                                            }
                                            //判断可用资金是现金的，还是资产的，然后区分开
                                            if (GlobalData.buyOrSellFund.Equals("generalBuy")
                                                 || GlobalData.buyOrSellFund.Equals("shenGou")
                                                )
                                            {
                                                // Which box shows enable_balance depends on both
                                                // GlobalData.buyOrSellFund and the current
                                                // left-button item, and the raw text is written, not
                                                // the parsed accountFund. The buy, buy-and-sell,
                                                // li_check and li_pc items share PanelBuy, MaiDanBuy
                                                // uses UcPreBuy1, and any other item leaves all the
                                                // boxes untouched.
                                                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                                                    ucTrade1.PanelBuy.TbAvailableFunds.Text = Convert.ToString(dr["enable_balance"]);
                                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                                                    ucTrade1.UcPreBuy1.PreBuy.TbAvailableFunds.Text = Convert.ToString(dr["enable_balance"]);
                                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                                                    ucTrade1.PanelBuy.TbAvailableFunds.Text = Convert.ToString(dr["enable_balance"]);
                                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.li_check)
                                                    ucTrade1.PanelBuy.TbAvailableFunds.Text = Convert.ToString(dr["enable_balance"]);
                                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.li_pc)
                                                    ucTrade1.PanelBuy.TbAvailableFunds.Text = Convert.ToString(dr["enable_balance"]);

                                            }
                                            else if (GlobalData.buyOrSellFund.Equals("generalSell"))
                                            {
                                                // In the sell case, buy-and-sell writes to
                                                // UcBothSell inside UcBuyAndSell1 instead of
                                                // PanelSell, and MaiDanSell writes to UcPreSell1.
                                                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                                                    ucTrade1.PanelSell.TbAvaliableFundS.Text = Convert.ToString(dr["enable_balance"]);
                                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                                                    ucTrade1.UcPreSell1.PreSell.TbAvaliableFundS.Text = Convert.ToString(dr["enable_balance"]);
                                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                                                    ucTrade1.UcBuyAndSell1.UcBothSell.TbAvaliableFundS.Text = Convert.ToString(dr["enable_balance"]);
                                            }

                                            else if (GlobalData.buyOrSellFund.Equals("investorBuy"))
                                            {
                                                // investorBuy also enables btnInvestorBuy once the
                                                // funds arrive; investorSell only fills its box, and
                                                // any other buyOrSellFund value updates just
                                                // accountFund.
                                                this.tbInvestorBuyFund.Text = Convert.ToString(dr["enable_balance"]);
                                                this.btnInvestorBuy.Enabled = true;
                                            }
                                            else if (GlobalData.buyOrSellFund.Equals("investorSell"))
                                            {
                                                this.tbInvestorSellFund.Text = Convert.ToString(dr["enable_balance"]);
                                            }
                                            else if (GlobalData.buyOrSellFund.Equals("ExToBankPay"))
                                            {
                                                //转账可取现金资金
                                                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank)
                                                {
                                                    // Only the exchange-to-bank screen shows hkTotalUse,
                                                    // which is the fetch_balance text; on any other
                                                    // screen ExToBankPay changes nothing visible.
                                                    ucTrade1.UcExToBank1.HsLabel52.Text = hkTotalUse;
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
        /// 查询银行信息
        /// </summary>
        private void bankInfoQuery()
        {
            // A null T2 sets the status text and stops the request; a disconnected one only sets
            // the text, and the request reconnects.
            if ((T2 == null) || !(T2.Connected))
            {

                sstUserInfo("交易通讯断开，请重新连接！");
                if (T2 == null) return;
            }
            // An empty client account or payMentFlag 0 stops the request with no new status text,
            // so the disconnect text stays if it was set.
            if (GlobalData.account == "") return;
            if (this.payMentFlag == 0) return;
            sstUserInfo("正在获取出入金银行信息，请稍后...");
            IT2ESBMessage m1 = null;
            // payMentFlag 2 asks for function 619700 and any other non-zero flag asks for 331157;
            // both replies go to the same OnReceivedDataTableBank callback.
            if (payMentFlag == 2)
            {
                m1 = T2.GetT2Esbmsg(0, 619700);//[银行信息]
            }
            else
            {
                m1 = T2.GetT2Esbmsg(0, 331157);//[获取转账银行]
            }
            m1.SystemNo = 2;
            try
            {

                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Six keys pair by position with six values; op_branch_no is 11 and
                    // op_entrust_way is "7", as in the cancel request.
                    List<string> keyList = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "op_entrust_way" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, "7" };
                    //银行信息
                    requestMessLog("获取出入金银行信息", m1, OnReceivedDataTableBank, keyList, valueList);
                }
                else
                {
                    List<string> keyList = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way" };
                    List<object> valueList = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, "7" };
                    //银行信息
                    requestMessLog("获取出入金银行信息", m1, OnReceivedDataTableBank, keyList, valueList);
                }
            }
            catch (Exception ex)
            {
                if ((T2 == null) || !(T2.Connected))
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(m1);
            }
        }
        /// <summary>
        /// 查询银行信息
        /// </summary>
        /// <param name="esbmsg"></param>
        /// <param name="dt"></param>
        private void OnReceivedDataTableBank(IT2ESBMessage esbmsg, DataTable dt)
        {
            // After dealT2Package, the table goes on to DealBankData whatever function produced
            // it, 619700 or 331157.
            dealT2Package(esbmsg, dt);
            DealBankData(dt);
        }
        #endregion

    }

}
