/*
 * Part of a trading view that runs its start-up and refresh steps. The steps that run on the
 * ThreadPool or on their own threads post their control changes to the UI thread with Invoke or
 * BeginInvoke. Each posted delegate checks IsHandleCreated and IsDisposed again before it touches
 * a control. Two endless loops poll shared state every 100 ms: one flushes GlobalData's pending
 * quote requests, and the other drains queue, recalculates rows of the holdings table dataT and
 * rebinds the grid of the active panel. setSysTime starts a once-a-second clock that writes the
 * server-adjusted date and time and a market status to the status strip. The other helpers add
 * thousands separators to amounts, hide the index strip, fill the account labels and attach event
 * handlers.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using System;
using System.Data;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;
using DevExpress.XtraBars;
using Alnonex.Framework.IoC;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Threading;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Alnonex.Framework.AddIns;
namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// 将单笔交易中的，可买、已买等每个值进行转换
        /// </summary>
        /// <param name="balance"></param>
        /// <returns></returns>
        private string dealBalance(string balance)
        {
            // str receives the integer part and strPoint the dot and everything after the first
            // dot. For example, "1234567.89" is split into "1234567" and ".89", and the result is
            // "1,234,567.89".
            string str = "";
            string strPoint = "";
            if (balance.ToString().Contains("."))
            {
                int index = balance.ToString().IndexOf(".");
                strPoint = balance.ToString().Substring(index);
                int length = balance.ToString().Length - strPoint.Length;
                str = balance.ToString().Substring(0, length);
            }
            else
            {
                str = balance.ToString();
            }
            // Each insert counts back from the current length, which already includes the commas
            // added so far. For 7 digits, "1234567" becomes "1234,567" and then, at index 8-7=1,
            // "1,234,567". Integer parts shorter than 4 or longer than 15 characters are returned
            // without separators.
            if (str.Length >= 4 && str.Length < 7)
            {
                str = str.Insert(str.Length - 3, ",");
            }
            else if (str.Length >= 7 && str.Length < 10)
            {
                // The second insert uses offset 7, not 6, because the first comma has made the
                // string one character longer.
                str = str.Insert(str.Length - 3, ",");
                str = str.Insert(str.Length - 7, ",");
            }
            else if (str.Length >= 10 && str.Length < 13)
            {
                // For 10 digits, "1234567890" goes through "1234567,890" and "1234,567,890" to
                // reach "1,234,567,890".
                str = str.Insert(str.Length - 3, ",");
                str = str.Insert(str.Length - 7, ",");
                str = str.Insert(str.Length - 11, ",");
            }
            else if (str.Length >= 13 && str.Length < 16)
            {
                str = str.Insert(str.Length - 3, ",");
                str = str.Insert(str.Length - 7, ",");
                str = str.Insert(str.Length - 11, ",");
                str = str.Insert(str.Length - 15, ",");
            }
            return str + strPoint;
        }

        private void quoteIndex()
        {
            // The code type of the configured index code decides, together with ShowIndex, whether
            // the index labels stay visible.
            string codeType = GlobalData.getCodeType(GlobalData.indexZHCode);
            //不显示大盘行情
            if (GlobalData.ShowIndex != "")
            {
                // A non-empty ShowIndex clears the texts, hides the separators and figures and
                // removes the background images of the index strip.
                this.toolStripLabelIndex.Text = "";
                this.toolStripIndexpre.Text = "";
                this.toolStripIndexup.Text = "";
                this.toolStripLabelnull.Visible = false;
                this.toolStripLabelge1.Visible = false;
                this.toolStripLabelge2.Visible = false;
                this.toolStripLabelge3.Visible = false;
                this.toolStripIndexpre.Visible = false;
                this.toolStripIndexup.Visible = false;
                this.toolStripLabelAmount.Visible = false;
                this.toolStripLabelBalance.Visible = false;
                this.toolStripIndexAll.Visible = false;
                toolStripLabelIndex.BackgroundImage = null;
                toolStripIndexAll.BackgroundImage = null;
                toolStripIndexup.BackgroundImage = null;
                toolStripLabelge1.BackgroundImage = null;
                toolStripLabelge2.BackgroundImage = null;
            }
            else
            {
                // With ShowIndex empty, the strip is hidden only when the index code has no code
                // type or one that does not contain "INDEX". In every other case the labels keep
                // their current state.
                if (codeType == "" || !codeType.Contains("INDEX"))
                {
                    this.toolStripLabelIndex.Text = "";
                    this.toolStripIndexpre.Text = "";
                    this.toolStripIndexup.Text = "";
                    this.toolStripLabelnull.Visible = false;
                    this.toolStripLabelge1.Visible = false;
                    this.toolStripLabelge2.Visible = false;
                    this.toolStripLabelge3.Visible = false;
                    this.toolStripIndexpre.Visible = false;
                    this.toolStripIndexup.Visible = false;
                    this.toolStripLabelAmount.Visible = false;
                    this.toolStripLabelBalance.Visible = false;
                    this.toolStripIndexAll.Visible = false;
                    toolStripLabelIndex.BackgroundImage = null;
                    toolStripIndexAll.BackgroundImage = null;
                    toolStripIndexup.BackgroundImage = null;
                    toolStripLabelge1.BackgroundImage = null;
                    toolStripLabelge2.BackgroundImage = null;
                }
            }
        }

        #region 交易按钮设置（挂单买入卖出不显示TAB,其他情况显示）
        private void setTradeBtn()
        {
            // Shows only Panel1 and locks the splitter, then refreshes the account labels. The
            // collapse flags are set once more after the refresh.
            this.hsSplitContainer2.Panel1Collapsed = false;
            this.hsSplitContainer2.Panel2Collapsed = true;
            this.hsSplitContainer2.IsSplitterFixed = true;

            accountInfoOrPhoneNo();

            this.hsSplitContainer2.Panel1Collapsed = false;
            this.hsSplitContainer2.Panel2Collapsed = true;
        }
        #endregion

        #region 行情和资金无关的界面登陆加载，如股票信息，窗口位置
        /// <summary>
        /// 行情和资金无关的界面登陆加载，如股票信息，窗口位置
        /// </summary>
        private void tradeNoAboutAccount()
        {
            //行情收盘
            quoteSuccess -= new EventHandler(quote_SendSuccess);
            // Each handler is removed before it is added, so a second call to this method leaves
            // one subscription per event rather than two.
            quoteSuccess += new EventHandler(quote_SendSuccess);
            //股票信息
            allStockInfoSuccess -= new EventHandler(allStockInfo_SendSuccess);
            allStockInfoSuccess += new EventHandler(allStockInfo_SendSuccess);
            //用于实时推送
            initAllStockInfoSuccess -= new EventHandler(initAllStockInfo_SendSuccess);
            initAllStockInfoSuccess += new EventHandler(initAllStockInfo_SendSuccess);
            //股票报价
            Subscribe.CallBackEventTrade -= new Action<QuoteData>(this.Asyn_SendSuccess);
            Subscribe.CallBackEventTrade += new Action<QuoteData>(this.Asyn_SendSuccess);
            //退出行情
            GlobalData.loginOutEvent -= new EventHandler(this.loginOutSuc);
            GlobalData.loginOutEvent += new EventHandler(this.loginOutSuc);
            //界面位置
            initMangLoginBtn();
            //lable名字
            initLableName();
            //初始化股票信息
            initAllStockInfo();
            // The handlers are attached before the position, label and stock-info set-up runs, so
            // they are already in place when that set-up starts.
            initOtcexchType();
        }
        #endregion

        #region 初始化持仓表字段位置
        private void initGridViewXML()
        {
            // The layout file is read and searched on a pool thread. Only the step that applies
            // the layout to ucTrade1.dgvHoldViewBuy is posted to the UI thread.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                string startPath = Application.StartupPath;
                // The layout file is ColumnLayout.xml in the Resources folder under the
                // application's start-up directory.
                string path = startPath + "//Resources//ColumnLayout.xml";
                loadLayoutFromFile(path);
                string groupName = "619008";
                string gridName = "dgvHoldAmount";
                // The grid layout is looked up by group name and then by grid name within that
                // group.
                MyGrid mygrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);
                // The handle is checked before BeginInvoke, which needs one, and again inside the
                // delegate, because the control can be disposed after posting and before the
                // delegate runs.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action(() =>
                    {
                        if (IsHandleCreated && !IsDisposed)
                        {
                            CommonFunction.addLayoutToView(ucTrade1.dgvHoldViewBuy,
                                mygrid);
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// Creates xmlLayoutInfo on first use and reuses it afterwards. Each call points it at the
        /// given path and loads again.
        /// </summary>
        private void loadLayoutFromFile(string xmlFilePath)
        {
            //从文件在初始化
            if (xmlLayoutInfo == null)
            {
                xmlLayoutInfo = new MyColumnLayout();
            }
            xmlLayoutInfo.LayoutFileName = xmlFilePath;
            xmlLayoutInfo.loadLayout();
        }
        #endregion

        #region 初始化左右下角
        private void initLeftBottomlable()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // When no website address is configured, the website button in ucMenu1 is hidden.
                // Otherwise it is left as it is.
                if (GlobalData.guanWangURL == "")
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                                {
                                    if (IsHandleCreated && !IsDisposed)
                                        ucMenu1.btnGuanWang.Visible = false;
                                }));
                    }
                }
            });
        }
        #endregion

        #region 官网
        private void setGuanWangBtn()
        {
        }
        #endregion

        #region 显示面板
        private void initQuotePanel()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // Returns at once when there is no container. Otherwise it casts the container to
                // a Form.
                if (addInContainer == null) return;
                Form form = (Form)addInContainer;
                // Polls every 100 ms until the form is Maximized or Normal, so the loop waits for
                // as long as the form is minimized.
                while (form.WindowState != FormWindowState.Maximized
                    && form.WindowState != FormWindowState.Normal)
                {
                    Thread.Sleep(100);
                }

                    // The account labels and the quote button handler run as two separate UI
                    // posts, in this order.
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            if (IsHandleCreated && !IsDisposed)
                            {
                                accountInfoOrPhoneNo();
                            }
                        }));
                    }

                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            if (IsHandleCreated && !IsDisposed)
                                this.btnQuote_Click_1(null, null);
                        }));
                    }
            });
        }
        #endregion

        #region 设置左右分割量
        private void initDistance()
        {
            ThreadPool.QueueUserWorkItem((o) =>
                {
                    // Waits the same way as initQuotePanel until the container form is no longer
                    // minimized before reading the saved splitter position.
                    if (addInContainer == null) return;
                    Form form = (Form)addInContainer;
                    while (form.WindowState != FormWindowState.Maximized
                        && form.WindowState != FormWindowState.Normal)
                    {
                        Thread.Sleep(100);
                    }

                    int distance = tradeBizUnity.initDistance();
                    // A distance of 0 from tradeBizUnity is treated as no saved position, and the
                    // splitter keeps its designer value.
                    if (distance != 0)
                    {
                        if (IsHandleCreated && !IsDisposed)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                if (IsHandleCreated && !IsDisposed)
                                {
                                    //如果有保存分割位置则装载
                                    this.hsSplitContainer2.SplitterDistance = distance;
                                }
                            }));
                        }
                    }

                });
        }
        #endregion


        #region 是否弹出退出提示信息
        private void initSystemParam()
        {
            ThreadPool.QueueUserWorkItem((o) =>
                {
                    // isExitTip decides whether IsHideSystemInNotify is set to null or to false.
                    // startTimer runs on the pool thread after this setting in both cases.
                    if (tradeSystemPara.isExitTip)
                        AddInUtility.IsHideSystemInNotify = null;
                    else
                        AddInUtility.IsHideSystemInNotify = false;

                    //启动时钟
                    startTimer();
                });
        }
        #endregion

        #region 异步线程请求当前显示的行情的报价
        private void sendAsynQuoteRequest()
        {
            // Background thread that never exits (it ends with the process); every 100 ms it flushes
            // pending quote requests, and any exception is swallowed so the loop keeps running.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    // sendAsynSend is called only while the pending dictionary exists and has
                    // entries. Otherwise the pass only sleeps.
                    if (GlobalData.quoteAsynSendDic != null && GlobalData.quoteAsynSendDic.Count > 0)
                    {
                        try
                        {
                            GlobalData.sendAsynSend();
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
            }));
            thread.IsBackground = true;
            thread.Start();
        }
        #endregion

        #region 处理持仓table
        /// <summary>
        /// 处理持仓
        /// </summary>
        private void dealHoldTable()
        {
            // Runs forever on a background thread polling the quote queue every 100 ms and handles
            // at most one quote per pass, so a burst of N quotes takes about N * 100 ms to drain.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    if (queue != null && queue.Count > 0)
                    {
                        try
                        {
                            // Takes one quote per pass. Quotes that are null or have a last price
                            // of 0 are dropped without changing any row.
                            QuoteData single = queue.Dequeue();
                            if (single == null || single.last == 0) continue;

                            bool isHadData = false;
                            int num = 0;
                            // DictionaryHold maps a StockID to its row index in dataT. Quotes for
                            // stocks that are not held, or that arrive before the table is loaded,
                            // are ignored.
                            if (dataT != null && DictionaryHold != null && DictionaryHold.Count > 0)
                            {
                                if (DictionaryHold.ContainsKey(single.StockID))
                                {
                                    // The rows change on the UI thread: dataT may be bound to a
                                    // holdings grid that paints or sorts them there.
                                    Invoke(new Action(() =>
                                    {
                                        // Invoke is synchronous, so num and isHadData are both set
                                        // before the check after this block runs.
                                        num = DictionaryHold[single.StockID];
                                        decimal LastPrice = Convert.ToDecimal(dataT.Rows[num]["last_price"]);
                                        // When the price has not changed, the delegate returns
                                        // early and leaves isHadData false. The rest of the row is
                                        // not recalculated and no grid is rebound.
                                        if (LastPrice == single.last) return;
                                        dataT.Rows[num]["last_price"] = single.last;//报价
                                        decimal CanUseAmount = 0;
                                        // When cresOrJres is "jres", the quantity comes from
                                        // current_amount. In every other case it comes from
                                        // enable_amount.
                                        if (GlobalData.cresOrJres.Equals("jres"))
                                        {
                                            CanUseAmount = Convert.ToDecimal(dataT.Rows[num]["current_amount"]);//总持仓数量
                                        }
                                        else
                                        {
                                            CanUseAmount = Convert.ToDecimal(dataT.Rows[num]["enable_amount"]);
                                        }

                                        decimal CostPrice = Convert.ToDecimal(dataT.Rows[num]["cost_price"]);//成本价
                                        // Worked example: a last price of 10.5, 1000 shares and a
                                        // cost price of 10 give a market value of 10500, an income
                                        // of 10500-10000=500 and a ratio of 500/10000*100=5.
                                        decimal MarketValue = single.last * CanUseAmount;//市值

                                        dataT.Rows[num]["market_value"] = MarketValue;//市值
                                        decimal chenben = MarketValue - CostPrice * CanUseAmount;//盈亏余额=市值-成本价*可用数量
                                        dataT.Rows[num]["income_balance"] = chenben;//盈亏余额

                                        decimal chenbiao = CostPrice * CanUseAmount;//盈亏比例=盈亏余额/(成本价*可用数量)
                                        // A cost base of 0, from a zero quantity or a zero cost
                                        // price, stores a ratio of 0 instead of dividing by zero.
                                        dataT.Rows[num]["income_balance_ratio"] = chenbiao == 0 ? 0m : chenben / chenbiao * 100;
                                        isHadData = true;
                                    }));
                                }
                            }

                            // Only the grid of the panel selected by GlobalData.curItemID is
                            // rebound, and only when that panel's flag (buyPanelGrid,
                            // sellPanelGrid, buyAndSellPanelGrid or holdPanelGrid) is set.
                            if (isHadData)
                            {

                                if (IsHandleCreated && !IsDisposed)
                                {
                                    BeginInvoke(new Action(() =>
                                    {
                                        if (IsHandleCreated && !IsDisposed)
                                        {
                                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                                            {
                                                if (this.buyPanelGrid)
                                                {
                                                    this.ucTrade1.DgvHoldAmount.DataSource = dataT;//买入面板
                                                }
                                            }
                                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                                            {
                                                if (this.sellPanelGrid)
                                                {
                                                    this.ucTrade1.UcSellView1.DgvHoldAmount.DataSource = dataT;//卖出
                                                }
                                            }
                                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                                            {
                                                //买卖
                                                if (this.buyAndSellPanelGrid)
                                                {
                                                    this.ucTrade1.UcBuyAndSell1.DgvHoldAmount9.DataSource = dataT;//买卖联动
                                                }
                                            }
                                            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHold)
                                            {
                                                if (this.holdPanelGrid)
                                                {
                                                    this.ucTrade1.UcHold1.DgvHoldAmount2.DataSource = dataT;//持仓
                                                }
                                            }
                                        }
                                    }));
                                }
                            }
                        }
                        catch
                        {
                            // Any exception while processing a quote drops that quote, and the
                            // loop goes on with the next pass.
                            continue;
                        }
                    }
                }
            }));
            thread.IsBackground = true;
            thread.Start();
        }
        #endregion

        #region 时间设置
        private void setSysTime()
        {
            DateTime dtStart;
            DateTime dtEnd;
            String breaktimes = String.Empty;
            // Trading hours come from the first row of dtTradeTime whose MarketType matches the
            // first entry of GlobalData.marketTypes.
            DataRow[] dr = GlobalData.dtTradeTime.Select("MarketType = '" + Convert.ToString(GlobalData.marketTypes[0]) + "'");
            if (dr.Length != 0)
            {
                // StartTime and EndTime are read as HHmm strings. For example, "0930" gives hour 9
                // and minute 30 of today's date.
                string starttime = dr[0]["StartTime"].ToString();
                string endtime = dr[0]["EndTime"].ToString();
                dtStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                    Convert.ToInt32(starttime.Substring(0, 2)),
                    Convert.ToInt32(starttime.Substring(2, 2)),
                    0);
                dtEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                    Convert.ToInt32(endtime.Substring(0, 2)),
                    Convert.ToInt32(endtime.Substring(2, 2)),
                    0);
                breaktimes = dr[0]["BreakTime"].ToString();//模拟休市
            }
            else
            {
                // With no matching row, the defaults are 09:30 to 15:00 with a single break from
                // 11:30 to 13:00.
                dtStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0);
                dtEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 15, 0, 0);
                breaktimes = "1130~1300";
            }
            // The bounds are kept as HH:mm:ss strings and parsed again on every tick, so each
            // comparison uses the current day's date.
            String starttimes = dtStart.ToString("HH:mm:ss");
            string endtimes = dtEnd.ToString("HH:mm:ss");
            List<String> breaktimesss = new List<string>();
            // Break times are "HHmm~HHmm" pairs separated by commas; breaktimesss stores them
            // flattened as start, end, start, end. A market without a break has none, and the
            // clock thread still starts.
            string[] arTimes = ("" == breaktimes || null == breaktimes) ? new string[0] : breaktimes.Split(',');
            if (arTimes.Length != 0)
            {
                foreach (string item in arTimes)
                {
                    String[] starttimesss = item.Split('~');
                    // Each pair must contain "~". For example, "1130~1300" adds "11:30:00" and
                    // then "13:00:00" to breaktimesss.
                    string xiushi = starttimesss[0];
                    string xiushi1 = starttimesss[1];
                    DateTime dtxiushi = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(xiushi.Substring(0, 2)),
                       Convert.ToInt32(xiushi.Substring(2, 2)),
                       0);
                    DateTime dtxixtime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(xiushi1.Substring(0, 2)),
                      Convert.ToInt32(xiushi1.Substring(2, 2)),
                      0);

                    breaktimesss.Add(dtxiushi.ToString("HH:mm:ss"));
                    breaktimesss.Add(dtxixtime.ToString("HH:mm:ss"));
                }
            }

            // The clock thread captures the bounds and break list built above. It also shares
            // seversTime, timeStr and SubtractSecond with the delegates it posts each second.
            Thread get = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        int pause = 0;

                        #region 增加初始化时间

                        // The first server time also sets GlobalData.TradeTime. The date is
                        // GlobalData.TradeDate through dealDate, or today's local date when
                        // dealDate returns "" or "0".
                        decimal seversTime = GlobalData.getSeversTime();//set new seversTime
                        GlobalData.TradeTime = seversTime;
                        string timeStr = "time";
                        String dateStr = DateTime.Now.ToString("yyyy-MM-dd"); ;
                        string dateStr1 = tradeBizUnity.dealDate(GlobalData.TradeDate.ToString());
                        if (dateStr1 != "" && dateStr1 != "0")
                        {
                            dateStr = dateStr1;
                        }
                        DateTime xt = DateTime.Now;

                        DateTime severDateTime = Convert.ToDateTime(dateStr + " " + tradeBizUnity.dealTime(seversTime.ToString()));
                        // SubtractSecond is the server time minus the local time, in seconds. The
                        // clock later adds it to the local time to show server time.
                        var SubtractSecond = severDateTime.Subtract(xt).TotalSeconds;//服务器时间与本地时间相差的秒数

                        #endregion


                        while (true)
                        {
                            Thread.Sleep(1 * 1000);

                            // The date is read again each second. It falls back to the local date
                            // when the trade date is empty or "0", or when the market status is
                            // ENDTR.
                            dateStr = tradeBizUnity.dealDate(GlobalData.TradeDate.ToString());
                            //剔除交易市场现实的全部时间格式与本地不一致的情况
                            if (dateStr.Equals("") || dateStr.Equals("0") || tradeIndexStatus.Equals("ENDTR"))
                            {
                                dateStr = DateTime.Now.ToString("yyyy-MM-dd");
                            }
                            // pause counts the ticks. On the 120th tick, about two minutes, the
                            // server time is fetched again. If it is non-zero, the offset is
                            // recalculated and timeStr is reset to "time".
                            DateTime ddt = DateTime.Now;
                            //重新更正时间，定时校正系统时间
                            if (++pause >= 120)
                            {
                                seversTime = GlobalData.getSeversTime();
                                if (seversTime != 0)
                                {
                                    timeStr = "time";
                                    DateTime dtStr1 = Convert.ToDateTime(dateStr + " " + tradeBizUnity.dealTime(seversTime.ToString()));
                                    SubtractSecond = dtStr1.Subtract(ddt).TotalSeconds;
                                }
                                pause = 0;
                            }

                            // The displayed time is chosen on the UI thread, so a resync that sets
                            // timeStr to "time" takes effect in the next posted delegate.
                            BeginInvoke(new Action(() =>
                            {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    // A server time of 0 shows the plain local time. Otherwise the
                                    // first tick after a sync shows the server time itself, and
                                    // later ticks show the local time plus the offset.
                                    if (seversTime == 0) toolStripLabel1.Text = dateStr + " " + ddt.ToString("HH:mm:ss");
                                    else
                                    {
                                        if (timeStr == "time")
                                        {
                                            timeStr = tradeBizUnity.dealTime(seversTime.ToString());
                                        }
                                        else
                                        {
                                            timeStr = ddt.AddSeconds(SubtractSecond).ToString("HH:mm:ss");
                                        }
                                        toolStripLabel1.Text = dateStr + " " + timeStr;
                                    }
                                    // The displayed text is parsed back, so the status checks
                                    // below use the same date and time the user sees.
                                    DateTime dtt = Convert.ToDateTime(toolStripLabel1.Text);
                                    //获取当前时间
                                    string curtimes = dtt.ToString("HH:mm:ss");
                                    string curdates = dtt.ToString("yyyy-MM-dd");
                                    string curdatess = DateTime.Now.ToString("yyyy-MM-dd");


                                    #region 动态修改当前市场的交易状态
                                    // A non-empty tradeIndexStatus from the market decides the
                                    // label by itself. Unknown codes show closed, and the schedule
                                    // checks below are skipped.
                                    if (tradeIndexStatus != "")
                                    {
                                        if (tradeIndexStatus == "TRADE")
                                        {
                                            toolStripLabel10.Text = "交易  ";
                                        }
                                        else if (tradeIndexStatus == "OCALL")
                                        {
                                            toolStripLabel10.Text = "集合竞价  ";
                                        }
                                        else if (tradeIndexStatus == "BREAK")
                                        {
                                            toolStripLabel10.Text = "休市  ";
                                        }
                                        else if (tradeIndexStatus == "START")
                                        {
                                            toolStripLabel10.Text = "初始化  ";
                                        }
                                        else if (tradeIndexStatus == "HALT")
                                        {
                                            toolStripLabel10.Text = "暂停交易  ";
                                        }
                                        else if (tradeIndexStatus == "SUSP")
                                        {
                                            toolStripLabel10.Text = "停盘  ";
                                        }
                                        else
                                        {
                                            toolStripLabel10.Text = "闭市  ";
                                        }
                                        return;
                                    }
                                    #endregion

                                    #region 由当前日期判断交易市场动态修改
                                    // When the displayed date is not today's local date, the
                                    // market is shown as closed.
                                    if (curdates != curdatess)
                                    {
                                        toolStripLabel10.Text = "闭市  ";
                                    }
                                    else
                                    {
                                        DateTime dt2 = Convert.ToDateTime(curtimes);
                                        DateTime dtStartTime1 = Convert.ToDateTime(starttimes);
                                        DateTime dtEndTime1 = Convert.ToDateTime(endtimes);
                                        // Both bounds are strict, so a time exactly equal to the
                                        // start or end time does not count as inside the session.
                                        if (DateTime.Compare(dt2, dtStartTime1) > 0 && DateTime.Compare(dt2, dtEndTime1) < 0)
                                        {
                                            bool bb = false;
                                            // Each break is the pair at index 2*i and 2*i+1. A
                                            // time strictly inside any pair shows the market as on
                                            // break.
                                            for (int i = 0; i < breaktimesss.Count / 2; i++)
                                            {
                                                DateTime dtStartTime2 = Convert.ToDateTime(breaktimesss[2 * i]);
                                                DateTime dtEndTime2 = Convert.ToDateTime(breaktimesss[2 * i + 1]);
                                                if (DateTime.Compare(dt2, dtStartTime2) > 0 && DateTime.Compare(dt2, dtEndTime2) < 0)
                                                {
                                                    bb = true;
                                                }
                                            }
                                            if (bb)
                                            {
                                                toolStripLabel10.Text = "休市  ";
                                            }
                                            else
                                            {
                                                toolStripLabel10.Text = "交易  ";
                                            }
                                        }
                                        else if (DateTime.Compare(dt2, dtStartTime1) < 0)
                                        {
                                            // Times before the session start show the initializing
                                            // state. Times after the end show closed.
                                            toolStripLabel10.Text = "初始化  ";
                                        }
                                        else
                                        {
                                            toolStripLabel10.Text = "闭市  ";
                                        }
                                    }
                                    #endregion
                                }
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        // The try block wraps the whole loop, so an exception is logged and the
                        // clock stops updating.
                        GlobalData.WriteLogToFile(e.ToString());
                    }
                }
            ));
            get.Start();
        }
        #endregion

        private void setPicBoxInit()
        {
        }

        #region 设置用户登陆账号
        private void accountInfoOrPhoneNo()
        {
            // Unless both hotline and hotlineNub are set, toolStripLabel3 shows the current-user
            // prefix when an account is known and is blank otherwise.
            if (GlobalData.hotline == "" || GlobalData.hotlineNub == "")
            {
                // With unified login, the account comes from
                // HttpCommunicationClass.DYYT_otc_account. Otherwise it comes from
                // GlobalData.account.
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    if (HttpCommunicationClass.DYYT_otc_account != "")
                    {
                        toolStripLabel3.Text = "当前用户：";
                    }
                    else
                    {
                        toolStripLabel3.Text = "";
                    }
                } 
                else
                {
                    if (GlobalData.account != "")
                    {
                        toolStripLabel3.Text = "当前用户：";
                    }
                    else
                    {
                        toolStripLabel3.Text = "";
                    }
                }
            }
            else
            {
                // When both hotline values are set, they replace the prefix and the account text
                // in the two labels.
                toolStripLabel3.Text = GlobalData.hotline;
            }
            // A non-empty hotlineNub always fills toolStripLabel4, even when hotline is empty. In
            // that case toolStripLabel3 still shows the user prefix.
            if (GlobalData.hotlineNub != "")
            {
                toolStripLabel4.Text = GlobalData.hotlineNub;
            }
            else
            {
                if (HttpCommunicationClass.isTongYiDengLu)
                {
                    if (HttpCommunicationClass.DYYT_otc_account != "")
                    {
                        // The account is followed by the holder name in brackets. For example,
                        // account "1001" and holder "Z" give "1001[Z]".
                        toolStripLabel4.Text = HttpCommunicationClass.DYYT_otc_account + "[" + GlobalData.holderName + "]";
                    }
                    else
                    {
                        toolStripLabel4.Text = "";
                    }
                }
                else
                {
                    if (GlobalData.account != "")
                    {
                        toolStripLabel4.Text = GlobalData.account + "[" + GlobalData.holderName + "]";
                    }
                    else
                    {
                        toolStripLabel4.Text = "";
                    }
                }
            }

        }
        #endregion

        #region 界面标题
        private void initTopCaption()
        {
        }
        #endregion

    }
}
