/*
 * Sends the account's trade-record queries over the shared T2 connection, with one method per
 * query. Each method checks that T2 exists and is connected, passes its function number to
 * setQueryTime to decide whether to go on, shows a waiting text, takes a message from T2 and sets
 * SystemNo to 2. It then hands parallel field-name and value lists to requestMessLog, with
 * OnReceivedDataTable as the reply handler. Identity values come from GlobalData, and
 * HttpCommunicationClass.isTongYiDengLu picks between a user token and the password. Once a
 * message has been taken, it is handed back in finally on every path, and a failed send is
 * reported only when the link is down.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using DevExpress.XtraNavBar;

using Alnonex.Framework.UIFrame;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.MVP;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Quote;
using AddIns_Global_View;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Queries holdings with function 619008; besides the identity fields it sends query_mode
        /// "0" and request_num 10000.
        /// </summary>
        private void HoldQuery()//持仓查询
        {
            // An empty account ends the call before any other check or status text. Only this
            // method and MaiDanQuery test the account. A null account is not equal to the empty
            // string, so it passes this test.
            if (GlobalData.account == "")
                return;

            // Without a live T2 link nothing can be sent, so the call returns quietly with no
            // status text. This test has to come before GetT2Esbmsg, which is called on T2.
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            // setQueryTime receives the function number as a string. When it returns false the
            // call stops before any status text is shown or any message is taken, so there is
            // nothing to release.
            if (!setQueryTime(619008.ToString()))
            {
                return;
            }

            sstUserInfo("正在查询持仓，请稍等...");

            // The message taken here is given back by ReleaseT2Esbmsg in the finally block, so
            // every path out of the try returns it, including the return inside the catch.
            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619008 /*功能号*/);
            // Every query in this file sets SystemNo to 2 on its message before filling it.
            esbMsg.SystemNo = 2;
            try
            {
                // When isTongYiDengLu is set, index 1 is user_token carrying GlobalData.userToken;
                // otherwise index 1 is password carrying GlobalData.password. All other names and
                // values match in both branches, so an edit to one branch has to be copied to the
                // other.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // The name list and the value list are built in step, and the name at each
                    // index goes with the value at the same index. For example, op_branch_no at
                    // index 3 takes 11 and request_num at index 6 takes 10000. Inserting a name
                    // without its value would shift every pair after it.
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "query_mode", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, "0", 10000 };
                    // The log label, the message, the reply handler and both lists all go to
                    // requestMessLog. Every query in this file passes OnReceivedDataTable, so one
                    // handler receives all of their replies.
                    requestMessLog("持仓查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "query_mode", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, "0", 10000 };
                    requestMessLog("持仓查询", esbMsg, OnReceivedDataTable, fields, values);
                }
            }
            catch (Exception)
            {
                // After a caught exception, text is shown only when T2 is gone or disconnected.
                // Any other failure is dropped, and this method shows nothing beyond the earlier
                // waiting text.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries preset orders with function 619022. On top of the identity fields it sends
        /// op_entrust_way "7" and the exchange type from tradeBizUnity.otcexchTypeStr.
        /// </summary>
        private void MaiDanQuery()//预埋单查询
        {
            if (GlobalData.account == "")
                return;
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime(619022.ToString()))
            {
                return;
            }

            sstUserInfo("正在查询预埋单，请稍等...");

            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619022 /*功能号*/);
            esbMsg.SystemNo = 2;
            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Eight names pair with eight values. otcexch_type at index 6 reads
                    // tradeBizUnity.otcexchTypeStr at the moment of the call, so the request
                    // carries whatever exchange type is set at that time.
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otcexch_type", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, "7", tradeBizUnity.otcexchTypeStr, 10000 };
                    requestMessLog("预埋单查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otcexch_type", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, "7", tradeBizUnity.otcexchTypeStr, 10000 };
                    requestMessLog("预埋单查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries today's cancellable orders with function 619005. Unlike HoldQuery, it does not
        /// first test the account for empty.
        /// </summary>
        private void RevokeCancleQuery()//当日可撤订单查询
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime(619005.ToString()))
            {
                return;
            }

            sstUserInfo("正在查询当日可撤订单，请稍等...");

            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619005 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Here request_num comes before query_type, so the value list holds 10000 at
                    // index 5 and "1" at index 6.
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "request_num", "query_type" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000, "1" };
                    requestMessLog("当日可撤订单查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "request_num", "query_type" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000, "1" };
                    requestMessLog("当日可撤订单查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries today's orders with function 619006, using only the six common fields, the same
        /// set DealQuery sends.
        /// </summary>
        private void RevokeQuery()//当日订单查询
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime(619006.ToString()))
            {
                return;
            }

            sstUserInfo("正在查询当日订单，请稍等...");

            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619006 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000 };
                    requestMessLog("当日订单查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000 };
                    requestMessLog("当日订单查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries subscription records; which function number is used depends on the left-hand
        /// button named by GlobalData.curItemID.
        /// </summary>
        private void ShenGouFundQuery()//申购记录查询
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            // setQueryTime is keyed on 619031 before the button is examined, so both button
            // choices go through the same check.
            if (!setQueryTime(619031.ToString()))
            {
                return;
            }

            sstUserInfo("正在查询申购记录，请稍等...");
            IT2ESBMessage esbMsg = null;
            // btnLeftShengGouFund selects function 619031 and btnLeftCGSShengGouFund selects
            // 619052. Both then send the same fields, so only the function number differs.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFund)
            {
                esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619031 /*功能号*/);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund)
            {
                esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619052 /*功能号*/);
            }
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // op_entrust_way "7" comes last, after request_num, at index 6 in both lists.
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "request_num", "op_entrust_way" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000, "7" };
                    requestMessLog("申购记录查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "request_num", "op_entrust_way" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000, "7" };
                    requestMessLog("申购记录查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries archived subscription records over a date range with function 619909. startDate
        /// and endDate are decimals sent as they are in start_date and end_date, and nothing here
        /// checks that the range is in order.
        /// </summary>
        private void ShenGouFundHistoryQuery(decimal startDate, decimal endDate)//申购归档记录查询
        {

            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime(619909.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询申购归档记录，请稍等...");


            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619909 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Nine names pair with nine values; the two dates are the last two entries, at
                    // indexes 7 and 8, after op_entrust_way "7".
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "request_num", "op_entrust_way", "start_date", "end_date" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000, "7", startDate, endDate };
                    requestMessLog("申购归档记录查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "request_num", "op_entrust_way", "start_date", "end_date" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000, "7", startDate, endDate };
                    requestMessLog("申购归档记录查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries subscribable codes for one date with function 619039.
        /// </summary>
        private void ShenGouQuery(decimal init_date)//可申购代码记录查询
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime(619039.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询可申购代码记录，请稍等...");


            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619039 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                // Only init_date is sent, with no client, credential or branch fields. This is
                // therefore the one query here that neither branches on isTongYiDengLu nor reads
                // GlobalData.
                List<string> fields = new List<string> { "init_date" };
                List<object> values = new List<object> { init_date };
                requestMessLog("可申购代码记录查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }
        
        /// <summary>
        /// Queries today's fills with function 310972, sending the same six fields in the same
        /// order as RevokeQuery.
        /// </summary>
        private void DealQuery()//当日成交查询
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }
            if (!setQueryTime(310972.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询当日成交，请稍等...");

            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 310972 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000 };
                    requestMessLog("当日成交查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 10000 };
                    requestMessLog("当日成交查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }
   
        /// <summary>
        /// Queries number-allocation records between startDate and endDate with function 619901.
        /// Both dates go out without any check.
        /// </summary>
        private void PeiHaoQuery(decimal startDate, decimal endDate)
        {
            if (T2 == null || !T2.Connected)
            {
                return ;
            }

            if (!setQueryTime(619901.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询配号信息，请稍等...");

            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619901 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // Here the dates come before request_num: start_date at index 5, end_date at
                    // index 6 and 10000 at index 7, and the value list keeps that same order.
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, startDate, endDate, 10000 };
                    requestMessLog("配号信息查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, startDate, endDate, 10000 };
                    requestMessLog("配号信息查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries winning-lot records over a date range, with the same field layout and value
        /// order as PeiHaoQuery.
        /// </summary>
        private void ZhongQianQuery(decimal startDate, decimal endDate)
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            // setQueryTime is keyed on 619902 before the button is examined, so both button
            // choices share this check.
            if (!setQueryTime(619902.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询中签信息，请稍等...");


            IT2ESBMessage esbMsg = null;
            // btnLeftZhongQian selects function 619902 and btnLeftCGSZhongQian selects 619054;
            // apart from that the request is the same.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftZhongQian)
            {
                esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619902 /*功能号*/);
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSZhongQian)
            {
                esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619054 /*功能号*/);
            }
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, startDate, endDate, 10000 };
                    requestMessLog("中签信息查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, startDate, endDate, 10000 };
                    requestMessLog("中签信息查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }

        /// <summary>
        /// Queries settlement records with function 619900. Its fields and value order are the same
        /// as in PeiHaoQuery and ZhongQianQuery; only the function number, the status text and the
        /// log label differ.
        /// </summary>
        private void JiaoGeQuery(decimal startDate, decimal endDate)
        {
            if (T2 == null || !T2.Connected)
            {
                return;
            }

            if (!setQueryTime(619900.ToString()))
            {
                return;
            }
            sstUserInfo("正在查询交割信息，请稍等...");


            IT2ESBMessage esbMsg = T2.GetT2Esbmsg(0/*发送者ID，如果是发送到主机则填零*/, 619900 /*功能号*/);
            esbMsg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    List<string> fields = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, startDate, endDate, 10000 };
                    // The reply comes back through the shared OnReceivedDataTable handler, like
                    // every other query here.
                    requestMessLog("交割信息查询", esbMsg, OnReceivedDataTable, fields, values);
                }
                else
                {
                    List<string> fields = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "start_date", "end_date", "request_num" };
                    List<object> values = new List<object> { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, startDate, endDate, 10000 };
                    requestMessLog("交割信息查询", esbMsg, OnReceivedDataTable, fields, values);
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
                T2.ReleaseT2Esbmsg(esbMsg);
            }
        }
    }
}
