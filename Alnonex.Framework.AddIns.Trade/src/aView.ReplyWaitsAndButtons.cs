/*
 * Re-enables the trading view's query and order buttons once a reply arrives or a wait runs out.
 * It also refreshes and exports the holding, order, cancel and deal grids, locks and unlocks the
 * trading panel, and applies changes from the system settings dialog. The waitIs methods block on
 * a pool thread, each on its own wait handle, and post the button change back to the UI thread
 * with BeginInvoke; the event must be set by code elsewhere in aView. Refresh handlers call
 * getSelectIndexNew on their grid before the query, swallow any exception, and show a message only
 * when T2 reports it is disconnected. Unlocking keeps its failed-attempt count and lock start time
 * in GlobalData, and on success triggers a full refresh and restores the current stock code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Quote;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {

        
        #region 超时标志设置
        /// <summary>
        /// When queryTime is positive, the fund button is enabled at once and nothing waits.
        /// Otherwise a pool thread waits up to requireTime on isHoldReturnEvent, and both the
        /// signalled and the timed-out branch enable the button, so the only difference is how long
        /// the button stays disabled.
        /// </summary>
        private void waitIsHoldReturn()
        {
            if (AddIns_Global_View.GlobalData.queryTime > 0)
            {
                ucTrade1.btnFund.Enabled = true;
                return;
            }

            // The wait runs on a pool thread so the UI thread never blocks. The view may be closed
            // in the meantime, hence the handle and disposal checks: BeginInvoke throws on a
            // control that has no window handle.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // Clears any earlier signal, so the wait below ends only on a reply set after this
                // point or on the timeout.
                isHoldReturnEvent.Reset();
                if (isHoldReturnEvent.WaitOne(AddIns_Global_View.GlobalData.requireTime))
                {
                    //收到响应

                    if (IsHandleCreated && !IsDisposed)
                    {
                        // Control properties may only be changed on the UI thread, so the change
                        // is posted there instead of being made on the pool thread.
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnFund.Enabled = true;
                        }));
                    }
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnFund.Enabled = true;
                        }));
                    }
                }
            });
        }


        /// <summary>
        /// Same pattern as waitIsHoldReturn, for the revoke button and isCancleReturnEvent: it
        /// enables at once when queryTime is positive, otherwise after the event or requireTime,
        /// whichever comes first.
        /// </summary>
        private void waitIsCancleReturn()
        {

            if (AddIns_Global_View.GlobalData.queryTime > 0)
            {
                ucTrade1.btnRevoke.Enabled = true;
                return;
            }

            ThreadPool.QueueUserWorkItem((o) =>
            {
                isCancleReturnEvent.Reset();
                if (isCancleReturnEvent.WaitOne(AddIns_Global_View.GlobalData.requireTime))
                {
                    //收到响应

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnRevoke.Enabled = true;
                        }));
                    }
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnRevoke.Enabled = true;
                        }));
                    }
                }
            });

        }

        /// <summary>
        /// Same pattern for btnNowDayOrder with isOrderReturnEvent: it enables immediately when
        /// queryTime is positive, otherwise once the event is set or requireTime passes.
        /// </summary>
        private void waitIsOrderReturn()
        {

            if (AddIns_Global_View.GlobalData.queryTime > 0)
            {
                ucTrade1.btnNowDayOrder.Enabled = true;
                return;
            }

            ThreadPool.QueueUserWorkItem((o) =>
            {
                isOrderReturnEvent.Reset();
                if (isOrderReturnEvent.WaitOne(AddIns_Global_View.GlobalData.requireTime))
                {
                    //收到响应

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnNowDayOrder.Enabled = true;
                        }));
                    }
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnNowDayOrder.Enabled = true;
                        }));
                    }
                }
            });
        }
        /// <summary>
        /// Same pattern for btnDeal with isDealReturnEvent: it enables immediately when queryTime
        /// is positive, otherwise after the event or the requireTime timeout.
        /// </summary>
        private void waitIsDealReturn()
        {
            if (AddIns_Global_View.GlobalData.queryTime > 0)
            {
                ucTrade1.btnDeal.Enabled = true;
                return;
            }

            ThreadPool.QueueUserWorkItem((o) =>
            {
                isDealReturnEvent.Reset();
                if (isDealReturnEvent.WaitOne(AddIns_Global_View.GlobalData.requireTime))
                {
                    //收到响应

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnDeal.Enabled = true;
                        }));
                    }
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.btnDeal.Enabled = true;
                        }));
                    }
                }
            });

        }
        /// <summary>
        /// Same pattern for BtnAllFresh with isAllReturnEvent: it enables immediately when
        /// queryTime is positive, otherwise after the event or the requireTime timeout.
        /// </summary>
        private void waitIsAllReturn()
        {
            if (AddIns_Global_View.GlobalData.queryTime > 0)
            {
                ucTrade1.BtnAllFresh.Enabled = true;
                return;
            }

            ThreadPool.QueueUserWorkItem((o) =>
            {
                isAllReturnEvent.Reset();
                if (isAllReturnEvent.WaitOne(AddIns_Global_View.GlobalData.requireTime))
                {
                    //收到响应

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.BtnAllFresh.Enabled = true;
                        }));
                    }
                }
                else
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.BtnAllFresh.Enabled = true;
                        }));
                    }
                }
            });
        }
        /// <summary>
        /// Unlike the query waits, this one ignores queryTime and uses a fixed 3000 ms limit. It
        /// re-enables btnInvestorBuy only when no reply arrives. If isQuickBuyReturnEvent is set in
        /// time, this method leaves the button as it is.
        /// </summary>
        private void waitIsQuickBuyReturn()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                isQuickBuyReturnEvent.Reset();
                // WaitOne(3000) returns true when the event is set within three seconds and false
                // on timeout; only the false branch acts.
                if (isQuickBuyReturnEvent.WaitOne(3000))
                {
                    //收到响应
                }
                else
                {
                    //没收到响应
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            btnInvestorBuy.Enabled = true;
                        }));
                    }
                }
            });
        }

        /// <summary>
        /// Mirror of waitIsQuickBuyReturn for btnInvestorSell and isQuickSellReturnEvent: it waits
        /// a fixed 3000 ms and re-enables the button only on timeout.
        /// </summary>
        private void waitIsQuickSellReturn()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                isQuickSellReturnEvent.Reset();
                if (isQuickSellReturnEvent.WaitOne(3000))
                {
                    //收到响应
                }
                else
                {
                    //没收到响应
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            btnInvestorSell.Enabled = true;
                        }));
                    }
                }
            });
        }

        private event EventHandler closeEntrustForm = null;

        /// <summary>
        /// Fixed 3000 ms wait on isBuyReturnEvent. BtnBuy in the buy panel is re-enabled here only
        /// when no reply comes within that time.
        /// </summary>
        private void waitIsBuyReturn()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                isBuyReturnEvent.Reset();
                if (isBuyReturnEvent.WaitOne(3000))
                {
                    //收到响应
                }
                else
                {
                    //没收到响应
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.PanelBuy.BtnBuy.Enabled = true;
                        }));
                    }
                }
            });
        }
        /// <summary>
        /// Fixed 3000 ms wait on isSellReturnEvent. BtnSell in the sell panel is re-enabled here
        /// only when no reply comes within that time.
        /// </summary>
        private void waitIsSellReturn()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                isSellReturnEvent.Reset();
                if (isSellReturnEvent.WaitOne(3000))
                {
                    //收到响应
                }
                else
                {
                    //没收到响应
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            ucTrade1.PanelSell.BtnSell.Enabled = true;
                        }));
                    }
                }
            });
        }
        #endregion

        #region 交易功能

        #region 成交
        /// <summary>
        /// Refreshes the deal grid: getSelectIndexNew runs on the grid before DealQuery reloads it.
        /// Every exception is caught. The user sees a message only when T2 reports it is not
        /// connected; any other failure shows nothing.
        /// </summary>
        private void btnCJFresh_Click(object sender, EventArgs e)
        {
            try
            {
                getSelectIndexNew(ucTrade1.UcTransaction1.DgvNowDayDealView);
                DealQuery();
            }
            catch (Exception)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }

        }

        #endregion

        #region   成交单
        /// <summary>
        /// 设置快速买入radioButton
        /// </summary>
        /// <param name="button"></param>
        private void setBuyInvestorRadioButton(hsRadioButton button)
        {
            // The four quick-buy options act as one group: all are cleared first, then only the
            // given button is checked. Passing null leaves all four unchecked.
            hsRadioButton9.Checked = false;
            hsRadioButton10.Checked = false;
            hsRadioButton11.Checked = false;
            hsRadioButton12.Checked = false;
            if (button != null)
            {
                button.Checked = true;
            }
        }

        /// <summary>
        /// 设置快速卖出radioButton
        /// </summary>
        /// <param name="button"></param>
        private void setSellInvestorRadioButton(hsRadioButton button)
        {
            // The same one-of-four rule for the quick-sell options; a null argument leaves every
            // option unchecked.
            hsRadioButton13.Checked = false;
            hsRadioButton14.Checked = false;
            hsRadioButton15.Checked = false;
            hsRadioButton16.Checked = false;
            if (button != null)
            {

                button.Checked = true;
            }
        }


        /// <summary>
        /// 获取场外代码交易方式
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        private string getOtcexchType(string stockCode)
        {
            try
            {
                // The exchange-type table is cached in tradeBizUnity.otcexchTypeDT and shared with
                // getOtcName. A null table is swapped for an empty one so the Rows.Count test
                // below cannot throw.
                if (AddIns_Global_View.tradeBizUnity.otcexchTypeDT == null)
                {
                    AddIns_Global_View.tradeBizUnity.otcexchTypeDT = new DataTable();
                }
                if (AddIns_Global_View.tradeBizUnity.otcexchTypeDT.Rows.Count <= 0)
                {
                    // The cache is filled from T2 with branch_no as the only parameter. Because it
                    // is refilled only while it has no rows, a branch that returns no rows
                    // triggers a new T2 query on every call.
                    AddIns_Global_View.tradeBizUnity.otcexchTypeDT = T2.GetDataTable(new List<string>() { "branch_no" }, new List<object>() { AddIns_Global_View.GlobalData.branchNo }, 619000, 5000, null);
                }
                if (AddIns_Global_View.tradeBizUnity.otcexchTypeDT.Rows.Count <= 0)
                {
                    return "";
                }
                // Only with rows present is the lookup for stockCode handed to
                // tradeBizUnity.getOtcexchType; an empty table returns "" above.
                return AddIns_Global_View.tradeBizUnity.getOtcexchType(stockCode);
            }
            catch (Exception)
            {
                // Any failure, including a failed T2 query, returns "", so callers always get a
                // string. The disconnect message appears only when T2 is not connected.
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return "";
            }
        }

        /// <summary>
        /// Follows getOtcexchType step by step and shares the same cached table, so whichever of
        /// the two runs first fills it for both; only the final lookup differs.
        /// </summary>
        private string getOtcName(string stockCode)
        {
            try
            {
                if (AddIns_Global_View.tradeBizUnity.otcexchTypeDT == null)
                {
                    AddIns_Global_View.tradeBizUnity.otcexchTypeDT = new DataTable();
                }
                if (AddIns_Global_View.tradeBizUnity.otcexchTypeDT.Rows.Count <= 0)
                {
                    AddIns_Global_View.tradeBizUnity.otcexchTypeDT = T2.GetDataTable(new List<string>() { "branch_no" }, new List<object>() { AddIns_Global_View.GlobalData.branchNo }, 619000, 5000, null);
                }
                if (AddIns_Global_View.tradeBizUnity.otcexchTypeDT.Rows.Count <= 0)
                {
                    return "";
                }
                return AddIns_Global_View.tradeBizUnity.getOtcName(stockCode);
            }
            catch (Exception)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
                return "";
            }
        }
        #endregion

        #region 撤单
        private void btnCD_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Refreshes the cancel grid. getSelectIndexNew runs on DgvRevokeDealView before
        /// RevokeCancleQuery, and errors are handled the same way as in the other refresh handlers.
        /// </summary>
        private void btnCDfresh_Click(object sender, EventArgs e)
        {
            try
            {
                getSelectIndexNew(ucTrade1.UcRevoke1.DgvRevokeDealView);
                RevokeCancleQuery();
            }
            catch (Exception)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }

        }

        #endregion

        #region 报表导出功能
        private void btnCDOut_Click(object sender, EventArgs e)
        {
            ExportForm exportForm = new ExportForm("撤单记录", ucTrade1.UcRevoke1.DgvRevokeDealView);
            exportForm.StartPosition = FormStartPosition.Manual;
            // The dialog is placed at half of this view's leftover width and height. For example,
            // Width 1200 with a 400-wide dialog gives x = 400. The inner division is already int,
            // so Convert.ToInt32 changes nothing.
            exportForm.Location = new Point(Convert.ToInt32((Width - exportForm.Size.Width) / 2),
                    Convert.ToInt32((Height - exportForm.Size.Height) / 2));
            exportForm.ShowDialog();
        }
        #endregion

        #region 持仓+资金信息

        /// <summary>
        /// Refreshes funds and holdings together: AssetQuery runs before HoldQuery, and only the
        /// holding grid goes through getSelectIndexNew. If AssetQuery throws, HoldQuery is skipped.
        /// </summary>
        private void btnCCFresh_Click(object sender, EventArgs e)
        {
            try
            {
                getSelectIndexNew(ucTrade1.UcHold1.DgvHoldAmountView2);
                AssetQuery();//资金+持仓
                HoldQuery();
            }
            catch (Exception)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }

        }
        private void btnCCOut_Click(object sender, EventArgs e)
        {
            ExportForm exportForm = null;
            // focusAtAssertOrHold decides which grid the shared export button saves: 2 means the
            // assets grid, and any other value means the holdings grid.
            if (AddIns_Global_View.GlobalData.focusAtAssertOrHold == 2)
            {
                exportForm = new ExportForm("资金记录", ucTrade1.UcHold1.DgvAssetsInfoView);
            }
            else
            {
                exportForm = new ExportForm("持仓记录", ucTrade1.UcHold1.DgvHoldAmountView2);
            }
            exportForm.StartPosition = FormStartPosition.Manual;
            exportForm.Location = new Point(Convert.ToInt32((Width - exportForm.Size.Width) / 2),
                    Convert.ToInt32((Height - exportForm.Size.Height) / 2));
            exportForm.ShowDialog();
        }
        #endregion


        #region 订单
        /// <summary>
        /// Refreshes the day-order grid through RevokeQuery after getSelectIndexNew on
        /// DgvRevokeDealViewOrder, with the same disconnect-only error message.
        /// </summary>
        private void btnDDFresh_Click(object sender, EventArgs e)
        {
            try
            {
                getSelectIndexNew(ucTrade1.UcOrder1.DgvRevokeDealViewOrder);
                RevokeQuery();
            }
            catch (Exception)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }
        private void btnDDOut_Click(object sender, EventArgs e)
        {
            ExportForm exportForm = new ExportForm("当日订单记录", ucTrade1.UcOrder1.DgvRevokeDealViewOrder);
            exportForm.StartPosition = FormStartPosition.Manual;
            exportForm.Location = new Point(Convert.ToInt32((Width - exportForm.Size.Width) / 2),
                    Convert.ToInt32((Height - exportForm.Size.Height) / 2));
            exportForm.ShowDialog();
        }
        #endregion



        #region 成交
        private void btnCJOut_Click(object sender, EventArgs e)
        {
            // Exports the day-deal grid through the same modal, centred ExportForm used for the
            // other grids.
            ExportForm exportForm = new ExportForm("当日成交记录", ucTrade1.UcTransaction1.DgvNowDayDealView);
            exportForm.StartPosition = FormStartPosition.Manual;
            exportForm.Location = new Point(Convert.ToInt32((Width - exportForm.Size.Width) / 2),
                    Convert.ToInt32((Height - exportForm.Size.Height) / 2));
            exportForm.ShowDialog();
        }
        #endregion



        #region 锁定解锁面板
        /// <summary>
        /// 锁定登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLock_Click(object sender, EventArgs e)
        {
            // Locking hides the trading panel hsPanel5, shows the unlock panel hsPanel12 and sets
            // isLock. The account list is rebound from the login accounts on every lock.
            hsPanel5.Visible = false;
            hsPanel12.Visible = true;
            isLock = true;
            DataTable loginAccountDT = AddIns_Global_View.tradeBizUnity.getLoginAccountDT();
            tbAccount.DataSource = loginAccountDT;
            if (loginAccountDT != null && loginAccountDT.Rows.Count > 0)
            {
                // Both branches focus the password box, so an empty or null account table changes
                // nothing here.
                tbPassword.Focus();
            }
            else
            {
                tbPassword.Focus();
            }
        }
        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e)
        {

            // An empty password is rejected before the attempt counter is touched, so it never
            // counts as a failure.
            if (tbPassword.Text == "")
            {
                hsLabel40.Text = "密码不能为空，请输入密码！";
                tbPassword.Focus();
            }
            else
            {
                // From the fifth failure on, every click enters this block. The start time is
                // taken only on the click where the count is exactly 5, which is the first click
                // after the fifth failure. The count then rises past 5, so later clicks keep that
                // start time.
                if (AddIns_Global_View.GlobalData.loginClickCount >= 5)
                {
                    if (AddIns_Global_View.GlobalData.loginClickCount == 5)
                    {
                        AddIns_Global_View.GlobalData.loginBtnLockStartTime = DateTime.Now;
                    }
                    AddIns_Global_View.GlobalData.loginClickCount++;
                    // The whole minutes of the elapsed span are used. With unLockTime 10 and 3
                    // minutes elapsed, the message says 7 minutes.
                    TimeSpan ts = DateTime.Now - AddIns_Global_View.GlobalData.loginBtnLockStartTime;
                    // Still inside the lock window, the click is refused without checking the
                    // password. Truncation applies: unLockTime 10 and 4.5 minutes elapsed give
                    // (int) 4, so the label says 6 minutes.
                    if ((int)ts.TotalMinutes < AddIns_Global_View.tradeSystemPara.unLockTime)
                    {
                        int minute = (AddIns_Global_View.tradeSystemPara.unLockTime - (int)ts.TotalMinutes);
                        hsLabel40.Text = "密码错误次数超过5次，系统已被锁定，请" + minute + "分钟后再登录！";
                        return;
                    }
                    else//解锁时间过去了
                    {
                        // Once the window has passed, the count restarts at 0 and this same click
                        // goes on to a normal password check.
                        AddIns_Global_View.GlobalData.loginClickCount = 0;
                    }
                }
                bool isLockSuc = false;
                // With isTongYiDengLu set, the password is checked through
                // HttpCommunicationClass.isUnLockSuccess. Otherwise it must equal the password
                // held in GlobalData exactly, in an ordinal, case-sensitive comparison.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                {
                    isLockSuc = AddIns_Global_View.HttpCommunicationClass.isUnLockSuccess(tbPassword.Text);
                    if (isLockSuc)
                    {
                        hsLabel40.Text = "请输入交易密码解锁";
                    }
                }
                else
                {
                    if (tbPassword.Text.Equals(AddIns_Global_View.GlobalData.password))
                    {
                        isLockSuc = true;
                    }
                    if (isLockSuc)
                    {
                        hsLabel40.Text = "请选择账号，输入交易密码解锁";
                    }
                }
                if (isLockSuc)
                {
                    // On success the counter is cleared, the box emptied and the trading panel
                    // shown again. Everything is then reloaded through btnAllFresh_Click with null
                    // arguments.
                    AddIns_Global_View.GlobalData.loginClickCount = 0;//当解锁成功时  点击次数清0
                    hsLabel40.Text = "请选择账号，输入交易密码解锁";
                    tbPassword.Clear();
                    hsPanel5.Visible = true;
                    isLock = false;
                    hsPanel12.Visible = false;
                    btnAllFresh_Click(null, null);
                    // A quick trade requested while the panel was locked is replayed now. The flag
                    // is cleared before showQuickTradeForm, so the saved request is shown once.
                    if (isHaveQuickTrade)
                    {
                        isHaveQuickTrade = false;
                        showQuickTradeForm(quickTradeSaveStr);
                    }

                    // The code to restore is chosen in order: the stock box when buy or sell is
                    // locked to a stock; otherwise the quote panel selection when
                    // TimeKLineQuoteVisible is 0; otherwise ucQuoteEx1.StockNo. It is then written
                    // to the text box and passed to tradeSuc.
                    string code = "";
                    if (AddIns_Global_View.GlobalData.isLockStockBuy || AddIns_Global_View.GlobalData.isLockStockSell)
                    {
                        code = getStockText();
                    }
                    else
                    {
                        if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 0)
                        {
                            code = quotePanel1.getSelectCode();
                        }
                        else
                        {
                            code = ucQuoteEx1.StockNo;
                        }
                    }
                    setTextCode(code);
                    tradeSuc(code);
                }
                else
                {
                    // A failure adds one to the count and reports how many of five remain. After
                    // the third failure the count is 3 and the label says 2 left. After the fifth
                    // it says 0, and the next click starts the lock window.
                    AddIns_Global_View.GlobalData.loginClickCount++;
                    int freeCount = 5 - AddIns_Global_View.GlobalData.loginClickCount;
                    string freeMSg = freeCount.ToString();
                    hsLabel40.Text = "密码错误，请重新输入密码！剩余" + freeMSg + "次！";
                    tbPassword.Clear();
                    tbPassword.Focus();
                }
            }
        }
        #endregion

        #region 系统设置面板

        /// <summary>
        ///  刷新跑马灯时间
        /// </summary>
        private void initPaoMaDengPinLv()
        {
            // The timer is stopped, given the paoMaDengTime interval and started again, so the
            // next tick is counted from now rather than from the old schedule.
            freshTimer.Stop();
            freshTimer.Interval = AddIns_Global_View.tradeSystemPara.paoMaDengTime;//时间
            freshTimer.Start();
        }
        private void btnSystem_Click(object sender, EventArgs e)
        {

            SystemForm systemForm = new SystemForm();
            systemForm.StartPosition = FormStartPosition.Manual;
            systemForm.Location = new Point(Convert.ToInt32((Width - systemForm.Size.Width)) / 2, Convert.ToInt32((Height - systemForm.Size.Height)) / 2);
            // Nothing is applied unless the dialog closes with OK. Each isClick flag is then
            // handled on its own, so any mix of the four setting groups can apply in one pass.
            if (systemForm.ShowDialog() == DialogResult.OK)
            {
                if (systemForm.isClickButtonPanel)
                {
                    freshButton();
                }
                if (systemForm.isClickSystemPanel)
                {
                    initPaoMaDengPinLv();
                }
                // Only the detail panel of the view selected by curItemID is shown or hidden per
                // isShowTradeDetail; views not currently selected are not touched here.
                if (systemForm.isClickTradePanel)
                {

                    //交易面板
                    if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        ucTrade1.BuyView.PnlSplitTransaction.Visible = AddIns_Global_View.tradeSystemPara.isShowTradeDetail;

                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftSell)
                    {

                        ucTrade1.UcSellView1.PnlSplitTransaction.Visible = AddIns_Global_View.tradeSystemPara.isShowTradeDetail;
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                    {
                        ucTrade1.UcPreBuy1.PanelFenBiYuMaiBuy.Visible = AddIns_Global_View.tradeSystemPara.isShowTradeDetail;
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                    {
                        ucTrade1.UcPreSell1.PanelFenBiYuMaiSell.Visible = AddIns_Global_View.tradeSystemPara.isShowTradeDetail;
                    }
                    else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                    {
                        ucTrade1.UcPurchase1.PanelFenBiBuy.Visible = AddIns_Global_View.tradeSystemPara.isShowTradeDetail;
                    }

                }
                if (systemForm.isClickTradeKuaiJie)
                {
                    // Each of the six blocks reads one shortcut entry from Pdic and formats it
                    // with getInitKeyBoardStr. It writes the result into the left-bar caption as
                    // name[key] and appends it to the top button text. The column names map as: 7
                    // hold, 8 order, 9 deal, 2 buy, 3 sell, 4 cancel.
                    string shortStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName7]);
                    btnLeftHold.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["ZJCCItem"] + "[" + shortStr + "]";
                    // Only the button text gains the shortcut. tradeBtnTopText itself is left as
                    // it was, so freshButton still matches on the plain label.
                    ucTrade1.btnFund.Text = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopHold"] + shortStr;

                    shortStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName8]);
                    btnLeftOrder.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["DRDDItem"] + "[" + shortStr + "]";
                    ucTrade1.btnNowDayOrder.Text = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopOrder"] + shortStr;

                    shortStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName9]);
                    btnLeftDeal.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["DRCJItem"] + "[" + shortStr + "]";
                    ucTrade1.btnDeal.Text = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopDeal"] + shortStr;

                    shortStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName2]);
                    btnLeftBuy.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["PTMRItem"] + "[" + shortStr + "]";
                    ucTrade1.btnBuy.Text = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopBuy"] + shortStr;

                    shortStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName3]);
                    btnLeftSell.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["PTMCItem"] + "[" + shortStr + "]";
                    ucTrade1.btnSell.Text = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopSell"] + shortStr;

                    shortStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName4]);
                    btnLeftCancle.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CXWTItem"] + "[" + shortStr + "]";
                    ucTrade1.btnRevoke.Text = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopCancle"] + shortStr;
                }

            }
        }


        /// <summary>
        /// 根据设置重新显示按钮
        /// </summary>
        private void freshButton()
        {
            // A null list leaves every button as it is. Otherwise all buttons are hidden first,
            // and only those whose top-bar label appears in buttonSelectList are shown again.
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList == null) return;
            // setBtnFalse(false) also hides btnTopIn and btnTopOut, and nothing below shows them
            // again, so those two stay hidden after this call.
            setBtnFalse(false);
            // Matching is by exact display text taken from tradeBtnTopText, so the saved list must
            // hold the same strings as that dictionary.
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Contains(AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopBuy"]))
            {
                ucTrade1.btnBuy.Visible = true;
            }
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Contains(AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopSell"]))
            {
                ucTrade1.btnSell.Visible = true;
            }
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Contains(AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopCancle"]))
            {
                ucTrade1.btnRevoke.Visible = true;
            }
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Contains(AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopHold"]))
            {
                ucTrade1.btnFund.Visible = true;
            }
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Contains(AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopOrder"]))
            {
                ucTrade1.btnNowDayOrder.Visible = true;
            }
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Contains(AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopDeal"]))
            {
                ucTrade1.btnDeal.Visible = true;
            }


        }

        /// <summary>
        /// Sets Visible to flag on all eight top-bar buttons, including btnTopIn and btnTopOut,
        /// which freshButton has no entry for.
        /// </summary>
        private void setBtnFalse(bool flag)
        {
            ucTrade1.btnBuy.Visible = flag;
            ucTrade1.btnSell.Visible = flag;
            ucTrade1.btnRevoke.Visible = flag;
            ucTrade1.btnFund.Visible = flag;
            ucTrade1.btnNowDayOrder.Visible = flag;
            ucTrade1.btnDeal.Visible = flag;

            ucTrade1.btnTopIn.Visible = flag;
            ucTrade1.btnTopOut.Visible = flag;
        }

        #endregion


        #region 导航栏按钮
        /// <summary>
        /// Each left-bar handler forwards to the matching top-bar handler with the same sender and
        /// arguments, so both entry points share one behaviour.
        /// </summary>
        private void btnLeftBuy_Click(object sender, EventArgs e)
        {
            btnBuy_Click(sender, e);
        }

        private void btnLeftSell_Click(object sender, EventArgs e)
        {
            btnSell_Click(sender, e);
        }

        private void btnLeftCancle_Click(object sender, EventArgs e)
        {
            btnRevoke_Click(sender, e);
        }

        private void btnLeftHold_Click(object sender, EventArgs e)
        {
            btnFund_Click(sender, e);
        }

        private void btnLeftOrder_Click(object sender, EventArgs e)
        {
            btnNowDayOrder_Click(sender, e);
        }

        private void btnLeftDeal_Click(object sender, EventArgs e)
        {
            btnDeal_Click(sender, e);
        }

        private void hsPanel6_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel solid border in RGB 201,201,201 on all four sides of the panel's
            // client area.
            ControlPaint.DrawBorder(e.Graphics, hsPanel6.ClientRectangle,
                Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid, // left
                Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid, // top
                Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid, // right
                Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid);// bottom

        }

        /// <summary>
        /// The handlers with a _1 suffix only forward to their counterparts without the suffix,
        /// passing sender and arguments through.
        /// </summary>
        private void btnBuy_Click_1(object sender, EventArgs e)
        {
            btnBuy_Click(sender, e);
        }

        private void btnSell_Click_1(object sender, EventArgs e)
        {
            btnSell_Click(sender, e);
        }

        private void btnRevoke_Click_1(object sender, EventArgs e)
        {
            btnRevoke_Click(sender, e);
        }

        private void btnDeal_Click_1(object sender, EventArgs e)
        {
            btnDeal_Click(sender, e);
        }

        private void btnNowDayOrder_Click_1(object sender, EventArgs e)
        {
            btnNowDayOrder_Click(sender, e);
        }

        private void btnFund_Click_1(object sender, EventArgs e)
        {
            btnFund_Click(sender, e);
        }

        private void btnAllFresh_Click_1(object sender, EventArgs e)
        {
            btnAllFresh_Click(sender, e);
        }

        private void btnLock_Click_1(object sender, EventArgs e)
        {
            btnLock_Click(sender, e);
        }

        private void btnSystem_Click_1(object sender, EventArgs e)
        {
            btnSystem_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// These forward twice. For example, btnLeftBuy_Click_1 calls btnLeftBuy_Click, which in
        /// turn calls btnBuy_Click.
        /// </summary>
        private void btnLeftBuy_Click_1(object sender, EventArgs e)
        {
            btnLeftBuy_Click(sender, e);
        }

        private void btnLeftSell_Click_1(object sender, EventArgs e)
        {
            btnLeftSell_Click(sender, e);
        }

        private void btnLeftCancle_Click_1(object sender, EventArgs e)
        {
            btnLeftCancle_Click(sender, e);
        }

        private void btnLeftHold_Click_1(object sender, EventArgs e)
        {
            btnLeftHold_Click(sender, e);
        }

        private void btnLeftOrder_Click_1(object sender, EventArgs e)
        {
            btnLeftOrder_Click(sender, e);
        }

        private void btnLeftDeal_Click_1(object sender, EventArgs e)
        {
            btnLeftDeal_Click(sender, e);
        }

        /// <summary>
        /// Runs sellAccountQuery for the given code with the same error handling as the refresh
        /// buttons. Exceptions are swallowed and reported only when T2 is disconnected.
        /// </summary>
        private void getCCAmount(string code)
        {
            try
            {
                sellAccountQuery(code);
            }
            catch (Exception)
            {
                if (!T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }
        #endregion
    }
}
