/*
 * Builds and sends the aView trading view's account queries over the T2 link: delivery records,
 * funds, a mobile verification code, today's and past deposit and withdrawal status, past orders
 * and deals, and delisting vote details and records. Every method follows the same path. It skips
 * when T2 is absent or disconnected, asks setQueryTime whether the function number may run now,
 * and posts a waiting text. It then takes a message from T2 for that function number, fills paired
 * key and value lists, hands them to requestMessLog with OnReceivedDataTable as the reply handler,
 * and releases the message. Account fields come from shared GlobalData, and the login mode from
 * HttpCommunicationClass.isTongYiDengLu.
 */
using System;
using System.Collections.Generic;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Quote;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Alnonex.Framework.IoC;
using System.ComponentModel.Design;
using DevExpress.XtraBars;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region communication coding

        /// <summary>
        /// 提货信息查询
        /// </summary>
        /// <param name="code"></param>
        private void DeliveryQuery(string code)
        {
            // With no T2 or no connection the query is skipped with no message to the user, and
            // nothing is changed.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(619503.ToString()))
                {
                    // setQueryTime gets the same function number the message below is created
                    // with, as a string. A false result ends the call here, before any status text
                    // is posted or message is taken, so nothing needs releasing.
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询提货信息，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 619503);

                // Every query in this region sets SystemNo to 2 before filling fields. Keep it
                // consistent when adding a new query.
                t2msg.SystemNo = 2;

                // From here to the end of the try, t2msg is held. Whichever branch runs, exactly
                // one requestMessLog call is made, and the finally below releases the message
                // afterwards.
                try
                {
                    // Only the empty string drops the otc_code field, which asks for every
                    // delivery record. Any other value, including null, is sent as a filter.
                    if (code == "")
                    {
                        // With single sign-on the token stands in for the password. The field
                        // lists are otherwise identical, so a change to one branch must be copied
                        // to the other.
                        if (HttpCommunicationClass.isTongYiDengLu == true)
                        {
                            // The key list and the value list below are paired by position, so a
                            // key and its value must be added, removed or moved together. The
                            // token branch sends "user_token" in slot two, where the password
                            // branch sends "password"; every other slot matches.
                            List<string> varKeys = new List<string>() { 
                            "client_id",
                            "user_token",
                            "fund_account",
                            "op_branch_no",
							"branch_no",
							"op_entrust_way",
							"otc_account",
							"otcexch_type",
			                "request_num",
                            
                        };
                            // The number 11 and the request_num of 1000 are sent unchanged for
                            // every delivery query.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,                                                    
				            GlobalData.userToken,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
                            "7",//委托方式7柜台其他
                            GlobalData.otcAccount,
					        tradeBizUnity.otcexchTypeStr,
					        1000,
                        };
                            // The reply handler is OnReceivedDataTable. The first argument is the
                            // log label for this query and is the same in all four branches of
                            // this method.
                            requestMessLog("提货信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }
                        else
                        {
                            // Password form of the unfiltered request. It has the same nine keys
                            // as the token form above, with password in the second slot.
                            List<string> varKeys = new List<string>() { 
                            "client_id",
                            "password",
                            "fund_account",
                            "op_branch_no",
							"branch_no",
							"op_entrust_way",
							"otc_account",
							"otcexch_type",
			                "request_num",
                            
                        };
                            // Nine values, one per key above. GlobalData.password takes the slot
                            // that the token takes in the other branch.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,
					        GlobalData.password,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
                            "7",//委托方式7柜台其他
                            GlobalData.otcAccount,
					        tradeBizUnity.otcexchTypeStr,
					        1000,
                        };
                            // Same label and handler as the token branch, so the log does not show
                            // which login mode built the request.
                            requestMessLog("提货信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }
                    }
                    else
                    {
                        // The filtered case splits on the login mode in the same way, giving four
                        // request shapes in all. For example, code "A1" with single sign-on on
                        // takes this branch and then the token list, sending otc_code "A1". Code
                        // "" takes the branch above instead and sends no otc_code.
                        if (HttpCommunicationClass.isTongYiDengLu == true)
                        {
                            // Ten keys: the nine of the unfiltered list plus otc_code, placed
                            // between branch_no and op_entrust_way.
                            List<string> varKeys = new List<string>() { 
				                "client_id",
                                "user_token",
                                "fund_account",
					        "op_branch_no",
					        "branch_no",
                            "otc_code",
					        "op_entrust_way",
					        "otc_account",
					        "otcexch_type",
            			    "request_num",
						
					        };
                            // The position of code here must match the position of "otc_code" in
                            // the key list above. A null code reaches this branch too, because
                            // only an exact empty string takes the first branch, and it is sent as
                            // the otc_code value.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,
					        GlobalData.userToken,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
                            code,
					        "7",//委托方式7柜台其他
					        GlobalData.otcAccount,
					        tradeBizUnity.otcexchTypeStr,
					        1000,
					        }; requestMessLog("提货信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }
                        else
                        {
                            // Password form of the filtered request. The key order is identical to
                            // the token form above, including where otc_code sits.
                            List<string> varKeys = new List<string>() { 
				                "client_id",
                                "password",
                                "fund_account",
					        "op_branch_no",
					        "branch_no",
                            "otc_code",
					        "op_entrust_way",
					        "otc_account",
					        "otcexch_type",
            			    "request_num",
						
					        };
                            // code sits in slot six, matching otc_code in the keys. Shifting
                            // either list by one would send every later field under the wrong
                            // name.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,
					        GlobalData.password,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
                            code,
					        "7",//委托方式7柜台其他
					        GlobalData.otcAccount,
					        tradeBizUnity.otcexchTypeStr,
					        1000,
					        }; requestMessLog("提货信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }

                    }
                }
                catch (Exception)
                {

                    // Exceptions are swallowed. The status bar changes only when the link has
                    // dropped meanwhile, so a failure on a live connection leaves the "please
                    // wait" text in place.
                    if (T2 == null || !T2.Connected)
                    {
                        // Reached only from the catch, and only when T2 is null or no longer
                        // connected at that moment. The text asks the user to reconnect.
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // The message is released in every case, including after an exception, so
                    // requestMessLog must be done with t2msg before it returns. Anything that
                    // keeps t2msg for a later reply would see it after release.
                    if (t2msg != null)
                    {
                        // The message is handed back to the T2 object that issued it in
                        // GetT2Esbmsg.
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }
        /// <summary>
        /// 用户资金查询
        /// </summary>
        private void AssetQuery()
        {
            // Funds query. It uses the same gate, status text, message and release sequence as
            // DeliveryQuery, with no code filter and no split on the login mode.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(619014.ToString()))
                {
                    // A false result from setQueryTime for this function number ends the call
                    // before any message is taken.
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询用户资金，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 619014);


                t2msg.SystemNo = 2;

                try
                {
                    // This query sends only the fund account and branch, with no client id,
                    // password or token. Unlike the other queries here, it has no sign-on branch.
                    List<string> varKeys = new List<string>() { "fund_account",
                    "branch_no",
                   
                };
                    // Two values in key order: fund account, then branch.
                    List<object> varValues = new List<object>() { 
				 GlobalData.fundAccount,
					GlobalData.branchNo,
                };
                    // Passes the same OnReceivedDataTable handler as every other query in this
                    // region. Only the label, function number and fields differ between the calls.
                    requestMessLog("用户资金查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                }
                catch (Exception)
                {
                    // Same handling as the other queries: the status text changes only when the
                    // link is down at this point.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // The release runs whether requestMessLog returned or threw.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }
        /// <summary>
        /// 矿石方案添加手机号码的验证码
        /// </summary>
        /// <param name="balance"></param>
        private void sendMobileCode(string balance)
        {
            // This method does not call setQueryTime, so repeated calls are not throttled and each
            // one sends a request at once.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //更新状态栏
                sstUserInfo("正在查询用户资金，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 310976);

                // Set before any field is filled, matching the other requests in this region.
                t2msg.SystemNo = 2;

                try
                {
                    // Only the fund account and the given balance are sent. No client id, password
                    // or token is included, whatever the login mode.
                    List<string> varKeys = new List<string>() { "fund_account",
                    "occur_balance",
                   
                };
                    // The balance is passed through as a string, exactly as the caller gives it,
                    // in the occur_balance field.
                    List<object> varValues = new List<object>() { 
				    GlobalData.fundAccount,
                    balance,
                };
                    // Logged under its own label, while sharing the OnReceivedDataTable handler
                    // with the queries.
                    requestMessLog("用户手机验证码发送", t2msg, OnReceivedDataTable, varKeys, varValues);
                }
                catch (Exception)
                {
                    // Errors here are treated like query errors: silent on a live link, and a
                    // reconnect text only when T2 is gone.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // Because there is no setQueryTime gate, a message is taken and released on
                    // every call.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }
        /// <summary>
        /// 出入金当日状态查询
        /// </summary>
        private void PaymentQuery()
        {
            // Today's deposit and withdrawal status, gated on function number 332250 and sent with
            // six fields in either login mode.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(332250.ToString()))
                {
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询出入金当日状态，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 332250);


                t2msg.SystemNo = 2;

                // The login mode alone chooses between the two lists below. No parameter affects
                // this request.
                try
                {
                    // Today's status has no date range, and the server returns at most the
                    // request_num of 1000 rows.
                    if (HttpCommunicationClass.isTongYiDengLu == true)
                    {
                        // Six keys. No otc fields and no dates are sent, and user_token takes the
                        // second slot in this single sign-on form.
                        List<string> varKeys = new List<string>() { "client_id",
                    "user_token",
                     "fund_account",
                    "op_branch_no",
					"branch_no",
                    "request_num",
                };
                        // Values in key order. 11 and 1000 fill op_branch_no and request_num, as
                        // in the other credentialed queries.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                    GlobalData.userToken,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					      1000,
                };
                        // Same label in both branches of this method.
                        requestMessLog("出入金当日状态查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                    else
                    {
                        // Password form, identical to the token form except for slot two.
                        List<string> varKeys = new List<string>() { "client_id",
                    "password",
                     "fund_account",
                    "op_branch_no",
					"branch_no",
                    "request_num",
                };
                        // Slot two carries GlobalData.password. The remaining five values match
                        // the token branch.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                    GlobalData.password,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					      1000,
                };
                        requestMessLog("出入金当日状态查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                }
                catch (Exception)
                {
                    // An error while building or sending the request is caught here. The user sees
                    // a reconnect text only if T2 dropped.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // Runs after the catch as well, so the message is never left held when this
                    // method returns.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }
        /// <summary>
        /// 查询出入金历史状态
        /// </summary>
        /// <param name="begin_date"></param>
        /// <param name="end_date"></param>
        /// <param name="transType"></param>
        private void PaymentHistoryQuery(decimal begin_date, decimal end_date, string transType)
        {
            // Past deposit and withdrawal status over a date range, narrowed by transType, which
            // is sent as en_trans_type. It is gated on function number 333001.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(333001.ToString()))
                {
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询出入金历史状态，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 333001);

                t2msg.SystemNo = 2;

                try
                {
                    // Chooses the token or password form. Both carry the same nine fields in the
                    // same order.
                    if (HttpCommunicationClass.isTongYiDengLu == true)
                    {
                        // begin_date and end_date are the field names this query uses. The order
                        // and deal history queries below use start_date and end_date, and the vote
                        // record query uses start_date_q and end_date_t.
                        List<string> varKeys = new List<string>() { "client_id",
                    "user_token",
                    "fund_account",
                    "op_branch_no",
					"branch_no",
					"begin_date",
                    "end_date",
					"en_trans_type",
					"request_num",
                };
                        // The dates are decimals and are sent unchanged, so the caller must supply
                        // them in the format the server expects. No check is made that begin_date
                        // comes before end_date.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                    GlobalData.userToken,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					begin_date,
                    end_date,
					transType,
					1000,
                };
                        // Like the other queries, it returns to the finally below, which releases
                        // t2msg after this call.
                        requestMessLog("出入金历史状态查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                    else
                    {
                        // Password form. The keys match the token list slot for slot except the
                        // second.
                        List<string> varKeys = new List<string>() { "client_id",
                    "password",
                     "fund_account",
                    "op_branch_no",
					"branch_no",
					"begin_date",
                    "end_date",
					"en_trans_type",
					"request_num",
                };
                        // transType goes into en_trans_type as the caller passed it, after the two
                        // dates, with no check for null or empty.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                    GlobalData.password,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					begin_date,
                    end_date,
					transType,
					1000,
                };
                        requestMessLog("出入金历史状态查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                }
                catch (Exception)
                {
                    // A failure with the link still up leaves the history status text on screen.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // Releases the message taken for function number 333001.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }

        /// <summary>
        /// 历史委托查询
        /// </summary>
        private void OrderHistoryQuery(decimal startDate, decimal endDate)
        {
            // Past orders between startDate and endDate, gated on function number 619903.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(619903.ToString()))
                {
                    // A false gate result means no request, no status text and no message for this
                    // call.
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询历史委托，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 619903);

                t2msg.SystemNo = 2;

                try
                {
                    // Same login split as the other credentialed queries. Only slot two differs
                    // between the forms.
                    if (HttpCommunicationClass.isTongYiDengLu == true)
                    {
                        // Eight keys. The dates sit between branch_no and request_num, and there
                        // are no otc fields.
                        List<string> varKeys = new List<string>() { "client_id",
                    "user_token",
                    "fund_account",
                    "op_branch_no",
					"branch_no",
					"start_date",
					"end_date",
					"request_num",
                };
                        // History queries ask for up to 10000 rows, where the other queries ask
                        // for 1000.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                    GlobalData.userToken,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					startDate,
					endDate,
					10000,
                };
                        // The reply for this query, like the others, is passed to
                        // OnReceivedDataTable.
                        requestMessLog("历史委托查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                    else
                    {
                        // Password form with the same eight keys in the same order.
                        List<string> varKeys = new List<string>() { "client_id",
                    "password",
                     "fund_account",
                    "op_branch_no",
					"branch_no",
					"start_date",
					"end_date",
					"request_num",
                };
                        // startDate and endDate go into slots six and seven as the decimals passed
                        // in.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                    GlobalData.password,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					startDate,
					endDate,
					10000,
                };
                        requestMessLog("历史委托查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                }
                catch (Exception)
                {
                    // The reconnect text is the only user feedback for an error in this method.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // Releases the message whether or not requestMessLog threw.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }
        /// <summary>
        /// 历史成交查询
        /// </summary>
        private void DealHistoryQuery(decimal startDate, decimal endDate)
        {
            // Past deals between startDate and endDate, gated on function number 619904.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(619904.ToString()))
                {
                    // Returns before GetT2Esbmsg when the gate refuses, so the finally is never
                    // reached and nothing is released.
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询历史成交，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 619904);

                t2msg.SystemNo = 2;

                // Either form asks for up to 10000 rows through request_num.
                try
                {
                    // The field layout matches OrderHistoryQuery, and only the function number
                    // differs, so changes to one usually apply to both.
                    if (HttpCommunicationClass.isTongYiDengLu == true)
                    {
                        // Token form: user_token in slot two, dates in slots six and seven.
                        List<string> varKeys = new List<string>() { "client_id",
                    "user_token",
                    "fund_account",
                    "op_branch_no",
					"branch_no",
					"start_date",
					"end_date",
					"request_num",
                };
                        // Values follow the eight keys above one for one.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                     GlobalData.userToken,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					startDate,
					endDate,
					10000,
                };
                        // Logged under the deal history label, which is shared by both branches.
                        requestMessLog("历史成交查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                    else
                    {
                        // Password form; the only difference from the token keys is slot two.
                        List<string> varKeys = new List<string>() { "client_id",
                    "password",
                    "fund_account",
                    "op_branch_no",
					"branch_no",
					"start_date",
					"end_date",
					"request_num",
                };
                        // GlobalData.password fills slot two. The dates and the 10000 row limit
                        // are unchanged.
                        List<object> varValues = new List<object>() { 
				    GlobalData.account,
                     GlobalData.password,
				    GlobalData.fundAccount,
					11,
					GlobalData.branchNo,
					startDate,
					endDate,
					10000,
                };
                        requestMessLog("历史成交查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                }
                catch (Exception)
                {
                    // Swallows the exception and shows a reconnect text only when T2 is missing or
                    // disconnected.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // The message is released in every path after it has been taken.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }

        /// <summary>
        /// 投票退市信息查询
        /// </summary>
        /// <param name="code"></param>
        private void CodeDelistingQuery(string code)
        {
            // Delisting vote details, optionally narrowed to one code and gated on function number
            // 619515. It has the same four request shapes as DeliveryQuery.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(619515.ToString()))
                {
                    // A refused gate ends the call before the status text, so the screen keeps its
                    // previous text.
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询投票退市信息，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 619515);

                t2msg.SystemNo = 2;

                // For example, code "" with single sign-on off takes the unfiltered password list
                // below. Any other code, null included, takes the filtered lists.
                try
                {
                    // As in DeliveryQuery, only an exact empty string leaves out otc_code. This
                    // query sends no otc_account.
                    if (code == "")
                    {
                        if (HttpCommunicationClass.isTongYiDengLu == true)
                        {
                            // Eight keys in the unfiltered form: credentials, both branch fields,
                            // op_entrust_way, otcexch_type and request_num.
                            List<string> varKeys = new List<string>() { 
                            "client_id",
                            "user_token",
                            "fund_account",
                            "op_branch_no",
							"branch_no",
							"op_entrust_way",
							"otcexch_type",
			                "request_num",
                            
                        };
                            // Values in key order, with "7" for op_entrust_way and
                            // tradeBizUnity.otcexchTypeStr for otcexch_type.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,  
				            GlobalData.userToken,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
                            "7",//委托方式7柜台其他
					        tradeBizUnity.otcexchTypeStr,
					        1000,
                        };
                            // Same label in all four branches of this method.
                            requestMessLog("投票退市信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }
                        else
                        {
                            // Password form of the unfiltered keys; only slot two differs from the
                            // token form.
                            List<string> varKeys = new List<string>() { 
                            "client_id",
                            "password",
                            "fund_account",
                            "op_branch_no",
							"branch_no",
							"op_entrust_way",
							"otcexch_type",
			                "request_num",
                            
                        };
                            // GlobalData.password fills slot two. The other seven values match the
                            // token branch.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,
					        GlobalData.password,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
                            "7",//委托方式7柜台其他
					        tradeBizUnity.otcexchTypeStr,
					        1000,
                        };
                            requestMessLog("投票退市信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }
                    }
                    else
                    {
                        // The filtered case splits on the login mode like the unfiltered one.
                        if (HttpCommunicationClass.isTongYiDengLu == true)
                        {
                            // Nine keys, with otc_code as the seventh.
                            List<string> varKeys = new List<string>() { 
				                "client_id",
                                "user_token",
                                "fund_account",
					        "op_branch_no",
					        "branch_no",
					        "op_entrust_way",
                            "otc_code",
					        "otcexch_type",
            			    "request_num",
						
					        };
                            // In this query op_entrust_way comes before otc_code, unlike
                            // DeliveryQuery. The value list follows the same order, so the pairing
                            // holds.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,
                            GlobalData.userToken,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
					        "7",//委托方式7柜台其他
					        code,
					        tradeBizUnity.otcexchTypeStr,
					        1000,
					        }; requestMessLog("投票退市信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }
                        else
                        {
                            // Password form of the filtered keys, with otc_code in the same
                            // seventh slot.
                            List<string> varKeys = new List<string>() { 
				                "client_id",
                                "password",
                                "fund_account",
					        "op_branch_no",
					        "branch_no",
					        "op_entrust_way",
                            "otc_code",
					        "otcexch_type",
            			    "request_num",
						
					        };
                            // code fills the seventh slot, right after the "7" entrust way value.
                            List<object> varValues = new List<object>() { 
				            GlobalData.account,
                            GlobalData.password,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
					        "7",//委托方式7柜台其他
					        code,
					        tradeBizUnity.otcexchTypeStr,
					        1000,
					        }; requestMessLog("投票退市信息查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                        }

                    }
                }
                catch (Exception)
                {

                    // Same handling as the other queries: no text unless the link has dropped.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // Released after every branch above, whether or not it threw.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }
        /// <summary>
        /// 退市投票记录查询
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        private void DelistingResultQuery(decimal startDate, decimal endDate)
        {
            // Delisting vote records between startDate and endDate, gated on function number
            // 619516.
            if (T2 == null || !T2.Connected)
            {
            }
            else
            {
                //控制查询等待时间
                if (!setQueryTime(619516.ToString()))
                {
                    // The gate uses the same number as the message below, so changing one means
                    // changing both.
                    return;
                }
                //更新状态栏
                sstUserInfo("正在查询退市投票记录信息，请稍等...");
                //业务请求
                IT2ESBMessage t2msg = T2.GetT2Esbmsg(0, 619516);

                t2msg.SystemNo = 2;

                try
                {
                    // Token or password form; apart from slot two, both lists are identical.
                    if (HttpCommunicationClass.isTongYiDengLu == true)
                    {
                        // The date fields here are named start_date_q and end_date_t rather than
                        // start_date and end_date, and otcexch_type comes before the dates.
                        List<string> varKeys = new List<string>() { 
                            "client_id",
                            "user_token",
                            "fund_account",
                            "op_branch_no",
							"branch_no",
							"otcexch_type",
							"start_date_q",
			                "end_date_t",
			                "request_num",
                            
                        };
                        // Slot order must follow the key list: otcexch_type first, then startDate,
                        // then endDate.
                        List<object> varValues = new List<object>() { 
				            GlobalData.account,  
				            GlobalData.userToken,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
					        tradeBizUnity.otcexchTypeStr,
                            startDate,
					        endDate,
					        10000,
                        };
                        // Asks for up to 10000 rows, like the order and deal history queries.
                        requestMessLog("退市投票记录查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                    else
                    {
                        // Password form with the same field names, including start_date_q and
                        // end_date_t.
                        List<string> varKeys = new List<string>() { 
                            "client_id",
                            "password",
                            "fund_account",
                            "op_branch_no",
							"branch_no",
							"otcexch_type",
							"start_date_q",
			                "end_date_t",
			                "request_num",
                            
                        };
                        // Values follow the key order, with the otcexch_type value before the two
                        // dates.
                        List<object> varValues = new List<object>() { 
				            GlobalData.account,
					        GlobalData.password,
                            GlobalData.fundAccount,
					        11,
					        GlobalData.branchNo,
					        tradeBizUnity.otcexchTypeStr,
                            startDate,
					        endDate,
					        10000,
                        };
                        // Logged under the vote record label in both branches.
                        requestMessLog("退市投票记录查询", t2msg, OnReceivedDataTable, varKeys, varValues);
                    }
                }
                catch (Exception)
                {

                    // As in the other queries, an error on a live connection leaves no message for
                    // the user.
                    if (T2 == null || !T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
                finally
                {
                    // The last release in this region. It follows the same pattern as every query
                    // above.
                    if (t2msg != null)
                    {
                        T2.ReleaseT2Esbmsg(t2msg);
                    }
                }
            }
        }


        #endregion
    }
}
