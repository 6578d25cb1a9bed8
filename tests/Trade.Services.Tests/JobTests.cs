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
    public class JobTests
    {
        readonly ITestOutputHelper log;
        public JobTests(ITestOutputHelper log) { this.log = log; }

        static void SetNup(object nup, decimal v) { nup.GetType().GetProperty("Value").SetValue(nup, v, null); }

        /// <summary>申购归档 shows its columns under Chinese captions, as 申购查询 does (ColumnLayout.xml 619031).</summary>
        [Fact]
        public void SubscriptionArchive_ShowsChineseCaptions()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftShengGouFundHistory");
                Harness.Pump(500);
                GridView grid = Harness.Get<GridView>(h.Screen("UcPurchaseFundHistory1"), "DgvShenGouFundViewHistory");
                Assert.NotEmpty(grid.Columns);
                Assert.All(grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>(), c => Assert.True(c.Caption.Any(ch => ch >= 0x4e00), c.Caption));
            }
        }

        [Fact]
        public void BuyAndSell_BuyIsPlaced()
        {
            using (Harness h = new Harness())
            {
                Func<decimal> funds = () => Harness.Dec(h.Query(619014).Rows[0], "enable_balance");
                decimal before = funds();
                h.Menu("btnLeftBuy");
                // 双向委托: the buy half of the side-by-side screen, as UCBuy raises it once confirmed (619003)
                h.Menu("btnLeftBuyAndSell");
                object buy = Harness.Get(Harness.Get(h.View, "ucTrade1"), "PanelBuy");
                Harness.Get<Control>(buy, "TextBoxStockCodeBuy").Text = "600002";
                SetNup(Harness.Get(buy, "NupBuyPrice"), 10m);
                SetNup(Harness.Get(buy, "NupBuyAmount"), 2m);
                Harness.Call(h.View, "doBuy", "600002", "", (string)Harness.Call(h.View, "getOtcexchType", "600002"));
                Assert.True(Harness.PumpUntil(() => funds() == before - 20m), "buy not placed: " + string.Join(" | ", h.Boxes));
                Assert.Contains(h.Query(619005).Rows.Cast<DataRow>(), r => Convert.ToString(r["otc_code"]) == "600002" && Convert.ToString(r["entrust_amount"]) == "2");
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
                string otcexchType = (string)Harness.Call(h.View, "getOtcexchType", "700001");
                Harness.Call(h.View, "doBuy", "700001", "", otcexchType);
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
                bool shown = Harness.PumpUntil(() => Enumerable.Range(0, grid.RowCount).Any(isMine));
                Assert.True(shown,
                    "subscription not in the query grid (619031)");
                int at = Enumerable.Range(0, grid.RowCount).First(isMine);
                Harness.Call(h.View, "shenGouFund", at);
                Assert.True(Harness.PumpUntil(() => Convert.ToString(mine()["entrust_status"]) == "6"),
                    "subscription not cancelled (619030): " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }
    }
}
