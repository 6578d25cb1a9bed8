/*
 * Tests the trading view's order and query screens from end to end. Each test builds a new fixture
 * F, which signs in as 10001. The test then opens a screen through the view's left-menu handler by
 * reflection and drives its controls or hook methods. Finally it pumps the message loop until the
 * screen's grid, or the server's own reply, shows the expected change. Orders placed with f.Place
 * give the screens something to find, and f.Query reads the server directly so the screen's
 * figures can be compared with it. Dialogs the fixture's watchdog closed are collected in
 * f.Dialogs and put into each failure message.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;
using Xunit;
using F = Trade.Orders.Tests.TradeViewFixture;

namespace Trade.Orders.Tests
{
    /// <summary>
    /// The order and query jobs of the trading view, each opened from its left-menu handler in aView
    /// and driven through the screen's hook, against the stand-in trade server.
    /// </summary>
    public class OrderJobsTests
    {
        /// <summary>
        /// Reads the first row of the server's 619014 reply, which carries the enable_balance,
        /// fetch_balance, market_value and asset_balance columns the tests compare against the
        /// screens.
        /// </summary>
        static DataRow Fund(F f) { return f.Query(619014).Rows[0]; }
        static decimal Enable(F f) { return Convert.ToDecimal(Fund(f)["enable_balance"]); }
        /// <summary>
        /// Looks up the enable_amount of one code in the 619008 reply. When the code has no row,
        /// FirstOrDefault gives 0, so a missing holding reads as zero sellable shares rather than
        /// throwing.
        /// </summary>
        static decimal EnableAmount(F f, string code)
        {
            return f.Query(619008).Rows.Cast<DataRow>().Where(r => Convert.ToString(r["otc_code"]) == code).Select(r => Convert.ToDecimal(r["enable_amount"])).FirstOrDefault();
        }
        /// <summary>
        /// Finds a grid control on a screen by field name and returns its rows through F.GridTable.
        /// The result can be null when the grid has no data source yet, which is why every caller
        /// checks for null.
        /// </summary>
        static DataTable Grid(object screen, string gridName) { return F.GridTable(F.Get(screen, gridName)); }
        static bool HasCode(DataTable dt, string code)
        {
            // The null check lets this run inside PumpUntil polls that start before the grid is
            // bound: the poll keeps reporting false until the data arrives.
            return dt != null && dt.Rows.Cast<DataRow>().Any(r => Convert.ToString(r["otc_code"]) == code);
        }
        /// <summary>
        /// Reads the Value property by reflection, so it works for any up-down control. The cast
        /// throws unless that property is a decimal.
        /// </summary>
        static decimal Nup(object nup) { return (decimal)nup.GetType().GetProperty("Value").GetValue(nup, null); }
        static void SetNup(object nup, decimal v) { nup.GetType().GetProperty("Value").SetValue(nup, v, null); }
        /// <summary>
        /// Joins the texts of the dialogs the watchdog closed with " | ". The result is only used
        /// as the message of a failed assertion, to show what the screen complained about.
        /// </summary>
        static string NoDialogs(F f) { return string.Join(" | ", f.Dialogs); }

        /// <summary>资金持仓 (left menu): opens it and gives the funds row its grid shows.</summary>
        static DataRow ShownFund(F f)
        {
            // Clicking the funds menu entry triggers the query asynchronously. The grid is polled
            // for up to 5000 ms, and only then is its first row read; reading earlier would index
            // an empty table.
            F.Call(f.View, "btnFund_Click", null, EventArgs.Empty);
            object hold = F.Get(f.UcTrade, "UcHold1");
            Assert.True(F.PumpUntil(() => Grid(hold, "DgvAssetsInfo").Rows.Count > 0, 5000), NoDialogs(f));
            return Grid(hold, "DgvAssetsInfo").Rows[0];
        }

        /// <summary>
        /// Passes only if the holding 600001 reaches the DgvHoldAmount2 grid and no dialog was
        /// raised on the way.
        /// </summary>
        [Fact]
        public void HoldingsQueryFillsGrid()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnFund_Click", null, EventArgs.Empty);
                object hold = F.Get(f.UcTrade, "UcHold1");
                Assert.True(F.PumpUntil(() => HasCode(Grid(hold, "DgvHoldAmount2"), "600001"), 5000), NoDialogs(f));
                Assert.Empty(f.Dialogs);
            }
        }

        [Fact]
        public void FundsQueryShowsAvailableFunds()
        {
            using (F f = new F())
            {
                // The figure the funds screen shows must equal what the server reports directly,
                // so the grid column has to come from the same enable_balance field.
                Assert.Equal(Enable(f), Convert.ToDecimal(ShownFund(f)["enable_balance"]));
            }
        }

        [Fact]
        public void FundsRowAndTransferableCashFollowADealAndACancel()
        {
            using (F f = new F())
            {
                // Taken before any order is placed, so the expected figures below are this row
                // plus the deal's effect.
                DataRow before = Fund(f);
                // a deal turns 2100 of cash into 100 x 600002 at 21; a buy placed and cancelled leaves it so
                f.Place("10002", "888888", "600002", 100, 21m, "0S0");
                // This buy matches the counterparty's sell placed just above, at 100 x 21. The
                // next line places a second buy of 10 at 20 and cancels it at once with 619004,
                // using the entrust_no that Place returns, so the cancelled order should leave no
                // trace in the figures.
                f.Place("10001", "123456", "600002", 100, 21m, "0B0");
                f.Ask(619004, "10001", "123456", "10001", "entrust_no", f.Place("10001", "123456", "600002", 10, 20m, "0B0"));
                // Worked: only the deal moves cash. With fetch_balance at X beforehand, it becomes
                // X - 2100, market_value rises by the same 2100, and asset_balance stays equal
                // because cash became shares of the same value.
                decimal fetch = Convert.ToDecimal(before["fetch_balance"]) - 2100m;
                DataRow row = ShownFund(f);
                Assert.Equal(fetch, Convert.ToDecimal(row["fetch_balance"]));
                Assert.Equal(Convert.ToDecimal(before["market_value"]) + 2100m, Convert.ToDecimal(row["market_value"]));
                Assert.Equal(Convert.ToDecimal(before["asset_balance"]), Convert.ToDecimal(row["asset_balance"]));
                // 交易所转银行: 可转金额
                F.Call(f.View, "btnLeftExToBank_LinkClicked", null, null);
                Control canMove = (Control)F.Get(F.Get(f.UcTrade, "UcExToBank1"), "HsLabel52");
                Assert.True(F.PumpUntil(() => canMove.Text != "" && Convert.ToDecimal(canMove.Text) == fetch, 5000), canMove.Text + "; " + NoDialogs(f));
            }
        }

        [Fact]
        public void BuyShowsInTodaysOrdersLowersFundsAndRevokeGivesThemBack()
        {
            using (F f = new F())
            {
                decimal before = Enable(f);
                // left menu: buy
                F.Call(f.View, "btnBuy_Click", null, EventArgs.Empty);
                object buy = F.Get(f.UcTrade, "PanelBuy");
                ((Control)F.Get(buy, "TextBoxStockCodeBuy")).Text = "600002";
                // The price and amount are entered in the controls first because doBuy is called
                // with only the code, the empty second argument and otcexch_type.
                SetNup(F.Get(buy, "NupBuyPrice"), 10m);
                SetNup(F.Get(buy, "NupBuyAmount"), 3m);
                // the buy screen's doBuy hook, as UCBuy raises it once the order is confirmed
                string otcexchType = (string)F.Call(f.View, "getOtcexchType", "600002");
                // doBuy is given this otcexch_type, so the test stops here with a clear message
                // rather than sending an order with an empty type.
                Assert.False(string.IsNullOrEmpty(otcexchType), "no otcexch_type for 600002");
                F.Call(f.View, "doBuy", "600002", "", otcexchType);
                // The order goes out asynchronously: the test first waits until funds fall at all,
                // then checks the exact drop. Worked: 3 at 10 freezes 3 x 10 = 30.
                Assert.True(F.PumpUntil(() => Enable(f) < before, 5000), "available funds not lowered; dialogs: " + NoDialogs(f));
                Assert.Equal(before - 30m, Enable(f));

                // left menu: today's orders
                F.Call(f.View, "btnNowDayOrder_Click", null, EventArgs.Empty);
                object order = F.Get(f.UcTrade, "UcOrder1");
                // Today's orders must list the code that was just bought, showing the order
                // reached the server and came back in the query.
                Assert.True(F.PumpUntil(() => HasCode(Grid(order, "DgvRevokeDealOrder"), "600002"), 5000), "order not in today's orders");

                // left menu: revoke, all buys
                F.Call(f.View, "btnRevoke_Click", null, EventArgs.Empty);
                object revoke = F.Get(f.UcTrade, "UcRevoke1");
                Assert.True(F.PumpUntil(() => HasCode(Grid(revoke, "DgvRevokeDeal"), "600002"), 5000), "revoke grid empty");
                // Cancelling all buys must release the frozen 30, so available funds return
                // exactly to the figure read before the buy.
                F.Call(revoke, "btnCancleAllBuy_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => Enable(f) == before, 5000), "revoke did not give the funds back; dialogs: " + NoDialogs(f));
            }
        }

        /// <summary>全部 on the buy screen puts the whole max buy, far over 100, into the amount.</summary>
        [Fact]
        public void BuyAllTakesAMaxBuyOverAHundred()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnBuy_Click", null, EventArgs.Empty);
                object buy = F.Get(f.UcTrade, "PanelBuy");
                // The buy unit is a static setting, so it is set as choosing the code would set
                // it. It is set back to 0 straight after the click because later tests read the
                // same global.
                GlobalData.buyUnit = tradeBizUnity.getBuyUnit("600001");   // as picking the code sets it
                ((Control)F.Get(buy, "tbMaxbuy")).Text = "9718";
                F.Call(buy, "hsButton2_Click", null, EventArgs.Empty);
                GlobalData.buyUnit = 0;
                // The whole figure 9718 must land in the amount, not a value limited to 100 or
                // rounded down to a unit.
                Assert.Equal(9718m, Nup(F.Get(buy, "NupBuyAmount")));
            }
        }

        [Fact]
        public void RevokeAllSellsGivesSharesBack()
        {
            using (F f = new F())
            {
                decimal before = EnableAmount(f, "600001");
                // A sell order of 50 freezes 50 sellable shares at once, as the next line checks
                // against the server before any screen is opened.
                f.Place("10001", "123456", "600001", 50, 30m, "0S0");
                Assert.Equal(before - 50, EnableAmount(f, "600001"));
                F.Call(f.View, "btnRevoke_Click", null, EventArgs.Empty);
                object revoke = F.Get(f.UcTrade, "UcRevoke1");
                Assert.True(F.PumpUntil(() => HasCode(Grid(revoke, "DgvRevokeDeal"), "600001"), 5000), "revoke grid empty; " + NoDialogs(f));
                F.Call(revoke, "btnCancleAllSell_Click", null, EventArgs.Empty);
                // Cancelling all sells must bring the sellable amount of 600001 back to its
                // starting value.
                Assert.True(F.PumpUntil(() => EnableAmount(f, "600001") == before, 5000), "shares not given back; " + NoDialogs(f));
            }
        }

        [Fact]
        public void RevokeAllCancelsEveryOpenOrder()
        {
            using (F f = new F())
            {
                decimal before = Enable(f);
                // Two buys at 10: 1 x 10 + 2 x 10 = 30 frozen, which the next assertion checks
                // before the cancel.
                f.Place("10001", "123456", "600002", 1, 10m, "0B0");
                f.Place("10001", "123456", "600002", 2, 10m, "0B0");
                Assert.Equal(before - 30m, Enable(f));
                F.Call(f.View, "btnRevoke_Click", null, EventArgs.Empty);
                object revoke = F.Get(f.UcTrade, "UcRevoke1");
                // At least two rows are needed because both placed orders must be listed before
                // cancel-all runs. The grid is fetched twice because the first call may still
                // return null.
                Assert.True(F.PumpUntil(() => Grid(revoke, "DgvRevokeDeal") != null && Grid(revoke, "DgvRevokeDeal").Rows.Count >= 2, 5000), "revoke grid; " + NoDialogs(f));
                F.Call(revoke, "btnCancleAll_Click", null, EventArgs.Empty);
                // Only a cancel of every open order releases the full 30.
                Assert.True(F.PumpUntil(() => Enable(f) == before, 5000), "funds not back; " + NoDialogs(f));
            }
        }

        [Fact]
        public void TodaysDealsShowAMatchedOrder()
        {
            using (F f = new F())
            {
                // the counterparty sells, the demo client buys at that price: one deal each
                f.Place("10002", "888888", "600002", 4, 21m, "0S0");
                // Same code, amount and price as the sell above, so the two orders match and make
                // a deal, which today's deals grid must then show.
                f.Place("10001", "123456", "600002", 4, 21m, "0B0");
                F.Call(f.View, "btnDeal_Click", null, EventArgs.Empty);
                object deal = F.Get(f.UcTrade, "UcTransaction1");
                Assert.True(F.PumpUntil(() => HasCode(Grid(deal, "DgvNowDayDeal"), "600002"), 5000), "deal not shown; " + NoDialogs(f));
            }
        }

        [Fact]
        public void OrderHistoryShowsSeededOrdersAndRollsUp()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnLeftHistoryOrder_LinkClicked", null, null);
                object hist = F.Get(f.UcTrade, "UcOrderHistory1");
                object start = F.Get(hist, "DtpHistoryOrderStart");
                // The start of the query range is moved back so that the seeded history orders
                // fall inside the range the query covers.
                start.GetType().GetProperty("Value").SetValue(start, new DateTime(2026, 11, 1), null);
                F.Call(hist, "btnHistoryOrderQuery_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => HasCode(Grid(hist, "DgvHistoryOrder"), "600001"), 5000), "history orders; " + NoDialogs(f));
                // Switches the grid to its roll-up view. The roll-up grid dgvHistoryOrderHZ must
                // then hold at least one row built from the history rows.
                F.Call(hist, "cancelSummeryHistoryOrder");
                DataTable byCode = F.GridTable(F.Get(hist, "dgvHistoryOrderHZ"));
                Assert.True(byCode != null && byCode.Rows.Count > 0, "no roll-up by code");
            }
        }

        [Fact]
        public void DealHistoryShowsSeededDeals()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnLeftHistoryDeal_LinkClicked", null, null);
                object hist = F.Get(f.UcTrade, "UcTransactionHistory1");
                object start = F.Get(hist, "DtpHistoryDealStart");
                // As in the order history test, the start date is moved back so that the seeded
                // deals are inside the queried range.
                start.GetType().GetProperty("Value").SetValue(start, new DateTime(2026, 11, 1), null);
                F.Call(hist, "btnHistoryDealQuery_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => HasCode(Grid(hist, "DgvHistoryDeal"), "600001"), 5000), "history deals; " + NoDialogs(f));
            }
        }
    
        [Fact]
        public void SellLowersSellableSharesAndShowsInRevoke()
        {
            using (F f = new F())
            {
                decimal before = EnableAmount(f, "600001");
                // left menu: sell
                F.Call(f.View, "btnSell_Click", null, EventArgs.Empty);
                object sell = F.Get(f.UcTrade, "PanelSell");
                // setTextCode fills in the code as picking it on the screen would, before price
                // and amount are set on the sell panel's controls.
                F.Call(f.View, "setTextCode", "600001");
                SetNup(F.Get(sell, "NudSellPrice"), 30m);
                SetNup(F.Get(sell, "SellAmount"), 20m);
                // the sell screen's doSell hook
                F.Call(f.View, "doSell", "600001", 20m, 30m, "");
                Assert.True(F.PumpUntil(() => EnableAmount(f, "600001") == before - 20, 5000), "sellable shares not lowered; dialogs: " + NoDialogs(f));
                F.Call(f.View, "btnRevoke_Click", null, EventArgs.Empty);
                object revoke = F.Get(f.UcTrade, "UcRevoke1");
                // An open sell can be cancelled, so it must also appear on the revoke screen.
                Assert.True(F.PumpUntil(() => HasCode(Grid(revoke, "DgvRevokeDeal"), "600001"), 5000), "sell not in revoke grid");
            }
        }

        [Fact]
        public void InvestorBuyPlacesAnOrder()
        {
            using (F f = new F())
            {
                decimal before = Enable(f);
                F.Call(f.View, "btnLeftInvestorBuy_LinkClicked", null, null);
                object ib = F.Get(f.UcTrade, "UcInvestorBuy1");
                F.Call(f.View, "setTextCode", "600002");
                SetNup(F.Get(f.View, "nudInvestorBuyPrice"), 10m);
                SetNup(F.Get(f.View, "nudInvestorBuyAmount"), 2m);
                // Worked: 2 at 10 freezes 2 x 10 = 20, so available funds must fall by exactly 20.
                F.Call(f.View, "doInvestorBuy", "600002", 2m, 10m);
                Assert.True(F.PumpUntil(() => Enable(f) == before - 20m, 5000), "investor buy did not freeze funds; dialogs: " + NoDialogs(f));
            }
        }

        [Fact]
        public void InvestorSellPlacesAnOrder()
        {
            using (F f = new F())
            {
                decimal before = EnableAmount(f, "600001");
                F.Call(f.View, "btnLeftInvestorSell_LinkClicked", null, null);
                F.Call(f.View, "setTextCode", "600001");
                SetNup(F.Get(f.View, "nudInvestorSellPrice"), 30m);
                SetNup(F.Get(f.View, "nudInvestorSellAmount"), 5m);
                // Freezing 5 shares for the sell lowers sellable 600001 by exactly 5.
                F.Call(f.View, "doInvestorSell", "600001", "", 5m, 30m);
                Assert.True(F.PumpUntil(() => EnableAmount(f, "600001") == before - 5, 5000), "investor sell did not freeze shares; dialogs: " + NoDialogs(f));
            }
        }

        /// <summary>An Excel sheet in the pre-buy/pre-sell import layout (headers as UCPreBuy names them); cell, if given, gets text instead.</summary>
        static string PreOrderSheet(string code, string name, decimal price, decimal amount, string prop, int cell = -1, string text = null)
        {
            // A fresh temp file name from a GUID in "N" format (32 hex digits) keeps parallel or
            // repeated runs from sharing one sheet.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "preorder_" + Guid.NewGuid().ToString("N") + ".xlsx");
            NPOI.XSSF.UserModel.XSSFWorkbook wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = wb.CreateSheet("Sheet1");
            // Nine header columns. The code and name headers are prefixed with
            // GlobalData.productName, so they follow whatever product name is set at runtime.
            string[] head = { "选择", "订单号", "订单日期", "订单时间", GlobalData.productName + "代码", GlobalData.productName + "名称", "下单价格", "下单数量", "交易属性" };
            // The values line up with the headers by index: 0 is the tick cell ("True"), 4 the
            // code, 6 the price, 7 the amount and 8 the trade property. The date column gets
            // today's date as yyyyMMdd.
            string[] row = { "True", "", DateTime.Now.ToString("yyyyMMdd"), "", code, name, price.ToString(), amount.ToString(), prop };
            // Lets a test put unusual text into one cell, for example cell 6 as "¥33" or cell 0 as
            // "", while the rest of the row stays valid.
            if (cell >= 0) row[cell] = text;
            NPOI.SS.UserModel.IRow h = sheet.CreateRow(0), r = sheet.CreateRow(1);
            for (int i = 0; i < head.Length; i++)
            {
                h.CreateCell(i).SetCellValue(head[i]);
                r.CreateCell(i).SetCellValue(row[i]);
            }
            // The workbook is written into the file stream, and the using block closes the file so
            // the screen can open it.
            using (System.IO.FileStream fs = System.IO.File.Create(file)) wb.Write(fs);
            return file;
        }

        /// <summary>
        /// A pre-order screen opened from the left menu imports a sheet into its grid, ticks all rows and sends them.
        /// </summary>
        static void PreOrderImportedFromExcelIsSent(string menu, string screen, string grid, string tickAll, string send, decimal price, decimal amount, string prop)
        {
            using (F f = new F())
            {
                // The pre-order menu handlers are link-click handlers, so null sender and null
                // args are passed. The 500 ms pump lets the screen load before the import.
                F.Call(f.View, menu, null, null);
                F.Pump(500);
                object pre = F.Get(f.UcTrade, screen);
                // The watchdog types FileToOpen into the open-file dialog that the import button
                // shows, then clicks Open. That is how the sheet reaches the screen without a
                // user.
                string sheet = f.FileToOpen = PreOrderSheet("600001", "青花瓷瓶", price, amount, prop);
                F.Call(pre, "btnExcelImport_Click", null, EventArgs.Empty);
                // The row counts as imported only when both the code and the price arrived. This
                // proves the price cell was parsed, not just that a row appeared.
                Func<DataTable, bool> imported = dt => dt != null && dt.Rows.Cast<DataRow>().Any(r => Convert.ToString(r["otc_code"]) == "600001" && Convert.ToDecimal(r["entrust_price"]) == price);
                Assert.True(F.PumpUntil(() => imported(Grid(pre, grid)), 3000), "import did not fill " + grid + "; dialogs: " + NoDialogs(f));
                F.Call(pre, tickAll, null, EventArgs.Empty);
                F.Call(pre, send, null, EventArgs.Empty);
                // Sent means the server's 619005 reply lists an order with the same code, price
                // and amount as the sheet.
                Assert.True(F.PumpUntil(() => f.Query(619005).Rows.Cast<DataRow>().Any(r => Convert.ToString(r["otc_code"]) == "600001" && Convert.ToDecimal(r["entrust_price"]) == price && Convert.ToDecimal(r["entrust_amount"]) == amount), 5000),
                    "imported pre-order not sent from " + screen + "; dialogs: " + NoDialogs(f));
                System.IO.File.Delete(sheet);
            }
        }

        [Fact]
        public void PreBuyImportedFromExcelIsSent()
        {
            // tick all (预买全选), then send the ticked rows (确认下单)
            PreOrderImportedFromExcelIsSent("btnLeftMaiDanBuy_LinkClicked", "UcPreBuy1", "dgvMaiDanBuy", "btnBuyAllCheck_Click", "btnMaiDanHuiXieBuy_Click", 12m, 3m, "0B0");
        }

        [Fact]
        public void PreSellImportedFromExcelIsSent()
        {
            PreOrderImportedFromExcelIsSent("btnLeftMaiDanSell_LinkClicked", "UcPreSell1", "dgvMaiDanSell", "btnSellAllCheck_Click", "btnMaiDanHuiXieSell_Click", 33m, 4m, "0S0");
        }

        [Fact]
        public void RevokeOneCancelsOnlyTheTickedOrder()
        {
            using (F f = new F())
            {
                // The entrust numbers Place returns identify each order in the revoke grid and in
                // the server's replies.
                string first = f.Place("10001", "123456", "600002", 1, 10m, "0B0");
                string second = f.Place("10001", "123456", "600002", 2, 10m, "0B0");
                F.Call(f.View, "btnRevoke_Click", null, EventArgs.Empty);
                object revoke = F.Get(f.UcTrade, "UcRevoke1");
                Assert.True(F.PumpUntil(() => Grid(revoke, "DgvRevokeDeal") != null && Grid(revoke, "DgvRevokeDeal").Rows.Count >= 2, 5000), "revoke grid; " + NoDialogs(f));
                foreach (DataRow r in Grid(revoke, "DgvRevokeDeal").Rows)
                    r["check"] = Convert.ToInt32(r["entrust_no"]) == Convert.ToInt32(first);
                F.Call(revoke, "btnCancleSingle_Click", null, EventArgs.Empty);
                // 619005: the orders still open
                Func<string, bool> open = no => f.Query(619005).Rows.Cast<DataRow>().Any(r => Convert.ToString(r["entrust_no"]) == no);
                // The second order is checked only after the first is gone, so a cancel that takes
                // too many orders is caught.
                Assert.True(F.PumpUntil(() => !open(first), 5000), "ticked order not cancelled; " + NoDialogs(f));
                Assert.True(open(second), "the unticked order was cancelled too");
            }
        }

        [Fact]
        public void DealHistoryRollsUpByCodeAndDay()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnLeftHistoryDeal_LinkClicked", null, null);
                object hist = F.Get(f.UcTrade, "UcTransactionHistory1");
                object start = F.Get(hist, "DtpHistoryDealStart");
                start.GetType().GetProperty("Value").SetValue(start, new DateTime(2026, 11, 1), null);
                F.Call(hist, "btnHistoryDealQuery_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => HasCode(Grid(hist, "DgvHistoryDeal"), "600001"), 5000), "history deals; " + NoDialogs(f));
                // Switches to the roll-up by code and then to the roll-up by day. Both fill the
                // same dgvHistoryDealHZ grid, so it is read again after each switch.
                F.Call(hist, "setHistoryDealView");
                DataTable byCode = F.GridTable(F.Get(hist, "dgvHistoryDealHZ"));
                Assert.True(byCode != null && byCode.Rows.Count > 0, "no roll-up by code");
                F.Call(hist, "setCancelHistoryDealView");
                DataTable byDay = F.GridTable(F.Get(hist, "dgvHistoryDealHZ"));
                Assert.True(byDay != null && byDay.Rows.Count > 0, "no roll-up by day");
            }
        }

        /// <summary>机构卖出: Down in the amount box below one lot stops at 0 (it set a negative value, which the box refuses by throwing).</summary>
        [Fact]
        public void InvestorSellAmountDownBelowOneLotStopsAtZero()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnLeftInvestorSell_LinkClicked", null, null);
                // The lot size is global, so the old value is kept and restored in finally even
                // when the assertion fails.
                decimal lot = GlobalData.sellUnit;
                GlobalData.sellUnit = 100m;
                try
                {
                    object amount = F.Get(f.View, "nudInvestorSellAmount");
                    SetNup(amount, 50m);
                    // Worked: 50 is below one lot of 100, so Down must stop at 0 instead of giving
                    // 50 - 100 = -50, which the box would refuse.
                    F.Call(f.View, "nudInvestorSellAmount_KeyDown", amount, new KeyEventArgs(Keys.Down));
                    Assert.Equal(0m, Nup(amount));
                }
                finally { GlobalData.sellUnit = lot; }
            }
        }

        /// <summary>预卖 sends an imported row whose price cell reads "¥33" (converting that text threw, and nothing was sent).</summary>
        [Fact]
        public void PreSellSendsAnImportedPriceWithTheCurrencySign()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnLeftMaiDanSell_LinkClicked", null, null);
                F.Pump(500);
                object pre = F.Get(f.UcTrade, "UcPreSell1");
                // Cell 6 is the price column, whose text here carries the currency sign. The order
                // must still go out at 33.
                string sheet = f.FileToOpen = PreOrderSheet("600001", "青花瓷瓶", 33m, 4m, "0S0", 6, "¥33");   // 下单价格
                F.Call(pre, "btnExcelImport_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => HasCode(Grid(pre, "dgvMaiDanSell"), "600001"), 3000), "import did not fill the grid; dialogs: " + NoDialogs(f));
                F.Call(pre, "btnSellAllCheck_Click", null, EventArgs.Empty);
                F.Call(pre, "btnMaiDanHuiXieSell_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => f.Query(619005).Rows.Cast<DataRow>().Any(r => Convert.ToString(r["otc_code"]) == "600001" && Convert.ToDecimal(r["entrust_price"]) == 33m), 5000),
                    "pre-sell not sent; dialogs: " + NoDialogs(f));
                System.IO.File.Delete(sheet);
            }
        }

        [Fact]
        public void BuyAmountBelowOneUnitGoesToZeroOnDownKey()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnBuy_Click", null, EventArgs.Empty);
                object buy = F.Get(f.UcTrade, "PanelBuy");
                GlobalData.buyUnit = 100m;
                try
                {
                    SetNup(F.Get(buy, "NupBuyAmount"), 50m);
                    // With a unit of 100, Down on 50 must give 0, not -50. The unit is reset to 0
                    // in finally for the tests that follow.
                    F.Call(buy, "nupBuyAmount_KeyDown", null, new KeyEventArgs(Keys.Down));
                    Assert.Equal(0m, Nup(F.Get(buy, "NupBuyAmount")));
                }
                finally { GlobalData.buyUnit = 0; }
            }
        }

        [Fact]
        public void EmptyBuyReplyEnablesTheBuyButtonAgain()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnBuy_Click", null, EventArgs.Empty);
                Control button = (Control)F.Get(F.Get(f.UcTrade, "PanelBuy"), "BtnBuy");
                // The handler of an empty reply must turn the button back on even though the reply
                // has no rows.
                button.Enabled = false;   // as placing the order leaves it
                F.Call(f.View, "DealBuyOptData", new DataTable());
                Assert.True(F.PumpUntil(() => button.Enabled, 5000), "buy button still disabled; " + NoDialogs(f));
            }
        }

        [Fact]
        public void DownOnASellAmountBelowOneUnitGoesToZero()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnSell_Click", null, EventArgs.Empty);
                object sell = F.Get(f.UcTrade, "PanelSell");
                NumericUpDown amount = (NumericUpDown)F.Get(sell, "SellAmount");
                decimal unit = GlobalData.sellUnit;
                // The old unit is kept and restored in finally because other tests read the same
                // static setting.
                GlobalData.sellUnit = 100;
                try
                {
                    amount.Value = 50;
                    // The control itself is passed as the sender. Worked: with a unit of 100, Down
                    // on 50 must give 0.
                    F.Call(sell, "sellAmount_KeyDown", amount, new KeyEventArgs(Keys.Down));
                    Assert.Equal(0m, amount.Value);
                }
                finally { GlobalData.sellUnit = unit; }
            }
        }

        /// <summary>预买: an imported row whose 选择 cell is blank comes in unticked, so 确认下单 asks for a tick (reading the blank tick threw).</summary>
        [Fact]
        public void PreBuyImportedRowWithABlankTickAsksForATick()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnLeftMaiDanBuy_LinkClicked", null, null);
                F.Pump(500);
                object pre = F.Get(f.UcTrade, "UcPreBuy1");
                // Cell 0 is the tick column, here blank. The import must still fill the grid, with
                // the row unticked.
                string sheet = f.FileToOpen = PreOrderSheet("600001", "青花瓷瓶", 12m, 3m, "0B0", 0, "");   // 选择
                F.Call(pre, "btnExcelImport_Click", null, EventArgs.Empty);
                Assert.True(F.PumpUntil(() => HasCode(Grid(pre, "dgvMaiDanBuy"), "600001"), 3000), "import did not fill the grid; dialogs: " + NoDialogs(f));
                F.Call(pre, "btnMaiDanHuiXieBuy_Click", null, EventArgs.Empty);
                // Instead of sending, the screen must show a prompt asking for a row to be ticked.
                // The watchdog records its text in f.Dialogs, where the test looks for it.
                Assert.True(F.PumpUntil(() => f.Dialogs.Any(d => d.Contains("请先勾选待确认下单的记录")), 3000), "dialogs: " + NoDialogs(f));
                System.IO.File.Delete(sheet);
            }
        }
    }
}
