/*
 * Routes keyboard shortcuts, a one-second housekeeping timer and incoming quote callbacks into the
 * trade part of aView. view_KeyDown matches each key against configurable entries in
 * tradeBizUnity.Pdic and then against fixed function keys, and either moves focus or calls the
 * matching button or chart handler. startTimer adds a lockTimer tick that locks the screen after
 * idle time, measured through GetLastInputTime, and counts ticks for grid refreshes and online
 * reports. The quote handlers fill stock name, default price and five-level depth only into the
 * input panel of the current view (GlobalData.curItemID), and only when the quote's StockID still
 * matches the code typed there. GlobalData.eventTrade, set by the PageUp/PageDown path, stops
 * quote_SendSuccess from moving focus away from the trade inputs.
 */
using AddIns_Global_View;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    #region  界面
    public partial class aView  :  AddInPartBase
    {
        #region UI实现

        #region 操作界面焦点设置快捷键操作

        /// <summary>
        /// Tests the key against each hotkey in a fixed order and handles only the first match,
        /// since every branch returns. The configurable keys from tradeBizUnity.Pdic come first, so
        /// a configured key equal to F10, F11, F12, F1, Escape or F5 runs its configured action and
        /// never reaches the fixed branch.
        /// </summary>
        private void view_KeyDown(object sender, KeyEventArgs e)
        {

            // Buy hotkey. What it does depends on GlobalData.curItemID: it moves focus inside the
            // current buy view, or it switches to the buy view.
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName2])
            {
                // Like the other trade hotkeys, this one does nothing while the trade area
                // (Panel2) is collapsed or while no account is logged in (empty
                // GlobalData.account).
                if (hsSplitContainer2.Panel2Collapsed) return;
                if (GlobalData.account == "")
                {
                    return;
                }
                // In the combined buy-and-sell view the key only moves focus to the buy side. If a
                // stock is locked the price box gets focus, since the code is fixed; otherwise the
                // code box does.
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {

                    // If buyOrSellFocus is already "buy", focus is left where it is.
                    if (!buyOrSellFocus.Equals("buy"))
                    {
                        if (GlobalData.isLockStockBuy)
                        {
                            ucTrade1.PanelBuy.NupBuyPrice.Focus();
                        }
                        else
                        {

                            ucTrade1.PanelBuy.TextBoxStockCodeBuy.Focus();
                        }
                    }

                }
                else
                {
                    // The buy view focuses the price box directly. Any other view calls
                    // btnBuy_Click with null arguments to switch to the buy view.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        ucTrade1.PanelBuy.NupBuyPrice.Focus();
                    }
                    else
                    {
                        btnBuy_Click(null, null);
                    }

                }
                return;
            }
            // Sell hotkey, the mirror of the buy branch. It uses isLockStockSell and the sell-side
            // controls, and btnSell_Click for views other than sell and buy-and-sell.
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName3])
            {
                if (hsSplitContainer2.Panel2Collapsed) return;
                if (GlobalData.account == "")
                {
                    return;
                }
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                    // If buyOrSellFocus is already "sell", focus stays where it is. Otherwise a
                    // locked stock sends focus to the sell price box and an unlocked one to the
                    // sell code box.
                    if (!buyOrSellFocus.Equals("sell"))
                    {

                        if (GlobalData.isLockStockSell)
                        {
                            ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Focus();

                        }
                        else
                        {
                            ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Focus();
                        }

                    }

                }
                else
                {

                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                    {
                        ucTrade1.UcSellView1.PanelSell.NudSellPrice.Focus();
                    }
                    else
                    {
                        btnSell_Click(null, null);
                    }
                }
                return;
            }
            // This hotkey and the three after it (columnName4, 8 and 9) share the same
            // collapsed-panel and empty-account guards, then call their button handler with null
            // sender and args.
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName7])
            {
                if (hsSplitContainer2.Panel2Collapsed) return;
                if (GlobalData.account == "")
                {
                    return;
                }
                btnFund_Click(null, null);
                return;
            }
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName4])
            {
                if (hsSplitContainer2.Panel2Collapsed) return;
                if (GlobalData.account == "")
                {
                    return;
                }
                btnRevoke_Click(null, null);
                return;
            }
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName8])
            {
                if (hsSplitContainer2.Panel2Collapsed) return;
                if (GlobalData.account == "")
                {
                    return;
                }
                btnNowDayOrder_Click(null, null);
                return;
            }
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName9])
            {
                if (hsSplitContainer2.Panel2Collapsed) return;
                if (GlobalData.account == "")
                {
                    return;
                }
                btnDeal_Click(null, null);
                return;
            }
            // The fixed function keys below need no logged-in account and work even while the
            // trade area is collapsed.
            if (e.KeyCode == Keys.F10)
            {  //F10辅助信息阅读界面
                hsPictureBoxInfo_Click(null, null);
                return;
            }
            
            if (e.KeyCode == Keys.F11)
            { //进入快捷买入
                hsPictureBoxBUY_Click(null,null);
                return;
            }
            if (e.KeyCode == Keys.F12)
            { //进入快捷卖出
                hsPictureBoxSELL_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.F1)
            { //进入分笔买卖
                hsPictureBoxFenBi_Click(null,null);
                return;
            }
            // Escape leaves the time-line or K-line quote view. GlobalData.TimeKLineQuoteVisible
            // is 0 when neither is shown, 1 for the time line and 2 for the K-line.
            if (e.KeyCode == Keys.Escape)
            {
            

                // With no chart showing, Escape does nothing: no image revert and no buttonFlag
                // change.
                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    return;
                }
                dealRevertImage();
                ucMenu1.buttonFlag = 2;
                // The state is set to 0 before the matching Esc method on ucQuoteEx1 runs, so that
                // method already sees no chart as visible. A value other than 0, 1 or 2 still
                // reverts the image and sets buttonFlag, but the state stays unchanged.
                if (GlobalData.TimeKLineQuoteVisible == 1)
                {
                    GlobalData.TimeKLineQuoteVisible = 0; 
                    ucQuoteEx1.EscKeyEnterTime();
                }
                else if (GlobalData.TimeKLineQuoteVisible == 2)
                {
                    GlobalData.TimeKLineQuoteVisible = 0; 
                    ucQuoteEx1.EscKeyEnterKLine();
                }
                    return;
            }
            // F5 is forwarded to the KeyDown handler of whichever quote view TimeKLineQuoteVisible
            // selects: the quote panel for 0, the time-line chart for 1, the K-line chart for 2.
            // It is forwarded only when that control is not focused, and the original sender and
            // args are passed along.
            if (e.KeyCode == Keys.F5)
            {
                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    if (!quotePanel1.Focused)
                    {
                        quotePanel1_KeyDown(sender, e);
                    }
                }else if (GlobalData.TimeKLineQuoteVisible == 1)
                {
                    if (!ucQuoteEx1.timeLineChart.Focused)
                    {
                        ucQuoteEx1.timeLineChart_KeyDown(sender, e);
                    }
                }
                else if (GlobalData.TimeKLineQuoteVisible == 2)
                {
                    if (!ucQuoteEx1.kLineChart.Focused)
                    {
                        ucQuoteEx1.kLineChart_KeyDown(sender, e);
                    }

                    
                }
                return;
            }
            // Refresh hotkey. It uses the same two guards as the other trade hotkeys, combined
            // into one condition, and calls btnAllFresh_Click with a null sender.
            if (e.KeyCode == tradeBizUnity.Pdic[tradeBizUnity.columnName6])  //快捷键GRID
            {   
                if (hsSplitContainer2.Panel2Collapsed|| GlobalData.account == "")
                {
                    return;
                }
                btnAllFresh_Click(null, null);
                return;
            }
            // PageUp and PageDown page the visible chart while the focus stays in the trade
            // inputs. They need a logged-in account, and nothing happens if the chart already has
            // focus or no chart is showing.
            if (e.KeyCode == Keys.PageDown||e.KeyCode == Keys.PageUp)
            {
                if (GlobalData.account == "")
                {
                    return;
                }

                if (GlobalData.TimeKLineQuoteVisible == 1 && !ucQuoteEx1.timeLineChart.Focused)
                {
                    // Setting eventTrade first tells quote_SendSuccess, which runs for the quote
                    // this paging may bring in, not to pull focus to the price box. This handler
                    // never clears the flag.
                    GlobalData.eventTrade = true;
                    ucQuoteEx1.timeLineChart_KeyDown(null, e);
                    // After the chart handles the key, focus goes back to the input that matches
                    // the current view.
                    setFoucsControl();
                }
                else if (GlobalData.TimeKLineQuoteVisible == 2 && !ucQuoteEx1.kLineChart.Focused)
                {
                    GlobalData.eventTrade = true;
                    ucQuoteEx1.kLineChart_KeyDown(null, e);
                    setFoucsControl();
                }
                return;
            }
        }



        /// <summary>
        /// 设置焦点
        /// </summary>
        private void setFoucsControl()
        {
            // Puts focus on the first input of the current trade view. The checks are separate
            // ifs, but curItemID can match only one of them. Views not listed here keep their
            // focus.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Focus();
            }
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                ucTrade1.PanelSell.Txt2.Focus();
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // In the buy-and-sell view, any buyOrSellFocus value other than "sell" sends focus
                // to the buy code box.
                if (buyOrSellFocus.Equals("sell"))
                {
                    ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Focus();
                }
                else
                {

                    ucTrade1.PanelBuy.TextBoxStockCodeBuy.Focus();
                }
            }

            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
            {
                ucTrade1.PanelBuy.CmbPurchaseCode.Focus();
            }

        }


        /// <summary>
        /// 获取上一次操作鼠标和键盘时间
        /// </summary>
        /// <returns>上一次操作鼠标和键盘时间</returns>
        private long GetLastInputTime() {
            // Returns how many milliseconds have passed since the last keyboard or mouse input. It
            // compares Environment.TickCount, as unsigned, with the tick stamp the Win32
            // GetLastInputInfo call fills in.
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            // GetLastInputInfo needs cbSize set to the structure's size before the call.
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            // If the call fails the result is 0, so the lock check in startTimer treats it as
            // fresh input and never locks on that tick. Worked example: TickCount 500000 and
            // dwTime 440000 give 60000 ms, which the lock check divides by 1000 to get 60 seconds.
            if (!GetLastInputInfo(ref vLastInputInfo)) return 0;
            else return unchecked((uint)Environment.TickCount - vLastInputInfo.dwTime);
        }

        /// <summary>
        /// 行情轮询定时器
        /// </summary>
        private void startQuoteTimer()
        {
            // The interval is 1000 * 60 = 60000 ms, so ucMenu1.theout runs about once a minute and
            // keeps repeating because AutoReset is true. System.Timers.Timer raises Elapsed on a
            // thread-pool thread, not the UI thread.
            System.Timers.Timer timer = new System.Timers.Timer(1000 * 60);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(ucMenu1.theout);
            timer.AutoReset = true;//一次还是多次  
            timer.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件  
        }
        /// <summary>
        /// 定时时间
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {

        }
        /// <summary>
        /// 启动定时器
        /// </summary>
        private void startTimer()
        {
    
          
            //显示账号和手机马
            if (IsHandleCreated && !IsDisposed) {
                // The account or phone display is posted to the UI thread. The handle and disposed
                // state are checked again inside the delegate because the form can close between
                // posting and running.
                BeginInvoke(new Action(() => {
                    if (IsHandleCreated && !IsDisposed)
                    {
                     
                        accountInfoOrPhoneNo();
                    }
                }));
            }

            // lockTimer ticks every 1000 ms. Each call to startTimer adds one more Tick handler.
            lockTimer.Enabled = true;
            lockTimer.Interval = 1000;
            lockTimer.Tick += (sender, e) =>
            {
                // Nothing on a tick (no lock, refresh or online counting) happens while no account
                // is logged in.
                if (GlobalData.account == "") return;
                // tradeSystemPara.lockTime is in seconds, since it is compared with idle
                // milliseconds divided by 1000 (integer division). A lockTime of 0 turns locking
                // off. Example: lockTime 300 locks once 300000 ms or more have passed without
                // input.
                if (tradeSystemPara.lockTime != 0 && ((GetLastInputTime() / 1000) >= tradeSystemPara.lockTime))
                {
                    
                    if (GlobalData.isOpenTrade)
                    {
                        // With trading open, locking goes through btnLock_Click. Otherwise the
                        // panels are swapped and isLock is set here directly.
                        btnLock_Click(null, null);
                    }
                    else
                    {
                        hsPanel5.Visible = false;
                        hsPanel12.Visible = true;
                        isLock = true;
                        if (hsSplitContainer2.Height != 0)
                        {
                            // Moves the splitter so the lower panel keeps about one twenty-first
                            // of the height. Example: Height 420 gives 420 / 21.0 = 20, so
                            // SplitterDistance becomes 400. A zero height is skipped.
                            hsSplitContainer2.SplitterDistance = hsSplitContainer2.Height-(int)(hsSplitContainer2.Height / 21.0);
                        }
                    }
                  
                }

                    // The lock branch does not return, so refresh counting goes on while locked.
                    // freshTime 0 turns auto refresh off. Starting from 0 with freshTime 5, the
                    // count climbs 1 to 5 and the sixth tick refreshes and resets, about one
                    // refresh every six seconds.
                    if (freshDGVCount >= tradeSystemPara.freshTime && tradeSystemPara.freshTime != 0)
                    {
                        freshDGVCount = 0;
                        // This timer passes the string "none" as sender, while the keyboard path
                        // passes null, so btnAllFresh_Click receives a different sender from each
                        // caller.
                        btnAllFresh_Click("none", null);
                    }
                    else
                    {
                        freshDGVCount++;
                    }
                    //在线的端口号下发 成功才清零
                    if (GlobalData.isDangDianLogin)
                    {
                        // While GlobalData.isDangDianLogin is set, the account list is sent about
                        // every 61 ticks: the counter climbs 0 to 60, and the tick that finds 60
                        // sends.
                        if (loginOnLine >= 60)
                        {
                            string allAccount = getAllAccount();
                            sendOnLine(allAccount); //不需要弹出错误信息 不用判断有没有连接，函数里自动判断
                            // The counter resets as soon as sendOnLine returns, whatever the send
                            // did.
                            loginOnLine = 0;
                        }
                        else
                        {
                            loginOnLine++;
                        }
                    }
            };


        }


        /// <summary>
        /// 获取所有账户的账号
        /// </summary>
        /// <returns></returns>
        private string getAllAccount()
        {
            // The account list comes from the DataTable bound to CmbManyLoginAccount. The direct
            // cast throws if DataSource holds a non-null object of another type.
            DataTable tempTable = (DataTable)ucTrade1.CmbManyLoginAccount.DataSource;
            // A null table, a table with no rows or a table without an "account" column each give
            // an empty string, so the trailing-comma trim below always has at least one entry to
            // work on.
            if (tempTable == null) return "";
            if (!(tempTable.Rows.Count > 0)) return "";
            if (!tempTable.Columns.Contains("account")) {
                return "";
            }
            string allAccount = "";
            DataRow tempRow = null;
            for (int i = 0; i < tempTable.Rows.Count; i++)
            {
                tempRow = tempTable.Rows[i];
                // Every row adds its account and a comma. A DBNull cell adds an empty entry,
                // because its ToString() is empty.
                allAccount += tempRow["account"].ToString()+",";
    
            }
            // Drops the last comma. Example: rows "A1" and "B2" build "A1,B2," and return "A1,B2".
            allAccount = allAccount.Substring(0, allAccount.Length - 1);
            return allAccount;
        }
        /// <summary>
        /// 开启定时器
        /// </summary>
        private void startFreshTimer() {

        }
        // ========================股票行情相关========================= 
        /// <summary>
        /// 获取行情股票代码表成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allStockInfo_SendSuccess(object sender, EventArgs e) {
         
       
        }
        /// <summary>
        /// 获取行情股票代码表成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void initAllStockInfo_SendSuccess(object sender, EventArgs e) {
          
            // A null sender shows a status message with GlobalData.productName inserted into it.
            if (sender == null) {
                sstUserInfo( string.Format("获取行情{0}代码失败！",GlobalData.productName));
            }
            else {
                DataTable tempTable = sender as DataTable;
 
            }

        }


        /// <summary>
        /// 清理可视Panel上的数据
        /// </summary>
        private void clearVisiblePanel() {
            // Nothing is cleared while the trade area is collapsed.
            if (hsSplitContainer2.Panel2Collapsed) return;
            // In quick-trade mode only the quick buy and sell panels are cleared, and both when
            // both flags are set. The view-specific panels are then left alone.
            if (isQuickTradeBuy || GlobalData.isQuickTradeSell)
            {
                if (isQuickTradeBuy)
                {
                    clearInvestorBuyPanel();
                }
                if (GlobalData.isQuickTradeSell)
                {
                    clearInvestorSellPanel();
                }

            }
            else
            {
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                {

                    ucTrade1.PanelBuy.clearBuyPanel();

                }
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                {

                    ucTrade1.PanelSell.clearSellPanel();

                }
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                {
                    ucTrade1.PanelBuy.clearBuyPanel();

                }
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                {

                    ucTrade1.UcPreSell1.PreSell.clearSellPanel();
                }
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    ucTrade1.PanelBuy.clearShenGouPanel();

                }

                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                 
                    ucTrade1.PanelBuy.clearBuyPanel();
                    ucTrade1.UcBuyAndSell1.UcBothSell.clearSellPanel();
                    ucTrade1.PanelQuotation.clearBuyAndSellFive();
                }
                // The investor buy and sell panels are cleared whenever visible, whatever the
                // current view.
                if (hsPanelInvestorBuy.Visible)
                {
                    clearInvestorBuyPanel();
                }
                if (hsPanelInvestorSell.Visible)
                {
                    clearInvestorSellPanel();
                }
            }

        }


      /// <summary>
      /// 判断股票代码是否合法
      /// </summary>
      /// <param name="code"></param>
      /// <returns></returns>
        private bool isLegelStockNo(string code) {
            return true;
        }

        /// <summary>
        /// 初始化当前界面五档行情相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tradeFiveQuote_SendSuccess(object sender, EventArgs e)
        {
            // A null sender, or one that is not a QuoteData, empties the five-level display
            // instead of filling it.
            QuoteData tempData = sender as QuoteData;
            if (tempData == null) {
                ucTrade1.PanelQuotation.clearBuyAndSellFive();            
            } else ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
        }
        /// <summary>
        /// 为交易界面服务的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trade_SendSuccess(object sender, EventArgs e)
        {
            // A null quote, or a sender that is not a QuoteData, comes here.
            QuoteData dataSS = sender as QuoteData;
            if (dataSS == null)
            {
                // A missing quote clears the visible panels, except on the btnLeftShengGou view, which
                // keeps what it shows.
                if (GlobalData.curItemID != GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                {
                    clearVisiblePanel();
                }
            }
            else
            {
                if (this.IsHandleCreated && !this.IsDisposed) {
                    // The quote takes a thread-pool hop and then BeginInvoke back to the UI
                    // thread. quoteSuccess therefore fires asynchronously on the UI thread, after
                    // this method has returned, even when it is called on the UI thread.
                    ThreadPool.QueueUserWorkItem(o => {
                        if (this.IsHandleCreated && !this.IsDisposed)
                        {

                            // The handle and disposed state are checked again at each hop because
                            // the form can be closed while the work item or the posted delegate
                            // waits. The QuoteData is passed to quoteSuccess as the sender, with
                            // null args.
                            this.BeginInvoke(new Action(() => {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {

                                    if (quoteSuccess != null) { 
                                        quoteSuccess(dataSS, null);
                                    }
                                }
                            }));
                        }
                    });
                }

            }

           
            
        }
        /// <summary>
        /// 行情信息返回成功
        /// </summary>
        /// <param name="sender">返回的行情数据</param>
        /// <param name="e"></param>
        private void quote_SendSuccess(object sender, EventArgs e)
        {

            
            // Quotes that arrive while the trade area is collapsed are ignored, including failed
            // ones, so no status message is shown.
            if (hsSplitContainer2.Panel2Collapsed) return;
            // A null sender means no quote came back for the requested code, and the user is told
            // so in the status line.
            if (sender== null)
            {
                sstUserInfo("该代码未获取到行情数据！");
            }
            else
            {
                QuoteData tempData = sender as QuoteData;
                // In quick-trade mode only the investor name labels are set. The code further down
                // returns before depth and focus whenever either quick flag is set.
                if (isQuickTradeBuy || GlobalData.isQuickTradeSell)
                {
                    if (isQuickTradeBuy)
                    {
                        lbInvestorBuyName.Text =nameMostLeng(tempData.StockName);
                    }
                    if (GlobalData.isQuickTradeSell)
                    {
                        lbInvestorSellName.Text = nameMostLeng(tempData.StockName);
                    }


                }
                else
                {
                    //基本信息绑定显示
                
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        // The quote is applied only if the code box still holds the quote's
                        // StockID. A late reply for a code the user has since changed leaves the
                        // panel alone.
                        if (ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(tempData.StockID))
                        {
                            ucTrade1.PanelBuy.LbStockName.Text = nameMostLeng(tempData.StockName);

                   
                            // When last is 0 or below, the default price falls back to preClose.
                            // Example: last 0 and preClose 10.50 set the buy price to 10.50.
                            if (tempData.last <= 0)
                            {
                                ucTrade1.PanelBuy.NupBuyPrice.Value = tempData.preClose;
                            }
                            else
                            {
                                ucTrade1.PanelBuy.NupBuyPrice.Value = tempData.last;
                            }
                        }
                
                
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                    {
                        if (ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text.Equals(tempData.StockID))
                        {
                            ucTrade1.UcPreBuy1.PreBuy.LbStockName.Text = nameMostLeng(tempData.StockName);

                            if (tempData.last <= 0)
                            {
                                ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value = tempData.preClose;
                            }
                            else
                            {
                                ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value = tempData.last;
                            }
                        }
                

                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                    {
                        if (ucTrade1.PanelSell.Txt2.Text.Equals(tempData.StockID))
                        {
                            ucTrade1.PanelSell.Lbl32.Text = nameMostLeng(tempData.StockName);
                            if (tempData.last <= 0)
                            {
                                ucTrade1.PanelSell.NudSellPrice.Value = tempData.preClose;
   
                        }
                        else
                        {
                                ucTrade1.PanelSell.NudSellPrice.Value = tempData.last;

                                }
        

                            }
                
                
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                    {

                        if (ucTrade1.UcPreSell1.PreSell.Txt2.Text.Equals(tempData.StockID))
                        {
                            ucTrade1.UcPreSell1.PreSell.Lbl32.Text = nameMostLeng(tempData.StockName);
                            if (tempData.last <= 0)
                            {
                                ucTrade1.UcPreSell1.PreSell.NudSellPrice.Value = tempData.preClose;
                            }
                            else
                            {
                                ucTrade1.UcPreSell1.PreSell.NudSellPrice.Value = tempData.last;

                            }

                        }
                

                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                    {

                        // With the buy or sell stock locked, both sides get the name and default
                        // price without checking StockID against either code box.
                        if (GlobalData.isLockStockBuy || GlobalData.isLockStockSell)
                        {
                            ucTrade1.PanelBuy.LbStockName.Text = nameMostLeng(tempData.StockName);

                            ucTrade1.UcBuyAndSell1.UcBothSell.Lbl32.Text = nameMostLeng(tempData.StockName);
                            if (tempData.last <= 0)
                            {
                                ucTrade1.PanelBuy.NupBuyPrice.Value = tempData.preClose;
                                ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Value = tempData.preClose;
                           
                            }
                            else
                            {
                                ucTrade1.PanelBuy.NupBuyPrice.Value = tempData.last;
                                ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Value = tempData.last; 
                            }

                        }
                        else
                        {
                            // When nothing is locked, only the side named by buyOrSellFocus is
                            // updated, and only if its code box matches StockID.
                            if (ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(tempData.StockID)&&buyOrSellFocus.Equals("buy"))
                            {
                                ucTrade1.PanelBuy.LbStockName.Text = nameMostLeng(tempData.StockName);
                                if (tempData.last <= 0)
                                {
                                    ucTrade1.PanelBuy.NupBuyPrice.Value = tempData.preClose;
                                }
                                else
                                {
                                    ucTrade1.PanelBuy.NupBuyPrice.Value = tempData.last;
                                }
                            }

                            if (ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text.Equals(tempData.StockID) && buyOrSellFocus.Equals("sell"))
                            {
                    
                                ucTrade1.UcBuyAndSell1.UcBothSell.Lbl32.Text = nameMostLeng(tempData.StockName);
                                if (tempData.last <= 0)
                                {
                                    ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Value = tempData.preClose;
                           
                                }
                                else
                                {
  
                                    ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Value = tempData.last;

                                }
                            }
                        
                        }
                        //普通买卖表格里右上角显示股票名称
                        if (hsPanelInvestorBuy.Visible)
                        {
                            lbInvestorBuyName.Text = nameMostLeng(tempData.StockName);
                        }
                        if (hsPanelInvestorSell.Visible)
                        {
                            lbInvestorSellName.Text = nameMostLeng(tempData.StockName);
                        }

                    }
                

                    // Name and price are already set at this point. Depth and focus below need at
                    // least five bid and five offer levels.
                    int bidListCount = tempData.bidList.Count;
                    int offerListCount = tempData.offerList.Count;


                    // With fewer than five levels on either side, the depth panel and focus stay
                    // unchanged. Example: 3 bids and 5 offers update the name and price only.
                    if (bidListCount < 5 || offerListCount < 5) {
                      
                     
                        return;
                    }


                    // Quick-trade mode skips depth and focus, because its panels were handled
                    // above.
                    if (isQuickTradeBuy || GlobalData.isQuickTradeSell)
                    {
                        return;
                    }

                    
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        if (ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(tempData.StockID))
                        {

                            ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
                    }

                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                    {
                        if (ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text.Equals(tempData.StockID))
                        {

                            ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
                        }
                    }else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                    {
                        if (ucTrade1.PanelSell.Txt2.Text.Equals(tempData.StockID))
                        {

                            ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
                        }
                   
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                    {
                        if (ucTrade1.UcPreSell1.PreSell.Txt2.Text.Equals(tempData.StockID))
                        {

                            ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
                        }

                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou)
                    {
                        // The subscription view matches the quote against the purchase combo's
                        // Value with object Equals, not against a text box.
                        if (ucTrade1.PanelBuy.CmbPurchaseCode.Value.Equals(tempData.StockID))
                        {

                            ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                    {
                        // In the buy-and-sell view, depth is shown only for the side that has
                        // focus, and only when that side's code matches.
                        if ((ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text.Equals(tempData.StockID) && buyOrSellFocus.Equals("buy")) || (ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text.Equals(tempData.StockID) && buyOrSellFocus.Equals("sell")))
                        {
                            ucTrade1.PanelQuotation.initSellOrBuyFive(tempData);
                        }
                    }
                    
                    //焦点设置 如果当前是快捷键操作 则不改焦点
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy&&!GlobalData.eventTrade)
                    {
                        ucTrade1.PanelBuy.NupBuyPrice.Focus();
                        // Select(0, 10) selects the start of the price text, so typing replaces
                        // the filled-in price. The other views below do the same.
                        ucTrade1.PanelBuy.NupBuyPrice.Select(0,10);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy && !GlobalData.eventTrade)
                    {
                        ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Focus();
                        ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Select(0, 10);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell && !GlobalData.eventTrade)
                    {
                        ucTrade1.PanelSell.NudSellPrice.Focus();
                              ucTrade1.PanelSell.NudSellPrice.Select(0, 10);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell && !GlobalData.eventTrade)
                    {
                        ucTrade1.UcPreSell1.PreSell.NudSellPrice.Focus();
                        ucTrade1.UcPreSell1.PreSell.NudSellPrice.Select(0, 10);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou&&!GlobalData.eventTrade)
                    {
                        ucTrade1.PanelBuy.NupBuyPrice.Focus();
                        ucTrade1.PanelBuy.NupBuyPrice.Select(0, 10);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell && !GlobalData.eventTrade)
                    {
                        if (buyOrSellFocus.Equals("sell"))
                        {
                            ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Focus(); 
                            ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Select(0, 10);
                        }
                        else
                        {
                            ucTrade1.PanelBuy.NupBuyPrice.Focus();
                            ucTrade1.PanelBuy.NupBuyPrice.Select(0, 10);
                        
                        }
                    }

                }

            }

        


        }

        /// <summary>
        /// 添加分笔面板
        /// </summary>
        /// <param name="panel"></param>
        private void addFenBiPanel(Panel panel) {
            // Whether the tick-detail panel is visible follows tradeSystemPara.isShowTradeDetail.
            // The method only changes visibility and adds nothing to any container.
            if (!tradeSystemPara.isShowTradeDetail)
            {
                panel.Visible = false;
                return;
            }

            panel.Visible = true;
            return;
        
        }
        /// <summary>
        /// Same visibility rule for an hsPanel. An hsPanel argument binds to this overload, and
        /// other Panel arguments bind to the one above.
        /// </summary>
        private void addFenBiPanel(hsPanel panel)
        {
            if (!tradeSystemPara.isShowTradeDetail)
            {
                panel.Visible = false;
                return;
            }

            panel.Visible = true;
            return;

        }

        /// <summary>
        /// 添加买卖五档面板
        /// </summary>
        /// <param name="panel"></param>
        private void addBuyAndSellFivePanel(hsPanel panel) {
         }

        #endregion
        #endregion
    }
    #endregion
}
