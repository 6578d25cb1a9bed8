/*
 * Sends requests through T2 built from GlobalData values and reads only the first row of each
 * reply table. Some methods block: jiaoYanAccount, jiaoYanBaiMingDan, getPiPeiInfo, RevokeCancleTB
 * and getToken call T2.GetDataTable with a 5000 timeout argument and turn the row into a bool or a
 * string. Others do not wait: RevokeCancle, RevokeCancleSG and getChongBiAddress hand
 * requestMessLog a callback. That callback runs dealT2Package and then a Deal method, which goes
 * through the thread pool and BeginInvoke to reach the UI thread. Every method that takes a
 * message from T2.GetT2Esbmsg releases it in a finally block, and
 * HttpCommunicationClass.isTongYiDengLu decides whether credentials go as user_token or as a
 * password field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Communication;
using AddIns_Global_View;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    /// <summary> 
    /// 该部分是对交易对象的一些方法
    /// </summary> 
    public partial class aView : AddInPartBase
    {
        #region 撤单操作
        /// <summary>
        /// Returns true only when the first reply row has no error_no column, or has error_no equal
        /// to "0". Every other outcome returns false after putting text in the status area or a
        /// tip. The password argument is sent together with GlobalData.account.
        /// </summary>
        private bool jiaoYanAccount(string password)
        {
            // This return comes before the try, so the finally that calls T2.ReleaseT2Esbmsg is
            // never reached when T2 is null and no message has been taken.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                return false;

            }

            // The status text is set before the blocking GetDataTable call, so it stays visible
            // for as long as the request waits on its timeout argument.
            sstUserInfo("正在进行密码校验，请稍后...");
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 331100);
            esbmsg.SystemNo = 2;

            // Declared outside the try so the catch can pass dealT2Package whatever was received,
            // which may still be null if the exception came from GetDataTable itself.
            DataTable t2dt = null;
            try
            {
               // The name list and the value list are parallel: the name at index i is paired with
               // the value at index i, so a new field must go into both lists at the same
               // position.
               t2dt= T2.GetDataTable(esbmsg,
                 new List<string> { "account_content", "password","input_content", "op_entrust_way" },
                 new List<object> { GlobalData.account,password, "1", "7" }, 5000);
                // A null table and an empty table are treated the same way and both fall through
                // to the timeout tip below.
                if (t2dt != null && t2dt.Rows.Count > 0)
                {
                    DataRow row = t2dt.Rows[0];
                    // A missing error_no column counts as success. For example, error_no "0"
                    // returns true, while error_no "-1" shows error_info after errorInfoChange and
                    // returns false.
                    if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                    {
                        return true;
                    }
                    else
                    {
                        string errInfo = Convert.ToString(row["error_info"]);
                        sstUserInfo(errorInfoChange(errInfo));
                        return false ;

                    }

                }

                showTip("请求超时，请检查网络是否连接！");
                return false;


            }
            catch (T2Exception)
            {

                // After a T2Exception the connection state picks the message: when disconnected a
                // fixed tip is shown, otherwise dealT2Package runs first and T2errorInfo is shown
                // afterwards if it is not empty.
                if (T2 == null || !T2.Connected)
                {
                    showTip("交易通讯断开，请重新连接！");

                }
                else
                {
                    dealT2Package(esbmsg,t2dt);

                    if (T2errorInfo != "")
                    {
                        sstUserInfo( errorInfoChange(T2errorInfo));
                    }
                }
                return false;
            }
            finally
            {
                // Runs on every path once the message exists, including the returns inside the
                // try, so the message is always handed back to T2.
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }


        /// <summary>
        /// 交易白名单查询
        /// </summary>
        /// <returns></returns>
        private bool jiaoYanBaiMingDan()
        {
            // Like jiaoYanAccount, this returns false on disconnection before any message is
            // taken, so the finally is not involved.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                return false ;
            
            }


            // The query sends GlobalData.otcAccount with param_type "searchByEntrustNo". Its
            // answer is read from param_value and not from error_no alone.
            IT2ESBMessage esbmsg = T2.GetT2Esbmsg(0, 619907);
            esbmsg.SystemNo = 2;
            DataTable t2dt = null;
            try
            {
                t2dt = T2.GetDataTable(esbmsg,
                 new List<string> { "stock_account", "param_type"},
                 new List<object> { GlobalData.otcAccount,"searchByEntrustNo" }, 5000);
                if (t2dt != null && t2dt.Rows.Count > 0)
                {
                    DataRow row = t2dt.Rows[0];
     
                    // Success is judged with the same error_no rule as jiaoYanAccount, but here
                    // success alone does not make the result true.
                    if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                    {

                        // The value must be exactly the lowercase string "true". A missing
                        // param_value column, "false", "True" or an empty value all return false
                        // through the line below.
                        if (row.Table.Columns.Contains("param_value"))
                        {

                            string canTrade_str = row["param_value"].ToString();
                            if (canTrade_str == "true")
                            {
                                return true;
                            }

                        }
                        return false;

                    }
                    else
                    {
                        // A server error shows errorInfoChange(error_info) in the status area, so
                        // the caller receives only false and not the reason.
                        string errInfo = Convert.ToString(row["error_info"]);
                        sstUserInfo(errorInfoChange(errInfo));
                        return false;

                    }

                }

                showTip("请求超时，请检查网络是否连接！");
                return false;


            }
            catch (T2Exception)
            {

                // Same error handling as jiaoYanAccount: a fixed tip when disconnected, otherwise
                // dealT2Package and then T2errorInfo when it is not empty.
                if (T2 == null || !T2.Connected)
                {
                    showTip("交易通讯断开，请重新连接！");

                }
                else
                {
                    dealT2Package(esbmsg, t2dt);

                    if (T2errorInfo != "")
                    {
                        sstUserInfo(errorInfoChange(T2errorInfo));
                    }
                }
                return false;
            }
            finally
            {
                T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        #endregion

        #region 匹配查询
        /// <summary>
        /// Builds a comma-joined string from the first row's entrust_price, entrust_amount and
        /// client_name, taking each only if its column exists. A row with 1.5, 100 and a name gives
        /// "1.5,100,name". Without entrust_amount it gives "1.5,name", and without client_name it
        /// gives "1.5,100,". The failure returns differ by branch: the isTongYiDengLu branch
        /// returns "请求超时！" or the raw error_info, while the password branch returns "0,0,无" or "".
        /// </summary>
        private string getPiPeiInfo(string code, decimal  price, string reportBs)
        {
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                // Returns "" before a message is obtained, so nothing has to be released.
                return "";
            }

           
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, 619041);
            
            msg.SystemNo = 2;

            DataTable dt = null;
            try
            {
                // isTongYiDengLu selects the credential field: GlobalData.userToken as user_token
                // here, and GlobalData.password as op_password in the else branch. The other seven
                // fields are sent in the same order in both branches.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    // The names are paired with field_values by position. The constants 11 and "7"
                    // go in the op_branch_no and op_entrust_way slots, and the same slots carry
                    // the same values in the cancel requests further down.
                    List<string> field_names = new List<string> { "operator_no", "user_token", "op_branch_no", "branch_no", "entrust_price", "report_bs", "otc_code", "op_entrust_way" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,         
                GlobalData.userToken,             
                11,
                GlobalData.branchNo,
                price,
                reportBs,
                code,               
                "7",
                
            };

                    // requestMessLog gets a null callback here, and the reply is taken
                    // synchronously from GetDataTable on the next line.
                    requestMessLog("匹配信息查询", msg, null, field_names, field_values);
                    dt = T2.GetDataTable(msg, field_names, field_values, 5000);
                    responseMessLog(msg, dt);

                    // Every path inside this block returns, so the shared parsing after the
                    // if/else only ever handles replies from the password branch.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                        {
                            string piPeiInfo = "";

                            if (row.Table.Columns.Contains("entrust_price"))
                            {
                                piPeiInfo += Convert.ToString(row["entrust_price"]) + ",";
                            }

                            if (row.Table.Columns.Contains("entrust_amount"))
                            {
                                piPeiInfo += Convert.ToString(row["entrust_amount"]) + ",";
                            }

                            if (row.Table.Columns.Contains("client_name"))
                            {
                                piPeiInfo += Convert.ToString(row["client_name"]);
                            }

                            return piPeiInfo;
                        }
                        else
                        {
                            // In this branch an error row returns error_info directly to the
                            // caller instead of showing it in the status area.
                            string errInfo = Convert.ToString(row["error_info"]);
                            return errInfo;
                        }
                    }
                    return "请求超时！";
                }
                    
                else
                {
                    List<string> field_names = new List<string> { "operator_no", "op_password", "op_branch_no", "branch_no", "entrust_price", "report_bs", "otc_code", "op_entrust_way" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,         
                GlobalData.password,             
                11,
                GlobalData.branchNo,
                price,
                reportBs,
                code,            
                "7",
                
            };

                    requestMessLog("匹配信息查询", msg, null, field_names, field_values);

                    dt = T2.GetDataTable(msg, field_names, field_values, 5000);
                    responseMessLog(msg, dt);
                }

                // Reached only from the password branch, where errors go to the status area and
                // the caller gets "".
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                    {
                       
                        string piPeiInfo = "";
                        

                        if (row.Table.Columns.Contains("entrust_price"))
                        {
                            piPeiInfo += Convert.ToString(row["entrust_price"]) + ",";

                        }

                        if (row.Table.Columns.Contains("entrust_amount"))
                        {

                            piPeiInfo += Convert.ToString(row["entrust_amount"]) + ",";

                        }

                        if (row.Table.Columns.Contains("client_name"))
                        {

                            piPeiInfo += Convert.ToString(row["client_name"]);

                        }

                        return piPeiInfo;

                    }
                    else
                    {
                        string errInfo = Convert.ToString(row["error_info"]);
                        sstUserInfo(errorInfoChange(errInfo));
                        return "";

                    }

                }
                // For an empty or null reply in the password branch, this fallback has the same
                // three-part comma shape as a complete success string.
                return "0,0,无";


            }
            catch (T2Exception)
            {

                // A T2Exception from either branch ends here and returns "", after a disconnect
                // tip or after dealT2Package and T2errorInfo.
                if (T2 == null || !T2.Connected)
                {
                    showTip("交易通讯断开，请重新连接！");

                }
                else
                {
                    dealT2Package(msg, dt);

                    if (T2errorInfo != "")
                    {
                        sstUserInfo(errorInfoChange(T2errorInfo));
                    }
                }
                return "";
            }
            finally
            {
                T2.ReleaseT2Esbmsg(msg);
            }
        }


       
       
        #endregion


        #region 撤买单操作
        
        /// <summary>
        /// Cancels one order synchronously and reports the result only as a string, with no dialog.
        /// A success reply with entrust_no 12345 gives "success12345". Otherwise it returns the
        /// server's error_info, "请求超时！" for an empty reply, or a text built in the catch.
        /// </summary>
        private string RevokeCancleTB(String entrustNo)
        {

            if (T2 == null || !T2.Connected)
            {
                // Returns the disconnect text as its result before any message is taken, so the
                // finally is not entered.
                return "交易通讯已断开！";
            }
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, 619004);
            msg.SystemNo = 2;
            try
            {

                DataTable t2dt = null; 
                if (HttpCommunicationClass.isTongYiDengLu)
                {

                    // The same eight fields as RevokeCancle, in the same order, with user_token in
                    // the credential slot.
                    List<string> field_names = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "entrust_no", "op_entrust_way", "op_station" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,         
                GlobalData.userToken,             
                GlobalData.fundAccount,
                11,
                GlobalData.branchNo,
                entrustNo,
                "7",
                GlobalData.opStation
            };

                    requestMessLog("撤单操作", msg, null, field_names, field_values);

                    t2dt = T2.GetDataTable(msg, field_names, field_values, 5000);
                    responseMessLog(msg, t2dt);
                    if (t2dt != null && t2dt.Rows.Count > 0)
                    {

                        DataRow row = t2dt.Rows[0];
                        if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                        {
                            // row["entrust_no"] reads the number returned in the reply, not the
                            // entrustNo argument. If that column is missing, the DataRow indexer
                            // throws ArgumentException, which the catch below turns into an error
                            // string.
                            return  "success" + row["entrust_no"];
                        }
                        else
                        {

                            string errInfo = Convert.ToString(row["error_info"]);
                            return errInfo;
                        }

                    }
                    return "请求超时！";

                }
                else
                {
                    // The password-branch field list differs from the token branch only in the
                    // second name and value.
                    List<string> field_names = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "entrust_no", "op_entrust_way", "op_station" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,                
                GlobalData.password, 
                GlobalData.fundAccount,               
                11,
                GlobalData.branchNo,
                entrustNo,
                "7",
                GlobalData.opStation
            };

                    requestMessLog("撤单操作", msg, null, field_names, field_values);

                    t2dt = T2.GetDataTable(msg, field_names, field_values, 5000);
                    if (t2dt != null && t2dt.Rows.Count > 0)
                    {

                        DataRow row = t2dt.Rows[0];
                        if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                        {
                            return  "success" + row["entrust_no"];
                        }
                        else
                        {

                            string errInfo = Convert.ToString(row["error_info"]);
                            return errInfo;
                        }

                    }

                    return "请求超时！";

                }


                

            }
            catch (Exception exc)
            {
                string msg_exc = exc.ToString();
                string errorInfo = "";
                if (T2 == null || !T2.Connected)
                {
                    errorInfo = "交易通讯已断开！";
                }
                else
                {
                    errorInfo = showError(msg, T2);
                    if (errorInfo == "")
                    {

                        errorInfo = exc.ToString();
                    }
                }

                return errorInfo;

              
            }
            finally
            {
                T2.ReleaseT2Esbmsg(msg);
            }
        }


        
        #endregion

        #region 取登录器token
        /// <summary>
        /// Returns the token_sn value from the first reply row, or "" for every failure:
        /// disconnection, an empty reply, a missing column or any exception. error_no is not
        /// checked, so an error row without token_sn also gives "".
        /// </summary>
        private string getToken( )
        {

            if (T2 == null || !T2.Connected)
            {
                return "";
            }
            // Only the credential field changes between the two branches. client_id and
            // fund_account come from GlobalData in both.
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, 331606);
            msg.SystemNo = 2;
            try
            {
                DataTable t2dt = null;

                if (HttpCommunicationClass.isTongYiDengLu)
                {

                    List<string> field_names = new List<string> { "client_id", "user_token", "fund_account" };
                    List<object> field_values = new List<object>
                {              
                    GlobalData.account,         
                    GlobalData.userToken,             
                    GlobalData.fundAccount,
              
                };

                    requestMessLog("获取token", msg, null, field_names, field_values);

                    t2dt = T2.GetDataTable(msg, field_names, field_values, 5000);
                    responseMessLog(msg, t2dt);
                    if (t2dt != null && t2dt.Rows.Count > 0)
                    {

                        DataRow row = t2dt.Rows[0];
                        // The presence of the token_sn column alone decides the result.
                        if (row.Table.Columns.Contains("token_sn"))
                        {
                            string token = row["token_sn"].ToString();
                            return token;
                        }
                        return "";
                    }
                    else
                    {

                        return "";
                    }

                }
                else
                {
                    List<string> field_names = new List<string> { "client_id", "password", "fund_account"};
                    List<object> field_values = new List<object>
                {              
                    GlobalData.account,                
                    GlobalData.password, 
                    GlobalData.fundAccount,              
                                  
                };

                    requestMessLog("撤单操作", msg, null, field_names, field_values);

                    t2dt = T2.GetDataTable(msg, field_names, field_values, 5000);
                    if (t2dt != null && t2dt.Rows.Count > 0)
                    {

                        DataRow row = t2dt.Rows[0];
                        if (row.Table.Columns.Contains("token_sn"))
                        {
                            string token = row["token_sn"].ToString();
                            return token;
                        }
                        return "";
                    }

                    return "";
                    
                }

            }
            catch (Exception)
            {
               
                // Any exception, including a timeout or a T2 failure, collapses into "", so
                // callers cannot tell one failure from another.
                return "";

            }
            finally
            {
                T2.ReleaseT2Esbmsg(msg);
            }
        }

        #endregion

       



        /// <summary>
        /// 撤单
        /// </summary>
        private void RevokeCancle(String entrustNo)
        {

            // Sends one cancel without waiting; the reply is handled later by
            // OnReceivedDataTableCancle. When T2 exists but is not Connected, the tip is shown and
            // the method goes on. It returns only when T2 is null, because GetT2Esbmsg and the
            // finally both need a T2 object.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }

            sstUserInfo("正在进行撤单操作，请稍后...");
            IT2ESBMessage msg = T2.GetT2Esbmsg(0, 619004);
            msg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {

                    // The same eight fields as RevokeCancleTB, in the same order and with the same
                    // constants, so the two cancel paths send identical requests.
                    List<string> field_names = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "entrust_no", "op_entrust_way", "op_station" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,         
                GlobalData.userToken,             
                GlobalData.fundAccount,
                11,
                GlobalData.branchNo,
                entrustNo,
                "7",
                GlobalData.opStation
            };

                    // Passing OnReceivedDataTableCancle hands result handling to the callback.
                    // This method returns straight away, and the finally runs as it exits.
                    requestMessLog("撤单操作", msg, OnReceivedDataTableCancle, field_names, field_values);
                }
                else
                {
                    List<string> field_names = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "entrust_no", "op_entrust_way", "op_station" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,                
                GlobalData.password, 
                GlobalData.fundAccount,               
                11,
                GlobalData.branchNo,
                entrustNo,
                "7",
                GlobalData.opStation
            };

                    requestMessLog("撤单操作", msg, OnReceivedDataTableCancle, field_names, field_values);

                }

            }
            catch (Exception exc)
            {

                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");

                }
                


            }
            finally
            {
                T2.ReleaseT2Esbmsg(msg);
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        private void RevokeCancleSG(String entrustNo, String postion_str)
        {

            // Sends one cancel for the 申购 screens without waiting. The reply goes to
            // OnReceivedDataTableCancleSG. As in RevokeCancle, only a null T2 stops the method
            // after the tip.
            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }

            sstUserInfo("正在进行申购撤单操作，请稍后...");

            // The function number depends on GlobalData.curItemID: btnLeftShengGouFund and
            // btnLeftCGSShengGouFund each pick their own message.
            IT2ESBMessage msg =null ;
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFund)
            {
                msg = T2.GetT2Esbmsg(0, 619030);

            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund)
            {
                msg = T2.GetT2Esbmsg(0, 619051);
            }
            
            msg.SystemNo = 2;

            try
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    
                    // Compared with RevokeCancle, the list adds otcexch_type, taken from
                    // tradeBizUnity.otcexchTypeStr, and the caller's position string. Both are
                    // inserted before op_station in the name and value lists alike.
                    List<string> field_names = new List<string> { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "entrust_no", "op_entrust_way", "otcexch_type", "position_str", "op_station" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,         
                GlobalData.userToken,             
                GlobalData.fundAccount,
                11,
                GlobalData.branchNo,
                entrustNo,
                "7",
                tradeBizUnity.otcexchTypeStr,
                postion_str,
                GlobalData.opStation
            };

                    requestMessLog("申购撤单操作", msg, OnReceivedDataTableCancleSG, field_names, field_values);
                }
                else
                {
                    List<string> field_names = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "entrust_no", "op_entrust_way", "otcexch_type", "position_str", "op_station" };
                    List<object> field_values = new List<object>
            {              
                GlobalData.account,                
                GlobalData.password, 
                GlobalData.fundAccount,               
                11,
                GlobalData.branchNo,
                entrustNo,
                "7",
                tradeBizUnity.otcexchTypeStr,
                postion_str,
                GlobalData.opStation
            };

                    requestMessLog("申购撤单操作", msg, OnReceivedDataTableCancleSG, field_names, field_values);

                }

            }
            catch (Exception exc)
            {
                // As in RevokeCancle, an exception while still connected leaves no message.
                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");

                }

            }
            finally
            {
                T2.ReleaseT2Esbmsg(msg);
            }
        }

        /// <summary>
        /// dealT2Package runs first because DealCancleDataSG later reads T2errorInfo when the table
        /// is null.
        /// </summary>
        private void OnReceivedDataTableCancleSG(Alnonex.Framework.Communication.IT2ESBMessage esbmsg, System.Data.DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealCancleDataSG(dt);
        }

        /// <summary>
        /// The IsHandleCreated and IsDisposed test is made three times. Before queuing it avoids
        /// useless work. On the pool thread it is needed because BeginInvoke requires a created
        /// handle. On the UI thread it covers the form closing while the delegate waited in the
        /// queue.
        /// </summary>
        private void DealCancleDataSG(System.Data.DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate
                {

                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(delegate()
                        {

                            if (this.IsHandleCreated && !this.IsDisposed)
                            {


                                // A null table means no usable reply, and the failure dialog shows
                                // T2errorInfo.
                                if (dt == null)
                                {
                                    MessageBox.Show("申购撤单失败！" + T2errorInfo, "申购撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }



                                // A table that is not null but has no rows falls through here and
                                // produces no dialog and no refresh.
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    DataRow row = dt.Rows[0];
                                    // On success the dialog appears only when
                                    // tradeSystemPara.isOperationTip is set, but the refresh
                                    // through btnAllFresh_Click runs either way. An error row
                                    // shows error_info in a dialog and skips the refresh.
                                    if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                                    {
                                        if (tradeSystemPara.isOperationTip)
                                        {

                                            MessageBox.Show("申购撤单成功！撤单编号为" + row["entrust_no"] + "!", "申购撤单成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }

                                        btnAllFresh_Click(null, null);

                                    }
                                    else
                                    {
                                        MessageBox.Show("申购撤单失败！" + Convert.ToString(row["error_info"]), "申购撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        
                                    }

                                }

                            }
                        }));

                    }

                }));
            }
        }

        /// <summary>
        /// Same order as OnReceivedDataTableCancleSG: dealT2Package runs before DealCancleData,
        /// which reads T2errorInfo when the table is null.
        /// </summary>
        private void OnReceivedDataTableCancle(Alnonex.Framework.Communication.IT2ESBMessage esbmsg, System.Data.DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealCancleData(dt);
        }

        /// <summary>
        /// Handles cancel replies one at a time. cancleOrder holds the entrust numbers in order,
        /// and cancleDanResponseCount both counts replies and indexes the next order to cancel.
        /// Trace with cancleOrder [A,B,C] and cancleDanRequestCount 3. A's reply sets the count to
        /// 1 and sends B. B's reply sets it to 2 and sends C. C's reply sets it to 3, finds no
        /// index 3, then clears the list, resets the count and refreshes.
        /// </summary>
        private void DealCancleData(System.Data.DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate
                {

                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(delegate()
                        {

                            if (this.IsHandleCreated && !this.IsDisposed)
                            {

                                try
                                {
                                    // Incremented before any branch, so cancleOrder[count - 1] is
                                    // the order this reply belongs to and cancleOrder[count] is
                                    // the next one.
                                    GlobalData.cancleDanResponseCount += 1;

                                    if (dt == null)
                                    {
                                        // For a single cancel (request count at most 1), a failure
                                        // only shows a dialog and returns, without reaching the
                                        // batch reset at the end.
                                        if (GlobalData.cancleDanRequestCount <= 1)
                                        {

                                            MessageBox.Show("撤单失败！" + T2errorInfo, "撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;

                                        }
                                        else
                                        {
                                            // In a batch, a failure names the order that failed
                                            // and asks whether to go on. For example, a null reply
                                            // while the count is 2 names cancleOrder[1]. Yes sends
                                            // the next order if one remains. No clears cancleOrder
                                            // and returns.
                                            string tip = cancleOrder[GlobalData.cancleDanResponseCount - 1] + "撤单失败！" + T2errorInfo + "！您确定要继续撤单吗？";
                                            if (MessageUtility.ShowTipsYesNo(tip) == DialogResult.Yes)
                                            {
                                                // This bounds check makes the last order's reply
                                                // send nothing, so the chain stops there.
                                                if (cancleOrder.Count - 1 >= GlobalData.cancleDanResponseCount)
                                                {
                                                    String temp = cancleOrder[GlobalData.cancleDanResponseCount];
                                                    RevokeCancle(temp);
                                                }



                                            }
                                            else
                                            {
                                                cancleOrder.Clear();
                                                return;
                                            }
                                        }

                                        // Reached only after the user chose to continue. It
                                        // re-enables ucTrade1.PanelBuy.BtnBuy, and because dt is
                                        // null the row block below is skipped.
                                        ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                                    }



                                    // Only a table that is not null and has rows gets here; a null
                                    // table has already been handled above.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        DataRow row = dt.Rows[0];

                                        // In single mode both the success and error paths return
                                        // before the batch completion check. Success refreshes the
                                        // view, and the tip dialog appears only when
                                        // tradeSystemPara.isOperationTip is set.
                                        if (GlobalData.cancleDanRequestCount <= 1)
                                        {

                                            if (!row.Table.Columns.Contains("error_no") || Convert.ToString(row["error_no"]) == "0")
                                            {
                                                if (tradeSystemPara.isOperationTip)
                                                {
                                                    MessageBox.Show("撤单成功！撤销编号为" + row["entrust_no"] + "!", "撤单成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }


                                                //刷新
                                                btnAllFresh_Click(null, null);
                                                return;
                                            }
                                            else
                                            {
                                                MessageBox.Show("撤单失败！" + Convert.ToString(row["error_info"]), "撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                
                                            }
                                            return;

                                        }
                                        else
                                        {
                                            // In batch mode the row's error_no is not inspected,
                                            // so the next order is sent whether this cancel
                                            // succeeded or failed.
                                            if (cancleOrder.Count - 1 >= GlobalData.cancleDanResponseCount)
                                            {
                                                String temp = cancleOrder[GlobalData.cancleDanResponseCount];
                                                RevokeCancle(temp);
                                            }

                                        }



                                    }



                                    // Completion is reached once replies have caught up with
                                    // requests. Only the response counter is reset here;
                                    // cancleDanRequestCount keeps its value.
                                    if (GlobalData.cancleDanResponseCount >= GlobalData.cancleDanRequestCount)
                                    {
                                        cancleOrder.Clear();
                                        GlobalData.cancleDanResponseCount = 0;
                                        //刷新
                                        btnAllFresh_Click(null, null);
                                    }

                                }
                                catch
                                {
                                    // Any exception in the handler, such as an index outside
                                    // cancleOrder, drops the remaining batch and zeroes the
                                    // response count so the next batch starts from index 0.
                                    cancleOrder.Clear();
                                    GlobalData.cancleDanResponseCount = 0;
                                }
                            }
                        }));

                    }

                }));
            }
        }

        /// <summary>
        /// Requests a 充币 address for trade_coin_code and GlobalData.account without waiting. The
        /// reply goes through OnReceivedDataTableChongBiAdd to DealChongBiAddData. Like the other
        /// callback-based requests, only a null T2 stops the method after the tip.
        /// </summary>
        private void getChongBiAddress(string trade_coin_code)
        {

            if (T2 == null || !T2.Connected)
            {
                showTip("交易通讯已断开！");
                if (T2 == null) return;
            }


            IT2ESBMessage msg = T2.GetT2Esbmsg(0, 319211);

            msg.SystemNo = 2;


            try
            {

                List<string> field_names = new List<string> { "trade_account", "trade_coin_code" };
                List<object> field_values = new List<object>
            {              
                GlobalData.account,         
                trade_coin_code
              
                
            };

                // The callback makes this asynchronous, so the method returns at once and the
                // finally runs as it exits.
                requestMessLog("OTC摘单", msg, OnReceivedDataTableChongBiAdd, field_names, field_values);

            }
            catch (Exception exc)
            {

                if (T2 == null || !T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }


            }
            finally
            {
                T2.ReleaseT2Esbmsg(msg);
            }
        }

        /// <summary>
        /// dealT2Package runs before DealChongBiAddData, whose null-table dialog reads T2errorInfo.
        /// </summary>
        private void OnReceivedDataTableChongBiAdd(Alnonex.Framework.Communication.IT2ESBMessage esbmsg, System.Data.DataTable dt)
        {
            dealT2Package(esbmsg, dt);
            DealChongBiAddData(dt);
        }

        /// <summary>
        /// Uses the same three-stage handle and disposal check as DealCancleData before touching
        /// the UI.
        /// </summary>
        private void DealChongBiAddData(System.Data.DataTable dt)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate
                {

                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(delegate()
                        {

                            if (this.IsHandleCreated && !this.IsDisposed)
                            {


                                // A null table shows the failure dialog with T2errorInfo. An empty
                                // table falls through silently.
                                if (dt == null)
                                {
                                    MessageBox.Show("充币地址获取失败！" + T2errorInfo, "充币地址获取失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }



                                if (dt != null && dt.Rows.Count > 0)
                                {

                                    // Reads in_address from the first row only. An empty address
                                    // produces no form and no message.
                                    string address = dt.Rows[0]["in_address"].ToString();

                                    if (address != "")
                                    {
                                        // GlobalData.curItemID is checked when the reply arrives,
                                        // not when the request is sent. If the user has left
                                        // btnLeftXNBCZ by then, the address is dropped.
                                        if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftXNBCZ)
                                        {
                                            ucTrade1.UcChongBi.showChongBiForm(address);
                                        }
                                    }

                                }

                            }
                        }));

                    }

                }));
            }
        }
    }
}
