/*
 * Exercises order flows through the shared buy panel: two plain buys in a row, a subscription
 * placed and cancelled, a purchaser subscription listed with its lottery row, and the captions of
 * the subscription archive grid. Each flow opens the buy screen first so the panel is wired,
 * switches to the mode's menu entry, fills price and amount, and fires the order. It then confirms
 * the result by querying the server directly instead of trusting the screen. Orders are found by
 * otc_code and entrust_amount, and their entrust_no then locates them in grids that show it
 * zero-padded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    /// <summary>Subscription (place, query, cancel) and the buy half of buy-and-sell side by side.</summary>
    public class SubscriptionAndBuySellTests
    {
        readonly ITestOutputHelper log;
        public SubscriptionAndBuySellTests(ITestOutputHelper log) { this.log = log; }

        static void SetNup(object nup, decimal v) { nup.GetType().GetProperty("Value").SetValue(nup, v, null); }

        /// <summary>申购归档 shows its columns under Chinese captions, as 申购查询 does (ColumnLayout.xml 619031).</summary>
        [Fact]
        public void SubscriptionArchive_ShowsChineseCaptions()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftShengGouFundHistory");
                // A fixed pump of 500 lets the archive screen set up its columns before they are
                // read.
                Harness.Pump(500);
                GridView grid = Harness.Get<GridView>(h.Screen("UcPurchaseFundHistory1"), "DgvShenGouFundViewHistory");
                Assert.NotEmpty(grid.Columns);
                // A caption passes when any of its characters is at or above U+4E00, the start of
                // the main CJK block; a caption without one fails and is given as the message.
                Assert.All(grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>(), c => Assert.True(c.Caption.Any(ch => ch >= 0x4e00), c.Caption));
            }
        }

        [Fact]
        public void BuyAndSell_TwoBuysInARow()
        {
            using (Harness h = new Harness())
            {
                // Each call re-queries 619014 and reads enable_balance from the first row, so it
                // always gives the current balance.
                Func<decimal> funds = () => Harness.Dec(h.Query(619014).Rows[0], "enable_balance");
                decimal before = funds();
                // Buy is opened before the side-by-side entry, the same order the other flows use
                // to get the panel wired.
                h.Menu("btnLeftBuy");
                // 双向委托 / 一键买卖: the buy half of the side-by-side screen; 下单 (619003) is enabled again after each buy
                h.Menu("btnLeftBuyAndSell");
                object buy = Harness.Get(Harness.Get(h.View, "ucTrade1"), "PanelBuy");
                Control max = Harness.Get<Control>(buy, "TbMaxbuy"), button = Harness.Get<Control>(buy, "BtnBuy");
                Harness.Get<Control>(buy, "TextBoxStockCodeBuy").Text = "600002";
                SetNup(Harness.Get(buy, "NupBuyPrice"), 10m);
                // A non-empty, non-zero max buy shows the code and price were taken before any
                // order is sent.
                Assert.True(Harness.PumpUntil(() => max.Text != "" && max.Text != "0"), "max buy not filled");
                // Two buys of 2 at price 10 must leave funds 20 below the start after the first
                // and 40 after the second; the second can only pass if BtnBuy was enabled again.
                for (int n = 1; n <= 2; n++)
                {
                    SetNup(Harness.Get(buy, "NupBuyAmount"), 2m);
                    Harness.Call(buy, "btnbuyOp_Click", null, EventArgs.Empty);
                    Assert.True(Harness.PumpUntil(() => funds() == before - 20m * n && button.Enabled), "buy " + n + " not placed or 下单 left disabled: " + string.Join(" | ", h.Boxes));
                }
                // Exactly two open orders for 600002 with amount 2 must exist; an earlier order
                // with the same values would break this count.
                Assert.Equal(2, h.Query(619005).Rows.Cast<DataRow>().Count(r => Convert.ToString(r["otc_code"]) == "600002" && Convert.ToString(r["entrust_amount"]) == "2"));
            }
        }

        [Fact]
        public void Subscription_IsPlaced_ShowsInQuery_AndCancels()
        {
            using (Harness h = new Harness())
            {
                // 申购: the buy panel in subscription mode; the hook UCBuy raises once confirmed (619020)
                h.Menu("btnLeftBuy");   // the view opens on buy, which wires the buy panel's hooks
                h.Menu("btnLeftShengGou");
                object buy = Harness.Get(Harness.Get(h.View, "ucTrade1"), "PanelBuy");
                SetNup(Harness.Get(buy, "NupBuyPrice"), 5m);
                SetNup(Harness.Get(buy, "NupBuyAmount"), 7m);
                // The exchange type is looked up for 700001 and passed to doBuy with an empty
                // second argument.
                string otcexchType = (string)Harness.Call(h.View, "getOtcexchType", "700001");
                Harness.Call(h.View, "doBuy", "700001", "", otcexchType);
                // Re-queries 619031 on every call, so the later status check sees the current row.
                Func<DataRow> mine = () => h.Query(619031).Rows.Cast<DataRow>()
                    .FirstOrDefault(r => Convert.ToString(r["otc_code"]) == "700001" && Convert.ToString(r["entrust_amount"]) == "7");
                Assert.True(Harness.PumpUntil(() => mine() != null), "subscription (619020) not placed: " + string.Join(" | ", h.Boxes));
                string entrustNo = Convert.ToString(mine()["entrust_no"]);

                // 申购查询 (619031): the grid fills; cancel the new row (619030)
                h.Menu("btnLeftShengGouFund");
                object uc = h.Screen("UcPurchaseFund1");
                GridView grid = Harness.Get<GridView>(uc, "DgvShenGouFundView");
                // the screen shows entrust_no zero-padded (changeOrderTimeSG)
                Func<int, bool> isMine = i => Convert.ToString(grid.GetDataRow(i)["entrust_no"]).TrimStart('0') == entrustNo;
                // TrimStart('0') turns a padded 000123 back into 123 for comparison with the raw
                // entrust_no.
                bool shown = Harness.PumpUntil(() => Enumerable.Range(0, grid.RowCount).Any(isMine));
                Assert.True(shown,
                    "subscription not in the query grid (619031)");
                // shenGouFund takes the grid row index, so the index must come from this same
                // grid.
                int at = Enumerable.Range(0, grid.RowCount).First(isMine);
                Harness.Call(h.View, "shenGouFund", at);
                // Status 6 is what the test takes as cancelled; mine is re-queried on each poll.
                Assert.True(Harness.PumpUntil(() => Convert.ToString(mine()["entrust_status"]) == "6"),
                    "subscription not cancelled (619030): " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        [Fact]
        public void PurchaserSubscription_IsPlaced_Listed_AndItsLotteryShown()
        {
            using (Harness h = new Harness())
            {
                // 采购商申购 goes the 新品申购 way: max buy (619001), 下单 (619020), 申购查询 (619052), 中签查询 (619054)
                h.Menu("btnLeftBuy");
                h.Menu("btnLeftCGSShengGou");
                object buy = Harness.Get(Harness.Get(h.View, "ucTrade1"), "PanelBuy");
                Control max = Harness.Get<Control>(buy, "TbMaxbuy");
                // The code is set through the view's setTextCode, not the text box, and the price
                // after it.
                Harness.CallWithoutQuote(h.View, "setTextCode", "700001");
                SetNup(Harness.Get(buy, "NupBuyPrice"), 5m);
                // A non-zero max shows the max-buy reply came back before the order is placed.
                Assert.True(Harness.PumpUntil(() => max.Text != "" && max.Text != "0"), "最大可预购 not filled");
                SetNup(Harness.Get(buy, "NupBuyAmount"), 7m);
                Harness.Call(buy, "btnbuyOp_Click", null, EventArgs.Empty);
                Func<DataRow> mine = () => h.Query(619052).Rows.Cast<DataRow>()
                    .FirstOrDefault(r => Convert.ToString(r["otc_code"]) == "700001" && Convert.ToString(r["entrust_amount"]) == "7");
                Assert.True(Harness.PumpUntil(() => mine() != null), "not placed: " + string.Join(" | ", h.Boxes));
                string entrustNo = Convert.ToString(mine()["entrust_no"]);

                h.Menu("btnLeftCGSShengGouFund");
                GridView grid = Harness.Get<GridView>(h.Screen("UcPurchaseFund1"), "DgvShenGouFundView");
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, grid.RowCount)
                    .Any(i => Convert.ToString(grid.GetDataRow(i)["entrust_no"]).TrimStart('0') == entrustNo)), "not listed (619052)");

                // the screen opens on the last 7 days; the seeded row is older, so the range is widened and queried again
                h.Menu("btnLeftCGSZhongQian");
                object uc = h.Screen("UcLottery1");
                GridView lucky = Harness.Get<GridView>(uc, "DgvZhongQianView");
                Harness.Get<Alnonex.Framework.HSControls.hsLabelDateTimePicker>(uc, "DtpZhongQianStartDate").Value = new DateTime(2000, 1, 1);
                Harness.Call(uc, "btnZhongQianQuery_Click", null, EventArgs.Empty);
                // lucky_no is compared as a string with the seeded 100037.
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, lucky.RowCount)
                    .Any(i => Convert.ToString(lucky.GetDataRow(i)["lucky_no"]) == "100037")), "seeded lottery row not shown (619054)");
            }
        }
    }
}
