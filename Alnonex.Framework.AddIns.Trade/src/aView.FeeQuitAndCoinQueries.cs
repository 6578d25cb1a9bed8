/*
 * Sends account queries over the T2 connection (custody-fee details, delisting information and
 * records, coin codes and coin records) and handles their replies in one callback. Each of the
 * five senders follows the same sequence: return if T2 is missing or disconnected, return if
 * setQueryTime refuses the function number, show a status line, take a message from T2 for that
 * function, build parallel field-name and value lists, and hand them with OnReceivedDataTable to
 * requestMessLog, releasing the message in finally. OnReceivedDataTable signals isAllReturnEvent,
 * records the return time and logs the reply. It then reports an error, or stores functionID and
 * passes the table to ShowData. State shared across these methods is T2, GlobalData, T2errorInfo
 * and functionID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnonex.Framework.Communication;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : Alnonex.Framework.UIFrame.AddInPartBase
    {
        /// <summary>
        /// 功能: 保管费明细查询
        /// 接口: 619910 保管费明细查询
        /// </summary>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        private void SpaySkfareQuery(decimal startDate, decimal endDate)
        {
            // When the link is down the method returns silently, with no status text for the user.
            if (T2 == null || !T2.Connected)
            {
                return;
            }
            // Both early exits happen before GetT2Esbmsg, so no message has been taken yet and
            // nothing needs releasing.
            if (!setQueryTime("619910"))
            {
                return;
            }
            sstUserInfo("正在查询保管费明细，请稍等...");
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619910);
            // Every message in this file gets SystemNo 2 before its fields are added.
            esbmsg.SystemNo = 2;
            try
            {
                // The two branches differ only in the second field: with unified login it is
                // user_token carrying GlobalData.userToken, otherwise password carrying
                // GlobalData.password; the other seven fields are identical.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Names and values are matched by position, so value i belongs to name i;
                    // begin_date is the sixth name and startDate the sixth value. Adding or moving
                    // a field means editing both lists at the same index.
                    var parameterName = new List<string>()
                    {
                        "client_id",
                        "user_token",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "begin_date",
                        "end_date",
                        "request_num"
                    };
                    var parameterValue = new List<object>()
                    {
                        GlobalData.account,
                        GlobalData.userToken,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo,
                        startDate,
                        endDate,
                        999
                    };
                    // OnReceivedDataTable is passed as the reply handler; the Chinese text is the
                    // label given along with the request.
                    requestMessLog("保管费明细查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
                }
                else
                {
                    var parameterName = new List<string>()
                    {
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "begin_date",
                        "end_date",
                        "request_num"
                    };
                    var parameterValue = new List<object>()
                    {
                        GlobalData.account,
                        GlobalData.password,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo,
                        startDate,
                        endDate,
                        999
                    };
                    requestMessLog("保管费明细查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed: the user sees a message only when the failure left T2
                // missing or disconnected, otherwise nothing is reported.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }

            }
            finally
            {
                // 通讯包重复使用的问题
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        //------------------------------查询退市信息--------------------------
        private void QuitInfoQuery(string quit_type)
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime("619527"))
            {
                return;
            }
            sstUserInfo("正在查询退市信息，请稍等...");
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619527);
            esbmsg.SystemNo = 2;
            try
            {
                // Only an exact empty string drops the quit_type field from the request; a null
                // quit_type takes the else branch and is sent as a null value. Both branches send
                // password, with no unified-login variant.
                if (quit_type == "")
                {
                    var parameterName = new List<string>()
                    { 
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "otcexch_type",
                        "request_num"
                    };
                    // By position, "7" goes to op_entrust_way and tradeBizUnity.otcexchTypeStr to
                    // otcexch_type.
                    var parameterValue = new List<object>()
                    {  
                        GlobalData.account,
                        GlobalData.password,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo,
                        "7",
                        tradeBizUnity.otcexchTypeStr,
                        10000
                    };
                    requestMessLog("退市信息查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
                }
                else
                {
                    var parameterName = new List<string>()
                    { 
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "quit_type",
                        "otcexch_type",
                        "request_num"
                    };
                    // quit_type sits between op_entrust_way and otcexch_type here, matching its
                    // place in the names list above.
                    var parameterValue = new List<object>()
                    {  
                        GlobalData.account,
                        GlobalData.password,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo,
                        "7",
                        quit_type,
                        tradeBizUnity.otcexchTypeStr,
                        10000
                    };
                    requestMessLog("退市信息查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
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
                // 通讯包重复使用的问题
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        //------------------------------查询退市明细--------------------------
        private void QuitOprInfoQuery(decimal startDate, decimal endDate, string quit_type)
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime("619530"))
            {
                return;
            }
            sstUserInfo("正在查询退市信息，请稍等...");
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619530);
            esbmsg.SystemNo = 2;
            try
            {
                // The same empty-string rule as in QuitInfoQuery decides whether quit_type is
                // sent; in both branches begin_date and end_date follow request_num at the end of
                // the lists.
                if (quit_type == "")
                {
                    var parameterName = new List<string>()
                    { 
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "otcexch_type",
                        "request_num",
                        "begin_date",
                        "end_date"
                    };
                    var parameterValue = new List<object>()
                    {  
                        GlobalData.account,
                        GlobalData.password,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo,
                        "7",
                        tradeBizUnity.otcexchTypeStr,
                        10000,
                        startDate,
                        endDate
                    };
                    requestMessLog("退市记录查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
                }
                else
                {
                    // This is the QuitInfoQuery field list with the two date fields appended, so
                    // both lists must keep the dates at the same final positions.
                    var parameterName = new List<string>()
                    { 
                        "client_id",
                        "password",
                        "fund_account",
                        "op_branch_no",
                        "branch_no",
                        "op_entrust_way",
                        "quit_type",
                        "otcexch_type",
                        "request_num",
                        "begin_date",
                        "end_date"
                    };
                    var parameterValue = new List<object>()
                    {  
                        GlobalData.account,
                        GlobalData.password,
                        GlobalData.fundAccount,
                        11,
                        GlobalData.branchNo,
                        "7",
                        quit_type,
                        tradeBizUnity.otcexchTypeStr,
                        10000,
                        startDate,
                        endDate
                    };
                    requestMessLog("退市记录查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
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
                // 通讯包重复使用的问题
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Unlike the other senders, this one adds no credentials or account fields to the request.
        /// </summary>
        private void searchStockInfoQuery(string trade_coin_code)
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }
            if (!setQueryTime("319214"))
            {
                return;
            }
            sstUserInfo("正在查询可充币代码，请稍等...");
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 319214);
            esbmsg.SystemNo = 2;
            try
            {
                // The single field carries the caller's trade_coin_code unchanged.
                var parameterName = new List<string>()
                { 
                    "trade_coin_code"
                };
                var parameterValue = new List<object>()
                {  
                    trade_coin_code
                };
                requestMessLog("可充币代码查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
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
                // 通讯包重复使用的问题
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Queries coin records filtered by trade_type for the logged-in account.
        /// </summary>
        private void searchRecordQuery(string trade_type)
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }
            if (!setQueryTime("319213"))
            {
                return;
            }
            sstUserInfo("正在查询充币记录，请稍等...");
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 319213);
            esbmsg.SystemNo = 2;
            try
            {
                var parameterName = new List<string>()
                { 
                    "trade_account",
                    "page_size",
                    "trade_type"
                };
                // GlobalData.account is sent under trade_account here, whereas the other queries
                // send it as client_id; page_size is fixed at 1000.
                var parameterValue = new List<object>()
                {  
                    GlobalData.account,
                    1000,
                    trade_type
                };
                requestMessLog("充币记录查询", esbmsg, OnReceivedDataTable, parameterName, parameterValue);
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
                // 通讯包重复使用的问题
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Reply handler passed by all five senders in this file. It checks, in order, for a null
        /// message, a nonzero ErrorNo, a null table, and only then shows the data.
        /// </summary>
        private void OnReceivedDataTable(IT2ESBMessage esbmsg, DataTable dt)
        {
            // Signaled before any check, so it is already set on each of the four return paths
            // below.
            isAllReturnEvent.Set();
            //报错信息: 错误类型 错误号 错误信息 成功消息 
            if (esbmsg == null)
            {
                sstUserInfo("查询失败！");
                return;
            }
            // esbmsg is dereferenced here and in responseMessLog only after the null check above.
            setReturnTime(esbmsg.FunctionID.ToString());
            responseMessLog(esbmsg, dt);
            if (esbmsg.ErrorNo != 0)
            {
                // Only the exact text "无此功能" is replaced, so the user sees the maintenance notice
                // instead; any other server text is shown after "查询失败！" as it came.
                if (esbmsg.ErrorInfo.Equals("无此功能"))
                {
                    esbmsg.ErrorInfo = "系统维护中，请稍后操作";
                }
                sstUserInfo("查询失败！" + esbmsg.ErrorInfo);
                return;
            }
            if (dt == null)
            {
                // Cleared first so that a missing body or an empty unpacker yields "查询失败！" with no
                // text left over from an earlier error.
                T2errorInfo = "";
                if (esbmsg.MsgBody != null)
                {
                    // The unpacker is created only when a body exists and is released after use,
                    // whether or not it held any fields.
                    IT2UnPacker t2UnPack = T2.GetT2UnPacker(esbmsg.MsgBody);
                    if (!t2UnPack.IsEmpty())
                    {
                        //[ZT_220018] [856] 证券账户不存在 无此证券账户 验证密码出 
                        string error_value = "";
                        string error_info = t2UnPack.GetStr("error_info");
                        string[] array = error_info.Split(']');
                        // Three or more parts require at least two ']' characters in error_info;
                        // any other text falls through to the else branch.
                        if (array.Length >= 3)
                        {
                            // The server sends "[function][message]", which splits on ']' into
                            // "[function", "[message", ""; element 1 minus its first character
                            // is the message text.
                            error_value = array[1].Substring(1);
                        }
                        else
                        {
                            // Text with no ']' at all, such as "abc", splits into one part, so the
                            // whole error_info is shown unchanged.
                            error_value = error_info;
                        }
                        // T2errorInfo is a shared field, so the extracted text stays there after
                        // this reply until the next null-table reply clears it.
                        T2errorInfo = error_value;

                    }
                    T2.ReleaseT2UnPacker(t2UnPack);
                }
                sstUserInfo("查询失败！" + T2errorInfo);
                return;
            }

            // Reached only for a reply with ErrorNo 0 and a non-null table; the reply's function
            // number is stored in the shared functionID field before the table is handed to
            // ShowData.
            functionID = esbmsg.FunctionID;
            ShowData(dt);
        }
    }
}
