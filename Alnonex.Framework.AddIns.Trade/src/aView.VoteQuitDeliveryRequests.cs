/*
 * Builds requests for a wallet refresh, a vote, a vote cancel, a delisting application, a
 * delisting cancel and a pickup application, and handles each reply. Each request method checks T2
 * and takes a message from T2.GetT2Esbmsg with a function number. It then fills a column list and
 * a value list that pair by position, hands them with a callback to requestMessLog, and releases
 * the message in finally. Each callback first gives the reply to dealT2Package and then to a Deal
 * method. That method moves through the thread pool onto the form's thread with BeginInvoke, reads
 * the first row and shows a message box. After a success, the vote and delisting handlers also
 * call btnAllFresh_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Quote;
using AddIns_Global_View;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Entity;
using System.Threading;

namespace Alnonex.Framework.AddIns {
    public partial class aView : AddInPartBase {
        /// <summary>
        /// Uses T2 function 319215 to ask for a wallet refresh of one coin code for
        /// GlobalData.account; the outcome is shown later through OnReceivedDataTableReflashWallet,
        /// not returned here.
        /// </summary>
        private void reflashWallet(string trade_coin_code) {
            //交易通讯已断开，提示
            if (this.T2 == null || !this.T2.Connected) {
                showTip("交易通讯已断开！");
                // A connected check that fails only shows the tip; a null T2 stops here, but a
                // non-null, disconnected T2 still goes on to build and pass the request below.
                if (this.T2 == null) return;
            }
            // The message is taken before the try, so the finally below can release it; SystemNo
            // is set to 2 before any columns are added.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 319215);
            esbmsg.SystemNo = 2;
            try {
                // cols and vals pair by index, so trade_account gets GlobalData.account and
                // trade_coin_code gets the argument; adding a column means adding its value at the
                // same position.
                List<string> cols = new List<string>() { "trade_account", "trade_coin_code" };
                List<object> vals = new List<object>() { GlobalData.account, trade_coin_code };
                // The label, message, callback and both lists all go to requestMessLog; the
                // callback gets the same message and a DataTable, which may be null.
                requestMessLog("刷新钱包", esbmsg, OnReceivedDataTableReflashWallet, cols, vals);
            } catch (Exception ex) {
                //提示重新连接T2
                if (this.T2 == null || !this.T2.Connected) {
                    // Any exception from building or passing the request ends here; a status line
                    // is written only when T2 is null or disconnected, otherwise nothing is
                    // reported.
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            } finally {
                // Release runs whether requestMessLog returned or threw.
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }
        /// <summary>
        /// Callback for the wallet request: dealT2Package sees the reply first, then
        /// DealReflashWalletData reports the outcome.
        /// </summary>
        private void OnReceivedDataTableReflashWallet(IT2ESBMessage esbmsg, DataTable dt) {
            dealT2Package(esbmsg, dt);
            DealReflashWalletData(dt);
        }
        /// <summary>
        /// The form state is checked before queuing, again on the pool thread and again on the
        /// form's thread, because the form can be closed between any two of these steps and
        /// BeginInvoke needs a live handle.
        /// </summary>
        private void DealReflashWalletData(DataTable dt) {
            if (!this.IsHandleCreated || this.IsDisposed) {
                return;
            }

            // The pool work item only posts back with BeginInvoke, so the calling thread returns
            // at once and the message boxes run on the form's thread.
            ThreadPool.QueueUserWorkItem((o) => {
                if (this.IsHandleCreated && !this.IsDisposed) {
                    this.BeginInvoke(
                        new Action(
                            () => {
                                if (this.IsHandleCreated && !this.IsDisposed) {
                                    // A null table counts as a failed request, and T2errorInfo is
                                    // added to the failure text.
                                    if (dt == null) {
                                        MessageBox.Show("钱包刷新失败！" + T2errorInfo, "钱包刷新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    // An empty table shows no dialog at all; only the first row is
                                    // ever read.
                                    if (dt != null && dt.Rows.Count > 0) {
                                        DataRow dr = dt.Rows[0];
                                        // Success means the row has no error_no column or error_no
                                        // converts to "0". For example, error_no "0" shows the
                                        // success box, while "-1" shows the error_info text
                                        // instead.
                                        if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0"/*返回："操作成功"*/) {
                                            // This success box does not depend on
                                            // tradeSystemPara.isOperationTip, and no
                                            // btnAllFresh_Click follows, unlike the other handlers
                                            // here.
                                            MessageBox.Show("钱包刷新成功！", "钱包刷新成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        } else {
                                            MessageBox.Show("钱包刷新失败！" + Convert.ToString(dr["error_info"]), "钱包刷新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        )
                    );
                }
            });
        }

        //投票表决（619518）
        private void codeVote(string code, string status) {
            //交易通讯已断开，提示
            if (this.T2 == null || !this.T2.Connected) {
                // Same guard as reflashWallet: only a null T2 returns early.
                showTip("交易通讯已断开！");
                if (this.T2 == null) return;
            }
            // The status line is written before the message is taken, so it appears even when the
            // request later fails.
            this.sstUserInfo("正在进行投票表决，请稍后...");
            // Function 619518 also serves codeVoteCancle; here the record is chosen by otc_code
            // and otc_account, and status is passed through unchanged.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619518);
            esbmsg.SystemNo = 2;
            try {
                // HttpCommunicationClass.isTongYiDengLu chooses the credential pair: user_token
                // with GlobalData.userToken when true, password with GlobalData.password
                // otherwise; the other ten pairs match in both branches.
                if (HttpCommunicationClass.isTongYiDengLu == true) {
                    // Eleven columns pair with eleven values: op_branch_no is the constant 11,
                    // op_entrust_way is "7", otc_code is the code argument and status is last.
                    List<string> cols = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "otc_code", "op_entrust_way", "otcexch_type", "otc_account", "op_station", "status" };
                    List<object> vals = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, code, "7", tradeBizUnity.otcexchTypeStr, GlobalData.otcAccount, GlobalData.opStation, status };
                    requestMessLog("投票表决操作", esbmsg, OnReceivedDataTableVote, cols, vals);
                } else {
                    List<string> cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "otc_code", "op_entrust_way", "otcexch_type","otc_account", "op_station", "status" };
                    List<object> vals = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, code, "7", tradeBizUnity.otcexchTypeStr,GlobalData.otcAccount, GlobalData.opStation, status };
                    requestMessLog("投票表决操作", esbmsg, OnReceivedDataTableVote, cols, vals);
                }
            } catch (Exception ex) {
                //提示重新连接T2
                if (this.T2 == null || !this.T2.Connected) {
                    // Only a null or disconnected T2 produces this hint; other exceptions leave no
                    // trace here.
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            } finally {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Reply for codeVote; DealCancleDataVote receives the table after dealT2Package.
        /// </summary>
        private void OnReceivedDataTableVote(IT2ESBMessage esbmsg, DataTable dt) {
            dealT2Package(esbmsg, dt);
            DealCancleDataVote(dt);
        }
        /// <summary>
        /// Same three state checks, thread pool and BeginInvoke hop, and success test as
        /// DealReflashWalletData, but a success also refreshes the view.
        /// </summary>
        private void DealCancleDataVote(DataTable dt) {
            if (!this.IsHandleCreated || this.IsDisposed) {
                return;
            }

            ThreadPool.QueueUserWorkItem((o) => {
                if (this.IsHandleCreated && !this.IsDisposed) {
                    this.BeginInvoke(
                        new Action(
                            () => {
                                if (this.IsHandleCreated && !this.IsDisposed) {
                                    if (dt == null) {
                                        MessageBox.Show("投票表决失败！" + T2errorInfo, "投票表决失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (dt != null && dt.Rows.Count > 0) {
                                        DataRow dr = dt.Rows[0];
                                        if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0"/*返回："操作成功"*/) {
                                            // The success box appears only when
                                            // tradeSystemPara.isOperationTip is true, and it shows
                                            // the apply_no value from the first row.
                                            if(tradeSystemPara.isOperationTip){
                                                MessageBox.Show("投票表决成功！编号为" + dr["apply_no"] + "!", "投票表决成功", MessageBoxButtons.OK, 
                                                    MessageBoxIcon.Information);
                                            } 
                                            // btnAllFresh_Click is called with a null sender and
                                            // null args after every success, whether or not the
                                            // box was shown, and it runs on the form's thread
                                            // inside this callback.
                                            btnAllFresh_Click(null, null);
                                        } else {
                                            // When error_no is present and not "0", error_info
                                            // from the first row is shown.
                                            MessageBox.Show("投票表决失败！" + Convert.ToString(dr["error_info"]), "投票表决失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        )
                    );
                }
            });
        }

        //投票撤销（619518）
        private void codeVoteCancle(string apply_no, string status) {
            //交易通讯已断开，提示
            if (this.T2 == null || !this.T2.Connected) {
                // This guard has no return, so the code below runs after the tip whether T2 is
                // null or only disconnected.
                showTip("交易通讯已断开！");
            }
            this.sstUserInfo("正在进行投票表决撤销操作，请稍后...");
            // Same function 619518 as codeVote, but the record is chosen by apply_no, and no
            // otc_code or otc_account is sent, so each list has ten entries.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619518);
            esbmsg.SystemNo = 2;
            try {
                // Same credential choice as codeVote: user_token when isTongYiDengLu is true,
                // password otherwise.
                if (HttpCommunicationClass.isTongYiDengLu == true) {
                    // Position 6 pairs apply_no with the argument, and status stays last, as in
                    // codeVote.
                    List<string> cols = new List<string>() { "client_id", "user_token", "fund_account", "op_branch_no", "branch_no", "apply_no", "op_entrust_way", "otcexch_type", "op_station", "status" };
                    List<object> vals = new List<object>() { GlobalData.account, GlobalData.userToken, GlobalData.fundAccount, 11, GlobalData.branchNo, apply_no, "7", tradeBizUnity.otcexchTypeStr, GlobalData.opStation, status };
                    requestMessLog("投票表决撤销操作", esbmsg, OnReceivedDataTableVoteCancle, cols, vals);
                } else {
                    List<string> cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "apply_no", "op_entrust_way", "otcexch_type", "op_station", "status" };
                    List<object> vals = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, apply_no, "7", tradeBizUnity.otcexchTypeStr, GlobalData.opStation, status };
                    requestMessLog("投票表决撤销操作", esbmsg, OnReceivedDataTableVoteCancle, cols, vals);
                }
            } catch (Exception ex) {
                //提示重新连接T2
                if (this.T2 == null || !this.T2.Connected) {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            } finally {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Reply for codeVoteCancle; dealT2Package runs before DealCancleDataVoteCancle.
        /// </summary>
        private void OnReceivedDataTableVoteCancle(IT2ESBMessage esbmsg, DataTable dt) {
            dealT2Package(esbmsg, dt);
            DealCancleDataVoteCancle(dt);
        }
        /// <summary>
        /// Same handling as DealCancleDataVote, with cancel wording; the success box shows no
        /// apply_no.
        /// </summary>
        private void DealCancleDataVoteCancle(DataTable dt) {
            if (!this.IsHandleCreated || this.IsDisposed) {
                return;
            }

            ThreadPool.QueueUserWorkItem((o) => {
                if (this.IsHandleCreated && !this.IsDisposed) {
                    this.BeginInvoke(
                        new Action(
                            () => {
                                if (this.IsHandleCreated && !this.IsDisposed) {
                                    if (dt == null) {
                                        MessageBox.Show("投票表决撤销失败！" + T2errorInfo, "投票表决撤销失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (dt != null && dt.Rows.Count > 0) {
                                        DataRow dr = dt.Rows[0];
                                        if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0"/*返回："操作成功"*/) {
                                            if (tradeSystemPara.isOperationTip) {
                                                MessageBox.Show("投票表决撤销成功！", "投票表决撤销成功", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                            }  
                                            // A successful cancel refreshes the view even when the
                                            // success tip is turned off.
                                            btnAllFresh_Click(null, null);
                                        } else {
                                            MessageBox.Show("投票表决撤销失败！" + Convert.ToString(dr["error_info"]), "投票表决撤销失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        )
                    );
                }
            });
        }

        //退市申请（619528）
        private void QuitApply(string otc_code,string otc_name,decimal entrust_amount, string quit_type) {
            //交易通讯已断开，提示
            if (this.T2 == null || !this.T2.Connected) {
                // Only a null T2 stops here; a disconnected one continues after the tip.
                showTip("交易通讯已断开！");
                if (this.T2 == null) return;
            }
            this.sstUserInfo("正在进行退市申请，请稍后...");
            // Function 619528; there is no isTongYiDengLu branch, so this request is built only
            // with the password column.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619528);
            esbmsg.SystemNo = 2;
            try {
                // Twelve columns pair with twelve values: otc_name follows otcexch_type, and
                // entrust_amount then quit_type come last; entrust_amount goes into the list as
                // the decimal passed in.
                List<string> cols = new List<string>() { "client_id","password", "fund_account", "op_branch_no", "branch_no", "otc_code", "op_entrust_way",
                "otcexch_type","otc_name", "op_station", "entrust_amount", "quit_type" };
                List<object> vals = new List<object>() { GlobalData.account,GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 
                otc_code, "7", tradeBizUnity.otcexchTypeStr, otc_name,
                GlobalData.opStation, entrust_amount, quit_type};
                // OnReceivedDataTableQuit gets the reply, and the message is released in finally
                // as in the other request methods.
                requestMessLog("退市申请操作", esbmsg, OnReceivedDataTableQuit, cols, vals);
            } catch (Exception ex) {
                //提示重新连接T2
                if (this.T2 == null || !this.T2.Connected) {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            } finally {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Reply for QuitApply; the table goes to dealT2Package and then to DealCancleDataQuit.
        /// </summary>
        private void OnReceivedDataTableQuit(IT2ESBMessage esbmsg, DataTable dt) {
            dealT2Package(esbmsg, dt);
            DealCancleDataQuit(dt);
        }
        /// <summary>
        /// Same pattern as DealCancleDataVote: on success the box shows the apply_no from the first
        /// row when isOperationTip is set, and then the view is refreshed.
        /// </summary>
        private void DealCancleDataQuit(DataTable dt) {
            if (!this.IsHandleCreated || this.IsDisposed) {
                return;
            }

            ThreadPool.QueueUserWorkItem((o) => {
                if (this.IsHandleCreated && !this.IsDisposed) {
                    this.BeginInvoke(
                        new Action(
                            () => {
                                if (this.IsHandleCreated && !this.IsDisposed) {
                                    if (dt == null) {
                                        MessageBox.Show("退市申请失败！" + T2errorInfo, "退市申请失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (dt != null && dt.Rows.Count > 0) {
                                        DataRow dr = dt.Rows[0];
                                        if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0"/*返回："操作成功"*/) {
                                            if (tradeSystemPara.isOperationTip) {
                                                MessageBox.Show("退市申请成功！编号为" + dr["apply_no"] + "!", "退市申请成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }  
                                            // The refresh runs after every success, not only when
                                            // the tip was shown.
                                            btnAllFresh_Click(null, null);
                                        } else {
                                            MessageBox.Show("退市申请失败！" + Convert.ToString(dr["error_info"]), "退市申请失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        )
                    );
                }
            });
        }

        //退市记录撤销（619529）
        private void quitOprCancle(string otc_code, string apply_no) {
            //交易通讯已断开，提示
            if (this.T2 == null || !this.T2.Connected) {
                // Like codeVoteCancle, this guard has no return, so the request is still built
                // after the tip.
                showTip("交易通讯已断开！");
            }
            this.sstUserInfo("正在进行退市记录撤销操作，请稍后...");
            // Function 619529 chooses the record by apply_no, with otc_code as the last column;
            // only the password credential is sent.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619529);
            esbmsg.SystemNo = 2;
            try {
                // Ten columns pair with ten values; op_branch_no is 11 and op_entrust_way is "7",
                // as in the other requests here.
                List<string> cols = new List<string>() { "client_id","password", "fund_account", "op_branch_no", "branch_no", "apply_no", "op_entrust_way", "otcexch_type", "op_station", "otc_code" };
                List<object> vals = new List<object>() { GlobalData.account,GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, apply_no, "7", tradeBizUnity.otcexchTypeStr, GlobalData.opStation, otc_code };
                requestMessLog("投票表决撤销操作", esbmsg, OnReceivedDataTableQuitCancle, cols, vals);
            } catch (Exception ex) {
                //提示重新连接T2
                if (this.T2 == null || !this.T2.Connected) {
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            } finally {
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Reply for quitOprCancle; QuitCancle receives the table after dealT2Package.
        /// </summary>
        private void OnReceivedDataTableQuitCancle(IT2ESBMessage esbmsg, DataTable dt) {
            dealT2Package(esbmsg, dt);
            QuitCancle(dt);
        }
        /// <summary>
        /// Handles the 619529 reply with the same checks and success test as the other Deal
        /// methods, using delisting cancel wording and no apply_no in the box.
        /// </summary>
        private void QuitCancle(DataTable dt) {
            if (!this.IsHandleCreated || this.IsDisposed) {
                return;
            }

            ThreadPool.QueueUserWorkItem((o) => {
                if (this.IsHandleCreated && !this.IsDisposed) {
                    this.BeginInvoke(
                        new Action(
                            () => {
                                if (this.IsHandleCreated && !this.IsDisposed) {
                                    if (dt == null) {
                                        MessageBox.Show("退市记录撤销失败！" + T2errorInfo, "退市记录撤销失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (dt != null && dt.Rows.Count > 0) {
                                        DataRow dr = dt.Rows[0];
                                        if ((!dr.Table.Columns.Contains("error_no")) || Convert.ToString(dr["error_no"]) == "0"/*返回："操作成功"*/) {
                                            if (tradeSystemPara.isOperationTip) {
                                                MessageBox.Show("退市记录撤销成功！", "退市记录撤销成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }   
                                            // A success refreshes the view even when
                                            // isOperationTip is false.
                                            btnAllFresh_Click(null, null);
                                        } else {
                                            MessageBox.Show("退市记录撤销失败！" + Convert.ToString(dr["error_info"]), "退市记录撤销失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        )
                    );
                }
            });
        }
        
        //提货申请（619501）
        private void DeliveryApply(string otcCode, decimal occurAmount, string pickingType ,
            string pickingAddress, decimal pickingDate, string phone_code,string picking_name, decimal time,string remark) {
            //交易通讯已断开，提示
            if (this.T2 == null || !this.T2.Connected) {
                // Only a null T2 returns; a disconnected one still builds the request.
                showTip("交易通讯已断开！");
                if (this.T2 == null) return;
            }
            this.sstUserInfo("正在进行提货申请，请稍后...");
            // Function 619501. GlobalData.deliveryTime chooses the last column: picking_time
            // paired with the time argument when true, remark paired with the remark argument
            // otherwise.
            IT2ESBMessage esbmsg = this.T2.GetT2Esbmsg(0, 619501);
            esbmsg.SystemNo = 2;
            try {
                if (GlobalData.deliveryTime == true) {
                    List<string> cols = null;
                    // pickingType "01" always uses picking_address. Any other type uses
                    // picking_address when GlobalData.cresOrJres is "jres" and express_address
                    // otherwise. Equals is called on pickingType and cresOrJres, so a null in
                    // either throws and ends in the catch below.
                    if (pickingType.Equals("01")) {
                        cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otc_code",
                        "occur_amount", "picking_type", "picking_address", "picking_date", "otcexch_type",
                        "otc_account", "phone_code", "picking_name","op_station","picking_time" };
                    } else {//自划转
                        if (GlobalData.cresOrJres.Equals("jres")) {
                            cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otc_code",
                            "occur_amount", "picking_type", "picking_address", "picking_date", "otcexch_type",
                            "otc_account", "phone_code", "picking_name","op_station","picking_time" };
                        }else{
                            cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otc_code",
                            "occur_amount", "picking_type", "express_address", "picking_date", "otcexch_type",
                            "otc_account", "phone_code", "picking_name","op_station","picking_time" };
                        }
                    }
                    // The values are the same for every cols choice, so pickingAddress is sent as
                    // either picking_address or express_address. Both lists have seventeen
                    // entries: position 10 is pickingAddress and position 17 is time. Here
                    // op_entrust_way comes before otc_code, unlike in the vote lists, and the
                    // values follow that order.
                    List<object> vals = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 
                    "7", otcCode, occurAmount, pickingType, pickingAddress, pickingDate, tradeBizUnity.otcexchTypeStr, GlobalData.otcAccount,
                    phone_code, picking_name, GlobalData.opStation, time};
                    // The reply reaches OnReceivedDataTableDeliveryApply; pickingDate and time go
                    // in as the decimals passed in.
                    requestMessLog("提货申请", esbmsg, OnReceivedDataTableDeliveryApply, cols, vals);
                } else {
                    List<string> cols = null;
                    if (pickingType.Equals("01")) {
                        // Same seventeen columns as the deliveryTime branch, except that remark
                        // replaces picking_time at the end.
                        cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otc_code",
                        "occur_amount", "picking_type", "picking_address", "picking_date", "otcexch_type",
                        "otc_account", "phone_code", "picking_name","op_station","remark" };
                    } else {//自划转
                        if (GlobalData.cresOrJres.Equals("jres")) {
                            cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otc_code",
                            "occur_amount", "picking_type", "picking_address", "picking_date", "otcexch_type",
                            "otc_account", "phone_code", "picking_name","op_station","remark" };
                        } else {
                            cols = new List<string>() { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "otc_code",
                            "occur_amount", "picking_type", "express_address", "picking_date", "otcexch_type",
                            "otc_account", "phone_code", "picking_name","op_station","remark" };
                        }
                    }
                    // Same seventeen values as above, except that remark replaces time in the last
                    // position, matching the remark column.
                    List<object> vals = new List<object>() { GlobalData.account, GlobalData.password, GlobalData.fundAccount, 11, GlobalData.branchNo, 
                    "7", otcCode, occurAmount, pickingType, pickingAddress, pickingDate, tradeBizUnity.otcexchTypeStr, GlobalData.otcAccount,
                    phone_code, picking_name, GlobalData.opStation, remark};
                    requestMessLog("提货申请", esbmsg, OnReceivedDataTableDeliveryApply, cols, vals);
                }
            } catch (Exception ex) {
                //提示重新连接T2
                if (this.T2 == null || !this.T2.Connected) {
                    // As in the other request methods, the hint appears only when T2 is null or
                    // disconnected.
                    this.sstUserInfo("交易通讯断开，请重新连接！");
                }
            } finally {
                // The message is released after requestMessLog returns or throws.
                this.T2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>
        /// Reply for DeliveryApply; dealT2Package runs first, then DeliveryApplyData receives the
        /// same table.
        /// </summary>
        private void OnReceivedDataTableDeliveryApply(IT2ESBMessage esbmsg, DataTable dt) {
            dealT2Package(esbmsg, dt);
            DeliveryApplyData(dt);
        }
    }
}
