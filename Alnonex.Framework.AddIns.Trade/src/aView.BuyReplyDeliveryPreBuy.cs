/*
 * Handles replies to buy and pre-buy orders and sends delivery requests and batched 埋单 orders for
 * the aView trading view. DealBuyOptData and DealBuyOptMaiDanData take a reply table, move from a
 * thread-pool thread back to the UI thread with BeginInvoke, and then report success or failure,
 * re-enable the buy button of the current left-menu screen and refresh the view. DeliveryApplyTB
 * and buyMaiDanOprQueryTB build matching key and value lists, send them through T2 and wait for a
 * table, turning its first row into a "success" string or an error text. buyMaiDanOprQuery builds
 * the same order but hands it to requestMessLog with OnReceivedDataTableBuyOprMaiDan as the
 * callback. That callback's DealBuyOptMaiDanData step sends the next entry of yuMaiOrder, using
 * GlobalData.maiDanResponseCount and GlobalData.maiDanRequestCount as shared counters across
 * replies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Quote;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// 买入
        /// </summary>
        /// <param name="dt"></param>
        private void DealBuyOptData(DataTable dt)
        {
            // The handle and disposal check is repeated before queueing, before BeginInvoke and
            // inside the UI callback, because the form can close between these hops and
            // BeginInvoke needs a live window handle.
            if (IsHandleCreated && !IsDisposed)
            {
                // Queueing to the thread pool and then marshalling back with BeginInvoke lets the
                // caller return at once, while every control access below runs on the UI thread.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            if (IsHandleCreated && !IsDisposed)
                            {
                                // The event is set before the reply is examined, so failed, empty
                                // and successful replies all signal it.
                                isBuyReturnEvent.Set(); //可以发新单
                                // A null table means no reply arrived, so the only reason
                                // available is the last error text kept in T2errorInfo. An empty
                                // table carries no reason, so no earlier error text is shown.
                                if (dt == null || dt.Rows.Count == 0)
                                {
                                    if (dt != null) T2errorInfo = "";
                                    // A functionID of 619020 selects the 预购 wording; any other
                                    // value uses the 挂牌 wording. The same test picks the texts on
                                    // the success and error paths below.
                                    if (functionID == 619020)
                                    { 
                                        MessageBox.Show("预购失败！" + T2errorInfo,"预购失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    { 
                                        MessageBox.Show("挂牌失败！" + T2errorInfo,"挂牌失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    // Failure paths re-enable the button through setBuyFoucs,
                                    // because only the success branches enable it directly.
                                    setBuyFoucs();
                                    return;
                                }
                                // A table with zero rows is handled together with the null case
                                // above.
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    // Only the first row is read; any further rows in the reply
                                    // are ignored.
                                    DataRow dr = dt.Rows[0];
                                    // A reply counts as success when it has no error_no column or
                                    // error_no reads "0". For example, error_no "0" reaches the
                                    // branches below, while any other value such as "-1" shows
                                    // error_info in the else branch.
                                    if (!dt.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                                    {
                                        // The code is read once here and passed to buyAccountQuery
                                        // in each screen branch except the ordinary buy screen.
                                        string code = getStockText();
                                        // The branch is chosen by the screen currently selected in
                                        // GlobalData.curItemID. If none matches, no button is
                                        // re-enabled and no refresh runs, and only the success tip
                                        // below is shown.
                                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)//普通买入界面
                                        {
                                            // Re-enabling the button here lets the user place the
                                            // next order once this reply has been handled.
                                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                                            //购买成功后，单选自动取消
                                            if (tradeSystemPara.isClearInfo)
                                            {
                                                // With isClearInfo set, the radio selection and the
                                                // amount are reset so the next order starts empty;
                                                // the price is kept.
                                                ucTrade1.PanelBuy.setRadioButton(null);
                                                ucTrade1.PanelBuy.NupBuyAmount.Clear();
                                            }
                                            //成功后刷新时长
                                            btnAllFresh_Click(null, null);

                                            // Focus returns to the price box of the same panel
                                            // whose button was just enabled.
                                            ucTrade1.PanelBuy.NupBuyPrice.Focus();
                                        }
                                        else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)//预买界面
                                        {
                                            // The pre-buy screen queries the account with its own
                                            // PreBuy panel price, unlike the other screens, which
                                            // read PanelBuy.
                                            buyAccountQuery(code, "0B0", ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value);
                                            ucTrade1.UcPreBuy1.PreBuy.BtnBuy.Enabled = true; 
                                            //购买成功后，单选自动取消
                                            if (tradeSystemPara.isClearInfo)
                                            {
                                                ucTrade1.UcPreBuy1.PreBuy.setRadioButton(null);
                                                ucTrade1.UcPreBuy1.PreBuy.NupBuyAmount.Clear();
                                            }
                                            //成功后刷新时长
                                            btnAllFresh_Click(null, null);

                                            ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Focus();
                                        }
                                        else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                                        {
                                            // The buy-and-sell screen (一键买卖) uses the shared PanelBuy
                                            // controls, and the account query takes its price from
                                            // there.
                                            buyAccountQuery(code, "0B0", ucTrade1.PanelBuy.NupBuyPrice.Value);

                                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                                            //购买成功后，单选自动取消
                                            if (tradeSystemPara.isClearInfo)
                                            {
                                                ucTrade1.PanelBuy.setRadioButton(null);
                                                ucTrade1.PanelBuy.NupBuyAmount.Clear();
                                            }
                                            //成功后刷新时长
                                            btnAllFresh_Click(null, null);

                                            ucTrade1.PanelBuy.NupBuyPrice.Focus();
                                        }
                                        else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
                                        {
                                            // Both 申购 screens share PanelBuy and follow the same
                                            // steps as the buy-and-sell screen.
                                            buyAccountQuery(code, "0B0", ucTrade1.PanelBuy.NupBuyPrice.Value);

                                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                                            //购买成功后，单选自动取消
                                            if (tradeSystemPara.isClearInfo)
                                            {
                                                ucTrade1.PanelBuy.setRadioButton(null);
                                                ucTrade1.PanelBuy.NupBuyAmount.Clear();
                                            }
                                            //成功后刷新时长
                                            btnAllFresh_Click(null, null);

                                            ucTrade1.PanelBuy.NupBuyPrice.Focus();
                                        }
                                        // The 预购 summary is built from the shenGouProduct fields
                                        // and GlobalData rather than from the reply row, so it
                                        // shows what was sent. It appears only when isOperationTip
                                        // is on.
                                        if (functionID == 619020 && tradeSystemPara.isOperationTip)
                                        {
                                            string str = "预购信息：\n";
                                            str += "交易类型：预购\n";
                                            str += string.Format("{0}代码：", GlobalData.productName) + GlobalData.shenGouProductCode + "\n";
                                            str += string.Format("{0}名称：", GlobalData.productName) + GlobalData.shenGouProductName + "\n";
                                            str += "预购价格：" + shenGouProductPrice + "(" + GlobalData.priceUnit + ")\n";
                                            str += "预购数量：" + shenGouProductAmount + "\n";
                                            MessageBox.Show(str, "预购成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else if (tradeSystemPara.isOperationTip && !(functionID == 619020))
                                        {
                                            // When isShowEntrustNo is true the message omits the
                                            // number; when false it appends entrust_no from the
                                            // reply row.
                                            if (GlobalData.isShowEntrustNo)
                                            {
                                                MessageBox.Show( "挂牌成功！","挂牌成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                MessageBox.Show("挂牌成功！挂牌编号为" + dr["entrust_no"], "挂牌成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On an error row the server's error_info is shown instead
                                        // of T2errorInfo.
                                        if (functionID == 619020)
                                        {
                                            MessageBox.Show("预购失败！" + Convert.ToString(dr["error_info"]), "预购失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            MessageBox.Show("挂牌失败！" + Convert.ToString(dr["error_info"]), "挂牌失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        setBuyFoucs();
                                    }
                                }
                            }
                        }));
                    }
                });
            }
        }

        /// <summary>
        /// Re-enables the buy button and focuses the price box on whichever screen is current,
        /// using the same screen tests as DealBuyOptData. When no screen matches, nothing changes.
        /// </summary>
        private void setBuyFoucs()
        {
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)//普通买入界面
            {
                ucTrade1.PanelBuy.NupBuyPrice.Focus();
                ucTrade1.PanelBuy.BtnBuy.Enabled = true;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)//预买界面
            {
                ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Focus();
                ucTrade1.UcPreBuy1.PreBuy.BtnBuy.Enabled = true;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                ucTrade1.PanelBuy.NupBuyPrice.Focus();
                ucTrade1.PanelBuy.BtnBuy.Enabled = true;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
            {
                ucTrade1.PanelBuy.NupBuyPrice.Focus();
                ucTrade1.PanelBuy.BtnBuy.Enabled = true;
            }
        }

        /// <summary>
        /// 提货申请
        /// </summary>
        /// <param name="otcCode"></param>
        /// <param name="occurAmount"></param>
        /// <param name="pickingType"></param>
        /// <returns></returns>
        private String DeliveryApplyTB(string otcCode, decimal occurAmount, string pickingType,string pickingAddress,decimal pickingDate,string phone_code,string picking_name, decimal time)
        {
            // Sends a delivery request (提货) and waits for the reply, returning "success" on
            // success, otherwise an error or timeout text. The connection test comes before a
            // message is taken, so this early return has nothing to release.
            if (T2 == null || !T2.Connected)
            {
                return "交易通讯已断开！";
            }
            // The message taken here is released in the finally block on every path after this
            // point, including the returns inside the try.
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619501);//提货

            esbmsg.SystemNo = 2;
            try
            {
                DataTable dt = null;

                // Under unified login (isTongYiDengLu) the request authenticates with user_token;
                // the path after this block sends password instead.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    #region HTTP方式请求提货
                    List<string> paramKey = null;

                    // A pickingType of "01" sends the address under picking_address, and any other
                    // type sends it under express_address. This path does not consult cresOrJres.
                    if (pickingType.Equals("01"))
                    {
                        paramKey = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "picking_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station" };
                    }
                    else
                    {
                        paramKey = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "express_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station" };
                    }

                    // Values are matched to keys by position, so both lists must keep the same
                    // order: 16 keys and 16 values, with pickingAddress under whichever address
                    // key was chosen. The numbers 11 and "7" are sent as fixed values.
                    List<Object> paramValue = new List<Object>() {GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11,GlobalData.branchNo, "7",
                                                    otcCode, occurAmount, pickingType,  pickingAddress, pickingDate,tradeBizUnity.otcexchTypeStr,GlobalData.otcAccount,
                                                    phone_code,picking_name, GlobalData.opStation};

                    requestMessLog("提货申请", esbmsg, null, paramKey, paramValue);

                    // On this path success returns "success" followed by entrust_no, while the
                    // path below returns plain "success", so callers can only rely on the prefix.
                    dt = T2.GetDataTable(esbmsg, paramKey, paramValue, 5*1000);
                    #endregion
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        if (!dt.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                        {
                            return "success" + dr["entrust_no"];
                        }
                        else
                        {
                            string error = Convert.ToString(dr["error_info"]);
                            return error;
                        }
                    }
                    else
                    {
                        // A null table and a table with no rows are both reported as a timeout.
                        return "请求超时！";
                    }
                }
                List<string> paramKey2 = null;
                List<Object> paramValue2 = null;

                #region 提货时间判断
                // With deliveryTime on, a seventeenth key, picking_time, is added, and the time
                // argument is appended last to the values.
                if (GlobalData.deliveryTime)
                {
                    if (pickingType.Equals("01"))
                    {
                        paramKey2 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "picking_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station","picking_time" };
                    }
                    else
                    {
                        // When cresOrJres is "jres", non-"01" pickups still use picking_address;
                        // otherwise they use express_address.
                        if (AddIns_Global_View.GlobalData.cresOrJres.Equals("jres"))
                        {
                            paramKey2 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "picking_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station","picking_time" };
                        }
                        else
                        {
                            paramKey2 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "express_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station","picking_time" };
                        }
                    }

                    // Seventeen values line up with the seventeen keys above, with time last.
                    paramValue2 = new List<Object>() {GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11,GlobalData.branchNo, 
                                                            "7",
                                                    otcCode, occurAmount, pickingType,  pickingAddress, pickingDate,
                                                    tradeBizUnity.otcexchTypeStr,GlobalData.otcAccount,
                                                    phone_code,picking_name, GlobalData.opStation,time};
                }
                else 
                {
                    if (pickingType.Equals("01"))
                    {
                        paramKey2 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "picking_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station" };
                    }
                    else
                    {
                        if (AddIns_Global_View.GlobalData.cresOrJres.Equals("jres"))
                        {
                            paramKey2 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "picking_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station" };
                        }
                        else
                        {
                            paramKey2 = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", 
                                                        "op_entrust_way", "otc_code", "occur_amount", 
                                                        "picking_type", "express_address", "picking_date", "otcexch_type", "otc_account",
                                                        "phone_code", "picking_name", "op_station" };
                        }
                    }

                    // Sixteen values match the sixteen keys; the list is identical to the one
                    // above except that time is left out.
                    paramValue2 = new List<Object>() {GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11,GlobalData.branchNo, 
                                                            "7",
                                                    otcCode, occurAmount, pickingType,  pickingAddress, pickingDate,
                                                    tradeBizUnity.otcexchTypeStr,GlobalData.otcAccount,
                                                    phone_code,picking_name, GlobalData.opStation};
                }
                #endregion
                // The same message object is logged and then sent with whichever key and value
                // lists the deliveryTime branch built.
                requestMessLog("提货申请", esbmsg, null, paramKey2, paramValue2);
                dt = T2.GetDataTable(esbmsg, paramKey2, paramValue2, 5 * 1000);

                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    if (!dt.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                    {
                        // This path returns no entrust number, unlike the HTTP path.
                        return "success";
                    }
                    else
                    {
                        string error = Convert.ToString(dr["error_info"]);
                        return error;
                    }
                }
                else
                {
                    return "请求超时！";
                }
            }
            catch (System.Exception ex)
            {
                string tip = "";
                // An exception while disconnected is reported as the disconnect text. Otherwise
                // the text from showError is used, or the full exception text when showError
                // returns "".
                if (T2 == null || !T2.Connected)
                {
                    tip = "交易通讯已断开！";
                }
                else
                {
                    tip = showError(esbmsg, T2);
                    if (tip == "")
                        tip = ex.ToString();
                }
                return tip;
            }
            finally
            {
                // The finally block runs after the return value is computed, so the message is
                // released for success, error, timeout and exception alike.
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }


        /// <summary>
        /// Sends one 埋单 order and waits for its reply, returning "success" plus entrust_no, the
        /// server's error_info or the timeout text. It uses the same keys as buyMaiDanOprQuery but
        /// reads the reply here instead of through a callback.
        /// </summary>
        private string buyMaiDanOprQueryTB(string code, string otcexchType,decimal amount, decimal price, string entrustNo, string otcProp)
        {
            if (T2 == null || !T2.Connected)
            {
                return "交易通讯已断开！";
            }
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619003);
            esbmsg.SystemNo = 2;
            try
            {

                DataTable dt = null;
                #region HTTP请求
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    #region 预购请求
                    var paramKey = new List<string>()
                                    {"client_id","user_token","fund_account","op_branch_no","branch_no","otc_code",
                                        "entrust_amount","entrust_price","otc_prop","otcexch_type","op_entrust_way","entrust_no_bb", "op_station"};
                    // Thirteen values line up with the thirteen keys; entrustNo goes under
                    // entrust_no_bb and "7" under op_entrust_way.
                    var paramValue = new List<Object>() {GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo,
                                        code,amount, price, otcProp,otcexchType,"7",entrustNo,GlobalData.opStation};

                    requestMessLog("埋单委托", esbmsg, null, paramKey, paramValue);

                    dt = T2.GetDataTable(esbmsg, paramKey, paramValue, 5 * 1000);
                    // Only the HTTP path logs the reply here; the path below does not call
                    // responseMessLog.
                    responseMessLog(esbmsg, dt);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        if (!dt.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                        {
                            return "success" + dr["entrust_no"];
                        }
                        else
                        {
                            var error = Convert.ToString(dr["error_info"]);
                            return error;
                        }
                    }
                    else
                    {
                        return "请求超时！";
                    }
                    #endregion
                }
                #endregion
                #region 异步请求
                
                var key = new List<string>()
                                    {"client_id","password","fund_account","op_branch_no","branch_no","otc_code",
                                        "entrust_amount","entrust_price","otc_prop","otcexch_type", "op_entrust_way", "entrust_no_bb", "op_station"};
                var value = new List<Object>() {GlobalData.account, GlobalData.password,GlobalData.fundAccount, 11, GlobalData.branchNo,
                                        code, amount, price, otcProp,otcexchType, "7",entrustNo,
                                        GlobalData.opStation};

                requestMessLog("埋单委托", esbmsg, null, key, value);
                // This path authenticates with password instead of user_token, and the keys are
                // otherwise the same.
                dt = T2.GetDataTable(esbmsg, key, value, 5 * 1000);
                
                if (dt != null && dt.Rows.Count > 0)
                {

                    DataRow dr = dt.Rows[0];
                    if (!dt.Columns.Contains("error_no") || Convert.ToString(dr["error_no"]) == "0")
                    {
                        return "success" + dr["entrust_no"];
                    }
                    else
                    {
                        var error = Convert.ToString(dr["error_info"]);
                        return error;
                    }


                }
                
                // Reached when the table is null or has no rows, since both other outcomes return
                // inside the if.
                return "请求超时！";
                #endregion
            }
            catch (System.Exception ex)
            {
                string tip = "";
                if (T2 == null || !T2.Connected)
                {
                    tip = "交易通讯已断开！";
                }
                else
                {
                    tip = showError(esbmsg, T2);
                    if (tip == "")
                        tip = ex.ToString();
                }
                return tip;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbmsg);
            }
            
        }
        /// <summary>
        /// Builds the same 埋单 order as buyMaiDanOprQueryTB but returns nothing. No GetDataTable
        /// call follows, so the reply can only come back through the callback passed to
        /// requestMessLog.
        /// </summary>
        private void buyMaiDanOprQuery(string code, string otcexchType, decimal amount, decimal price, string entrustNo, string otcProp)
        {
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                return;
            }
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619003);
            esbmsg.SystemNo = 2;
            try
            {
                #region HTTP请求
                if(AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    #region 预购
                    var paramKey = new List<string>()
                                    {"client_id","user_token","fund_account","op_branch_no","branch_no","otc_code",
                                        "entrust_amount","entrust_price","otc_prop","otcexch_type","op_entrust_way","entrust_no_bb","op_station"};
                    var paramValue = new List<Object>() {GlobalData.account,GlobalData.userToken,GlobalData.fundAccount, 11,GlobalData.branchNo,
                                        code,amount, price, otcProp,otcexchType,"7",entrustNo, GlobalData.opStation};

                    // OnReceivedDataTableBuyOprMaiDan is passed as the callback on both login
                    // paths, so every reply goes to DealBuyOptMaiDanData.
                    requestMessLog("埋单委托", esbmsg, OnReceivedDataTableBuyOprMaiDan, paramKey, paramValue);

                    #endregion
                }
                #endregion
                else {
                    #region 异步
                    var paramKey = new List<string>()
                                    {"client_id","password","fund_account","op_branch_no","branch_no","otc_code",
                                        "entrust_amount","entrust_price","otc_prop","otcexch_type","op_entrust_way","entrust_no_bb","op_station"};
                    var paramValue = new List<Object>() {GlobalData.account, GlobalData.password,GlobalData.fundAccount, 11, GlobalData.branchNo,
                                        code, amount, price, otcProp,otcexchType, "7",entrustNo,
                                        GlobalData.opStation};

                    requestMessLog("埋单委托", esbmsg, OnReceivedDataTableBuyOprMaiDan, paramKey, paramValue);
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // The exception text is not used; a status message is posted only when the
                // connection has dropped.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                // The message is released here even though a callback was registered with it.
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Runs dealT2Package on the reply first and then the batch handling, which continues the
        /// 埋单 chain.
        /// </summary>
        private void OnReceivedDataTableBuyOprMaiDan(IT2ESBMessage esbmsg, DataTable dt)
        {
            dealT2Package(esbmsg, dt);

            DealBuyOptMaiDanData(dt);
        }
        /// <summary>
        /// 买入
        /// </summary>
        /// <param name="dt"></param>
        private void DealBuyOptMaiDanData(DataTable dt)
        {
            // Uses the same three handle checks and the same thread-pool-then-BeginInvoke hop as
            // DealBuyOptData.
            if (IsHandleCreated && !IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            if (IsHandleCreated && !IsDisposed)
                            {
                                // The counter is raised before anything else, so it is the
                                // one-based number of replies so far. yuMaiOrder[count - 1] is the
                                // order just answered and yuMaiOrder[count] is the next one. With
                                // three queued orders, the first reply makes it 1 and the next
                                // order sent is yuMaiOrder[1].
                                GlobalData.maiDanResponseCount++;//记录返回下单的单数
                                // Only a null table is treated as a failure here; any returned
                                // table, whatever its error_no, takes the else branch and
                                // continues the chain.
                                if (dt == null)
                                {
                                    // With one order or fewer in the batch, a failure just reports
                                    // the error, enables the button again and stops.
                                    if (GlobalData.maiDanRequestCount <= 1)
                                    {
                                        // With one order or fewer, the failure ends the batch.
                                        MessageBox.Show("委托失败！" + T2errorInfo, "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        ucTrade1.UcPreBuy1.PreBuy.BtnBuy.Enabled = true;
                                        return;
                                    }
                                    else
                                    {
                                        // Each yuMaiOrder entry is comma-separated, and field 4,
                                        // the entrustNo position, names the failed order in the
                                        // question.
                                        var str = yuMaiOrder[GlobalData.maiDanResponseCount - 1].Split(',')[4] + "委托失败！" + T2errorInfo + "！您确定要继续下单吗？";

                                        DialogResult result = MessageUtility.ShowTipsYesNo(str);

                                        // Yes sends the next queued order; No clears the queue and
                                        // returns at once.
                                        if (result == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            //下埋单单
                                            if (yuMaiOrder.Count - 1 >= GlobalData.maiDanResponseCount)
                                            {
                                                // This branch runs only while entries remain past
                                                // the one just answered, so the last order's reply
                                                // sends nothing further.
                                                var det = yuMaiOrder[GlobalData.maiDanResponseCount];
                                                var para = det.Split(',');

                                                // Entries with fewer than six fields are skipped.
                                                // The fields are read in order as code, otcexchType,
                                                // amount, price, entrustNo and otcProp, with amount
                                                // and price converted to decimal.
                                                if (para.Length >= 6)
                                                {
                                                    buyMaiDanOprQuery(para[0], para[1],
                                                        Convert.ToDecimal(para[2]),
                                                        Convert.ToDecimal(para[3]),
                                                        para[4],
                                                        para[5]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            yuMaiOrder.Clear();
                                            return;
                                        }
                                    }
                                    // Reached after a failure in a batch of two or more orders
                                    // when the user chose to continue, whether or not another
                                    // order was sent.
                                    ucTrade1.UcPreBuy1.PreBuy.BtnBuy.Enabled = true;
                                }
                                else
                                {


                                    //下埋单单
                                    if (yuMaiOrder.Count - 1 >= GlobalData.maiDanResponseCount)
                                    {
                                        // On a reply, the entry after the one just answered is
                                        // sent, so orders go out one at a time, each after the
                                        // previous reply.
                                        var det = yuMaiOrder[GlobalData.maiDanResponseCount];
                                        var para = det.Split(',');

                                        if (para.Length >= 6)
                                        {
                                            buyMaiDanOprQuery(para[0], para[1],
                                                Convert.ToDecimal(para[2]),
                                                Convert.ToDecimal(para[3]),
                                                para[4],
                                                para[5]);
                                        }
                                    }
                                }

                                // The batch ends when replies reach the request count. For
                                // example, with maiDanRequestCount 3 the third reply makes the
                                // count 3, so the queue is cleared and the view refreshed.
                                if (GlobalData.maiDanResponseCount >= GlobalData.maiDanRequestCount)
                                {
                                    yuMaiOrder.Clear();
                                    //成功后刷新时长
                                    btnAllFresh_Click(null, null);
                                }

                            }
                        }));
                    }
                });
            }
        }
    }
}
