// The quote screens of Alnonex.Framework.AddIns.Trade (UCQuoteEx, UCQuotationPanel, TickDirecForm) against the stand-in quote
// server, started in-process on a free port and joined to AddIns_Global_View's GlobalData as the start does it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using Alnonex.H5.SDKAdapter;
using H5Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quote.Screens.Tests
{
    public class QuoteServerFixture : IDisposable
    {
        /// <summary>
        /// Server is the quote server this fixture starts in-process for every test of
        /// QuoteScreenTests; it is stopped in Dispose.
        /// </summary>
        public readonly QuoteServer Server;
        /// <summary>
        /// True only when SdkCallback.connectedEvent was set within 15 seconds of AsyncConnect; the
        /// product list is loaded only in that case, and each test's constructor asserts it.
        /// </summary>
        public readonly bool Started;
        /// <summary>
        /// A new empty temporary folder is handed to the server as its files root and deleted again
        /// in Dispose.
        /// </summary>
        private readonly string filesDir;

        public QuoteServerFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The GUID name keeps this run's folder apart from any other run's under the shared
            // temp path.
            filesDir = Path.Combine(Path.GetTempPath(), "qs-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(filesDir);
            Server = new QuoteServer(Market.Load(Path.Combine(bin, "market.xml")), filesDir, 100);
            // Port 0 lets the system pick a free port, so the actual port is read back from
            // Server.Port for the server list and for the connect below.
            Server.Start(0);

            GlobalData.ipList.Add("127.0.0.1");
            GlobalData.portList.Add((ushort)Server.Port);
            // Market number to exchange code table, filled the same way as QuoteStart.Run in the
            // AddIns_Global_View tests: XSHG for MARKET_SHSE and XSHE for MARKET_SZSE.
            GlobalData.maketTypeAndNub = new DataTable();
            GlobalData.maketTypeAndNub.Columns.Add("MaketTpye", typeof(string));
            GlobalData.maketTypeAndNub.Columns.Add("MarketNub", typeof(int));
            GlobalData.maketTypeAndNub.Rows.Add("XSHG", (int)MarketType.MARKET_SHSE);
            GlobalData.maketTypeAndNub.Rows.Add("XSHE", (int)MarketType.MARKET_SZSE);
            // marketTypes holds both market numbers, and the product list is fetched for exactly
            // these two.
            GlobalData.marketTypes.Add((int)MarketType.MARKET_SHSE);
            GlobalData.marketTypes.Add((int)MarketType.MARKET_SZSE);
            GlobalData.MarketType = "XSHG";

            // Every handler is attached before AsyncConnect, so none of the connect, start or
            // login events can fire before its handler is in place.
            H5Session session = new H5Session();
            session.OnConnectEvent += SdkCallback.session_OnConnectEvent;
            session.OnStartEvent += SdkCallback.session_OnStartEvent;
            session.OnSdkLoginEvent += SdkCallback.session_OnSdkLoginEvent;
            session.OnErrorEvent += SdkCallback.session_OnErrorEvent;
            session.OnCoreEvent += SdkCallback.session_OnCoreEvent;
            session.OnCloseEvent += SdkCallback.session_OnCloseEvent;
            session.OnReceivedEvent += SdkCallback.session_OnReceivedEvent;
            // Login answer information is written to GlobalData's log file.
            SdkCallback.loginAnsinfoEvent += GlobalData.WriteLogToFile;
            GlobalData.session = session;
            // The adapter wraps the same session; the tests hand GlobalData.H5 to each quote
            // control they build.
            GlobalData.H5 = new H5Adapter(session);
            session.AsyncConnect("127.0.0.1", (ushort)Server.Port);
            // Blocks for at most 15000 ms; a timeout leaves Started false instead of throwing, so
            // the failure is reported by every test's constructor with its message.
            Started = SdkCallback.connectedEvent.WaitOne(15000);
            if (Started)
                GlobalData.insertStockInit(GlobalData.getStockInitInformationList(GlobalData.marketTypes));
        }

        /// <summary>
        /// Closes the session, if one was set, before the server it talks to is stopped.
        /// </summary>
        public void Dispose()
        {
            if (GlobalData.session != null) GlobalData.session.Close();
            Server.Stop();
            // Mono's timer scheduler drops the stopped step timer only on its next run; a sort of it with xunit's
            // last timer, aborted by the test domain's unload, hangs the runner. A timer fired here makes that run now.
            ManualResetEvent ran = new ManualResetEvent(false);
            // A due time of 0 and a period of Infinite make the timer fire once, at once; the wait
            // gives up after 5 seconds so Dispose cannot hang on it.
            new System.Threading.Timer(_ => ran.Set(), null, 0, Timeout.Infinite);
            ran.WaitOne(5000);
            // Errors deleting the folder are swallowed, so cleanup never fails the run.
            try { Directory.Delete(filesDir, true); } catch { }
        }
    }

    /// <summary>
    /// Every test drives one screen control inside a host form against the shared fixture.
    /// GlobalData is static and shared by all of them, so the tests that change its flags or tables
    /// put them back in finally blocks.
    /// </summary>
    public class QuoteScreenTests : IClassFixture<QuoteServerFixture>
    {
        /// <summary>
        /// Code used for the pushes, the trend and K-line load and the tick tables.
        /// </summary>
        private const string Code = "600002";

        public QuoteScreenTests(QuoteServerFixture fixture)
        {
            // With no login, each test fails here with this message instead of timing out later on
            // a missing push.
            Assert.True(fixture.Started, "no login on the quote server");
        }

        /// <summary>Waits for a pushed quote of the code through Subscribe.CallBackEventTrade (as aView receives it).</summary>
        private static QuoteData WaitPush(string code)
        {
            // got is written on the push callback's thread; the Set/WaitOne pair makes the write
            // visible before it is returned.
            QuoteData got = null;
            ManualResetEvent pushed = new ManualResetEvent(false);
            // Only quotes of the requested code that carry a trade volume (lastVol > 0) end the
            // wait; other pushes are ignored.
            Action<QuoteData> onPush = d => { if (d.StockID == code && d.lastVol > 0) { got = d; pushed.Set(); } };
            // The handler is attached before subscribeCodes, so the first push after the
            // subscription cannot be missed.
            Subscribe.CallBackEventTrade += onPush;
            try
            {
                GlobalData.subscribeCodes(new List<string> { code });
                Assert.True(pushed.WaitOne(15000), "no push for " + code);
                return got;
            }
            finally
            {
                // Detached even after a timeout, so later tests never get this handler's calls.
                Subscribe.CallBackEventTrade -= onPush;
            }
        }

        /// <summary>
        /// Runs the form message loop for about ms milliseconds; Pump(300), for example, is about
        /// 15 rounds of DoEvents with 20 ms sleeps, letting posted and timer-driven UI work run.
        /// </summary>
        private static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        [Fact]
        public void CodeSetInQuoteExLoadsTrendAndKLines()
        {
            using (Form host = new Form())
            {
                UCQuoteEx uc = new UCQuoteEx();
                uc.Dock = DockStyle.Fill;
                host.Controls.Add(uc);
                List<string> buttons = new List<string>();
                uc.ButtonSuccess += (s, e) => buttons.Add((string)s);
                host.Show();
                // H5 is set before StockNo; the asserts after the StockNo assignment run with no
                // Pump, so the trend, K-lines and snapshot must already be loaded when the setter
                // returns.
                uc.H5 = GlobalData.H5;
                uc.StockNo = Code;

                Assert.Equal(Code, uc.timeLineChart.StockCode);
                Assert.True(uc.timeLineChart.TrendUnits.Count > 0, "no trend");
                Assert.True(uc.kLineChart.KLines.Count > 0, "no K-lines");
                decimal close = uc.kLineChart.KLines[uc.kLineChart.KLines.Count - 1].ClosePrice;
                // The last bar's close has to lie inside the chart's price range, MinPrice to
                // MaxPrice inclusive.
                Assert.InRange(close, uc.kLineChart.MinPrice, uc.kLineChart.MaxPrice);
                Assert.True(uc.stockInfoPanel.LastPrice > 0, "no snapshot in the stock info panel");

                // Enter on the trend switches to the K-lines, Enter on the K-lines back
                uc.timeLineChart_KeyDown(uc.timeLineChart, new KeyEventArgs(Keys.Enter));
                Assert.True(uc.IsKLineVisible);
                Assert.False(uc.IsTimeLineVisible);
                uc.kLineChart_KeyDown(uc.kLineChart, new KeyEventArgs(Keys.Enter));
                Assert.True(uc.IsTimeLineVisible);
                // The last ButtonSuccess sender string must name both views and the code, here
                // "Time,KLine,600002".
                Assert.Equal("Time,KLine," + Code, buttons[buttons.Count - 1]);

                // a code picked in the keyboard lookup switches the view to it
                GlobalData.keyBoardSeleStockID = "600001";
                string changed = null;
                uc.quoteCodeChangeTime += (s, e) => changed = (string)s;
                uc.keyBoradSelect_codeTime(null, null);
                // The change event and the new trend are checked only after a 300 ms pump.
                Pump(300);
                Assert.Equal("600001,Time", changed);
                Assert.Equal("600001", uc.timeLineChart.StockCode);
                Assert.True(uc.timeLineChart.TrendUnits.Count > 0);
                host.Close();
            }
        }

        [Fact]
        public void ShanghaiIndexInQuoteExFollowsPushes()
        {
            using (Form host = new Form())
            {
                int[] ids = new int[2];
                // Subscribes the index 1A0001 first, as the menu bar's 上证 button does, before the
                // view shows 000001.
                GlobalData.H5.SubStock(2, (int)KType.K_DAY, (int)MarketType.MARKET_SHSE, "1A0001", 2, ref ids, null, -1, false); // the menu bar's 上证
                UCQuoteEx uc = new UCQuoteEx();
                host.Controls.Add(uc);
                host.Show();
                uc.H5 = GlobalData.H5;
                // the trading view's K-line has its code when the adapter comes, so no market hook (every code to XSHG) is set
                GlobalData.H5.ChangeMarketTypeEvent = null;
                uc.StockNo = "000001"; // 上证指数, XSHG in the quote server's product table
                // The last bar, last minute and volume are captured before a one-second pump of
                // pushes.
                Kline bar = uc.kLineChart.KLines[uc.kLineChart.KLines.Count - 1];
                TrendUnit unit = uc.timeLineChart.TrendUnits[uc.timeLineChart.TrendUnits.Count - 1];
                decimal volume = uc.stockInfoPanel.Volume;
                Pump(1000);
                // each push reloads the bars and the minutes and gives the book the new snapshot
                Assert.NotSame(bar, uc.kLineChart.KLines[uc.kLineChart.KLines.Count - 1]);
                Assert.NotSame(unit, uc.timeLineChart.TrendUnits[uc.timeLineChart.TrendUnits.Count - 1]);
                Assert.NotEqual(volume, uc.stockInfoPanel.Volume);
                host.Close();
            }
        }

        [Fact]
        public void PushedQuoteChangesQuotationPanel()
        {
            // Waits for a real push first, so the panel is filled from server data.
            QuoteData push = WaitPush(Code);
            using (Form host = new Form())
            {
                UCQuotationPanel panel = new UCQuotationPanel();
                host.Controls.Add(panel);
                host.Show();
                // Cleared first so both labels show "--"; any price seen afterwards can only come
                // from initSellOrBuyFive.
                panel.clearBuyAndSellFive();
                Control sell1 = panel.Controls.Find("lbsell1P", true)[0];
                Control buy1 = panel.Controls.Find("lbbuy1P", true)[0];
                Assert.Equal("--", sell1.Text);

                panel.initSellOrBuyFive(push);
                // Prices are shown with two decimals: an offerPriceList[0] of 20.27 must read
                // "20.27" on the sell-1 label, and bidPriceList[0] goes to buy 1.
                Assert.Equal(string.Format("{0:0.00}", push.offerPriceList[0]), sell1.Text);
                Assert.Equal(string.Format("{0:0.00}", push.bidPriceList[0]), buy1.Text);

                // a click on a price hands the label (its price) to the order panel's handler
                object clicked = null;
                // The test expects the click on the sell-1 price to raise
                // LbBuy1P_ClickEventHandler with the label itself as sender.
                panel.LbBuy1P_ClickEventHandler += (s, e) => clicked = s;
                // lbsell1P_Click is private, so it is reached by reflection with the label as
                // sender.
                typeof(UCQuotationPanel).GetMethod("lbsell1P_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { sell1, EventArgs.Empty });
                Assert.Same(sell1, clicked);
                host.Close();
            }
        }

        [Fact]
        public void ViewClearsBookAndChartPriceFillsBuyPanel()
        {
            System.Reflection.BindingFlags f = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (Form host = new Form())
            {
                aView view = new aView();
                host.Controls.Add(view);
                // Reading Handle creates the view's window without showing the host form.
                IntPtr handle = view.Handle;
                // ucTrade1 and ucQuoteEx1 are private designer fields of aView, read by
                // reflection.
                UCTrade trade = (UCTrade)typeof(aView).GetField("ucTrade1", f).GetValue(view);
                UCQuoteEx quoteEx = (UCQuoteEx)typeof(aView).GetField("ucQuoteEx1", f).GetValue(view);
                // the designer's placeholders are gone from the start
                Assert.Equal("--", trade.PanelQuotation.Controls.Find("lbsell1P", true)[0].Text);

                // a price clicked in the book beside the chart goes to the buy panel's price
                GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftBuy;
                // getStockText is normally set by the login; here it returns "" to stand for an
                // empty code box.
                trade.PanelBuy.getStockText = () => ""; // wired by the login (initTradeDelegate); no code typed yet
                // Raises the book's price event by calling the private handler with code 600002
                // and price 20.27, which must land in NupBuyPrice.
                typeof(UCQuoteEx).GetMethod("stockInfoPanel_PriceActiveEvent", f)
                    .Invoke(quoteEx, new object[] { null, new Alnonex.Framework.Quote.StockInfo.PriceEventArgs(Code, 20.27m) });
                Assert.Equal(20.27m, trade.PanelBuy.NupBuyPrice.Value);
                host.Close();
            }
        }

        [Fact]
        public void PushedTickReachesTickWindow()
        {
            // the tick window's size, as aView sets it from the quote area (rows per column = (height - 58) / 23)
            GlobalData.quoteHeight = 600;
            // With the height 600: (600 - 58) / 23 in whole numbers gives 23 rows per column.
            GlobalData.quoteWeight = 800;
            List<DataTable> pages = GlobalData.getFenBiDT(Code, -1);
            TickDirecForm form = new TickDirecForm(pages, GlobalData.getPreCloseData(Code), Code);
            // Clearing before attaching leaves this form's handler as the only CallFenBi
            // subscriber; finally clears it again.
            GlobalData.clearFenBiEvent();
            GlobalData.CallFenBi += form.AsynTime_SendSuccess;
            try
            {
                form.Show();
                Assert.True(GlobalData.isShowFenBi);
                // dataCunt is the tick count before the pushed tick is added.
                int before = GlobalData.dataCunt;

                QuoteData push = WaitPush(Code);
                // FenBiTick turns the push into the comma-separated tick line whose last field is
                // the code, the same form as "09:31:00,98.76,700,B,600002" used further down.
                string tick = aView.FenBiTick(push);
                Assert.NotNull(tick);
                Assert.EndsWith("," + Code, tick);
                // callFenBi raises CallFenBi; after the pump the form must have added exactly one
                // tick.
                GlobalData.callFenBi(tick);
                Pump(300);
                Assert.Equal(before + 1, GlobalData.dataCunt);
            }
            finally
            {
                GlobalData.clearFenBiEvent();
                form.Close();
                // Reset here, so later tests start with the tick window marked as hidden.
                GlobalData.isShowFenBi = false;
            }
        }

        /// <summary>键盘精灵 opened with the typed text, shown, and its grid.</summary>
        private static KeyBoardForm ShownKeyBoard(string typed, out DataGridView grid)
        {
            KeyBoardForm k = new KeyBoardForm(typed);
            // KeyBoardDGV is private, so the grid is read by reflection before the form is shown.
            grid = (DataGridView)typeof(KeyBoardForm).GetField("KeyBoardDGV", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(k);
            k.Show();
            // The pump lets the grid fill and draw the rows matching the typed text.
            Pump(200);
            return k;
        }

        [Fact]
        public void KeyBoardWizardListsReadableRowsAndReturnTakesThePickedOne()
        {
            DataGridView grid;
            KeyBoardForm k = ShownKeyBoard("6000", out grid);
            // For "6000" the first listed row is 600000.
            Assert.Equal("600000", grid.Rows[0].Cells["StockID"].Value);
            Assert.Equal("浦发银行", grid.Rows[0].Cells["StockName"].Value);
            // the row's code and name are shown and drawn (dark text on the light row)
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                // The grid is drawn to a bitmap, and each cell of row 0 is scanned pixel by pixel;
                // more than 20 pixels with brightness under 0.4 count as drawn text.
                grid.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                foreach (string column in new[] { "StockID", "StockName" })
                {
                    System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, 0, false);
                    int dark = 0;
                    for (int x = cell.Left; x < cell.Right; x++)
                        for (int y = cell.Top; y < cell.Bottom; y++)
                            if (b.GetPixel(x, y).GetBrightness() < 0.4f) dark++;
                    Assert.True(dark > 20, "no text in " + column);
                }
            }

            // hsTextBox1_KeyDown is private; CreateDelegate binds it to this form by name, and it
            // is called with a null sender.
            KeyEventHandler key = (KeyEventHandler)Delegate.CreateDelegate(typeof(KeyEventHandler), k, "hsTextBox1_KeyDown");
            key(null, new KeyEventArgs(Keys.Down));
            // Down moves the selection to the second row, whose code is read before Enter takes it
            // and closes the form.
            string picked = (string)grid.Rows[1].Cells["StockID"].Value;
            key(null, new KeyEventArgs(Keys.Enter));
            Assert.Equal(picked, GlobalData.keyBoardSeleStockID);
            Assert.True(k.IsDisposed);
        }

        [Fact]
        public void KeyBoardWizardDoubleClickTakesTheRowAndClosesWithoutError()
        {
            System.Reflection.BindingFlags f = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            DataGridView grid;
            KeyBoardForm k = ShownKeyBoard("6000", out grid);
            // the grid's window gets a double-click on the second row: down, up, double-click down, up
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, 1, false);
            // lParam packs y in the high word and x in the low word, 5 pixels inside the cell: a
            // cell at left 40, top 22 gives (27 << 16) | 45.
            IntPtr at = (IntPtr)((cell.Top + 5) << 16 | (cell.Left + 5));
            // Win32 left-button messages: 0x201 down, 0x202 up, 0x203 double-click; wParam is 1
            // (button held) for the down messages and 0 for the ups.
            foreach (int msg in new[] { 0x201, 0x202, 0x203, 0x202 })
                typeof(Control).GetMethod("WndProc", f).Invoke(grid, new object[] { Message.Create(grid.Handle, msg, (IntPtr)(msg == 0x202 ? 0 : 1), at) });
            Pump(200);
            // The second row for "6000" is 600001.
            Assert.Equal("600001", GlobalData.keyBoardSeleStockID);
            Assert.True(k.IsDisposed);
        }

        [Fact]
        public void KeyBoardWizardWithNoMatchIgnoresDownAndReturn()
        {
            DataGridView grid;
            // "9999" matches no row, so Down and Enter must leave the form open; it is closed here
            // by the test.
            KeyBoardForm k = ShownKeyBoard("9999", out grid);
            KeyEventHandler key = (KeyEventHandler)Delegate.CreateDelegate(typeof(KeyEventHandler), k, "hsTextBox1_KeyDown");
            key(null, new KeyEventArgs(Keys.Down));
            key(null, new KeyEventArgs(Keys.Enter));
            Assert.False(k.IsDisposed);
            k.Close();
        }

        [Fact]
        public void TickAndPriceTablesAtAnExactPageMultipleEndOnAFullPage()
        {
            // 1 gives two tick columns a page; reset to 0 in finally.
            GlobalData.isFullOrNormal = 1;    // two tick columns a page
            // (81 - 58) / 23 = 1 row per column, so with two columns a page holds 2 ticks.
            GlobalData.quoteHeight = 58 + 23; // one row a column: 2 ticks a page
            try
            {
                List<DataTable> pages;
                // the market adds a tick every 100 ms: wait for an even count
                while ((pages = GlobalData.getFenBiDT(Code, -1)) != null && GlobalData.dataCunt % 2 == 1) Thread.Sleep(50);
                // With an even count the pages divide exactly: 10 ticks give 5 pages, and the last
                // page holds a full 2 rows.
                Assert.Equal(GlobalData.dataCunt / 2, GlobalData.pageCount);
                Assert.Equal(2, pages.Sum(t => t.Rows.Count));

                int prices = GlobalData.tickDirectionFenJiaDic.Count;
                // (58 + 23 * (prices + 1) - 58) / 23 = prices + 1 rows, one more than the price
                // count, so every price fits on page 1.
                GlobalData.quoteHeight = 58 + 23 * (prices + 1); // all prices on one page
                Assert.Equal(prices, GlobalData.getFenJiaDT(1).Sum(t => t.Rows.Count));
                Assert.Equal(1, GlobalData.pageCountFenJia);
            }
            finally
            {
                GlobalData.isFullOrNormal = 0;
            }
        }

        [Fact]
        public void TickOnAFullPageStillGoesToThePriceTable()
        {
            // One row per column; the width 800 gives the four columns that the four tables below
            // fill.
            GlobalData.quoteHeight = 58 + 23; // one row a column
            GlobalData.quoteWeight = 800;
            GlobalData.pageCount = 1;
            // a page whose four columns are full
            List<DataTable> pages = new List<DataTable>();
            for (int i = 0; i < 4; i++)
            {
                DataTable t = new DataTable();
                foreach (string c in new[] { "time", "price", "xiaosanjiao", "direction", "amount" }) t.Columns.Add(c, typeof(string));
                t.Rows.Add("09:30:0" + i, "20.00", "", "B", "100");
                pages.Add(t);
            }
            TickDirecForm form = new TickDirecForm(pages, 20m, Code);
            try
            {
                form.Show();
                Pump(200);
                decimal price = 98.76m;
                // Earlier runs may already have traded at 98.76, so the amount is compared against
                // what was there before, or 0 when the price is absent.
                decimal before = GlobalData.tickDirectionFenJiaDic.ContainsKey(price) ? GlobalData.tickDirectionFenJiaDic[price].businessAmount : 0;
                // The tick line's fields are time, price, amount, direction and code; its 700 must
                // be added to the amount at 98.76 even though the page has no free row.
                form.AsynTime_SendSuccess("09:31:00,98.76,700,B," + Code, null);
                Assert.True(GlobalData.tickDirectionFenJiaDic.ContainsKey(price), "trade not in the price table");
                Assert.Equal(before + 700, GlobalData.tickDirectionFenJiaDic[price].businessAmount);
            }
            finally
            {
                form.Close();
                GlobalData.isShowFenBi = false;
            }
        }

        [Fact]
        public void AdapterAloneLoadsTheBookAndDrawsNoMadeUpOrder()
        {
            System.Reflection.BindingFlags f = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (Form host = new Form())
            {
                UCQuoteEx uc = new UCQuoteEx();
                host.Controls.Add(uc);
                host.Show();
                // No StockNo is set, so the control shows its first stock once the adapter is
                // assigned.
                uc.H5 = GlobalData.H5; // no code set: the first stock is shown
                GlobalData.H5.ChangeMarketTypeEvent = null;
                Assert.True(uc.stockInfoPanel.LastPrice > 0, "no snapshot in the stock info panel");
                // no order or deal that nobody placed is drawn on the time line
                Assert.Empty((System.Collections.IList)typeof(Alnonex.Framework.Quote.TimeLineChart).GetField("orders", f).GetValue(uc.timeLineChart));
                Assert.Empty((System.Collections.IList)typeof(Alnonex.Framework.Quote.TimeLineChart).GetField("deals", f).GetValue(uc.timeLineChart));
                host.Close();
            }
        }

        /// <summary>A market without a lunch break (its trading-time row has no break time) still gets the status-bar clock.</summary>
        [Fact]
        public void ClockRunsForAMarketWithoutABreak()
        {
            System.Reflection.BindingFlags f = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The trading-time row for the first market number is found with a DataTable filter
            // expression; its BreakTime is saved and put back in finally.
            DataRow market = GlobalData.dtTradeTime.Select("MarketType = '" + GlobalData.marketTypes[0] + "'")[0];
            object breakTime = market["BreakTime"];
            // An empty BreakTime stands for a market with no lunch break.
            market["BreakTime"] = "";
            try
            {
                using (Form host = new Form())
                {
                    aView view = new aView();
                    host.Controls.Add(view);
                    IntPtr handle = view.Handle;
                    ToolStripItem clock = (ToolStripItem)typeof(aView).GetField("toolStripLabel1", f).GetValue(view);
                    // setSysTime is private and started by reflection; the clock label is then
                    // polled for up to 8 seconds, pumping 100 ms at a time, until its text parses
                    // as a date and time.
                    typeof(aView).GetMethod("setSysTime", f).Invoke(view, null);
                    DateTime end = DateTime.Now.AddSeconds(8);
                    DateTime shown;
                    while (!DateTime.TryParse(clock.Text, out shown) && DateTime.Now < end) Pump(100);
                    Assert.True(DateTime.TryParse(clock.Text, out shown), "clock: " + clock.Text);
                    host.Close();
                }
            }
            finally { market["BreakTime"] = breakTime; }
        }
    }
}
