/*
 * Checks screen actions that run after a given left-menu entry was opened: refreshing the cancel
 * screen, clearing the buy amount after an order, and filling the pre-buy price from a quote
 * click. Each test opens a screen with h.Menu and then calls the view's handlers by name, passing
 * the sender and arguments a real click would carry. Numeric boxes are reached as plain objects,
 * so their Value is set and read by reflection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    /// <summary>Branches that compare GlobalData.curItemID with the ids the left menu sets.</summary>
    public class LeftMenuItemIdTests
    {
        readonly ITestOutputHelper log;
        public LeftMenuItemIdTests(ITestOutputHelper log) { this.log = log; }

        /// <summary>
        /// Works on any object with a settable Value property; with no such property GetProperty
        /// gives null and the call throws, and a value that is not of the property's type makes
        /// SetValue throw.
        /// </summary>
        static void SetNup(object nup, decimal v) { nup.GetType().GetProperty("Value").SetValue(nup, v, null); }

        /// <summary>The refresh button on the 撤单 screen queries the cancellable orders again (619005).</summary>
        [Fact]
        public void CancelScreen_RefreshShowsANewOrder()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftCancle");
                GridView grid = Harness.Get<GridView>(h.Screen("UcRevoke1"), "DgvRevokeDealView");
                // Waits up to 3000 for the first load; the result is ignored, so an empty grid
                // gives a baseline of zero.
                Harness.PumpUntil(() => grid.RowCount > 0, 3000);
                int before = grid.RowCount;
                // The order is sent straight to the server rather than through the screen, so only
                // a new query can bring it into the grid.
                h.Query(619003, "otc_code", "600002", "entrust_amount", 1, "entrust_price", 10m,
                    "otc_prop", "0B0", "otcexch_type", (string)Harness.Call(h.View, "getOtcexchType", "600002"));
                // Math.Max keeps the wait at 200 when queryTime is negative; with queryTime 1000
                // it is 1200.
                Harness.Pump(Math.Max(GlobalData.queryTime, 0) + 200);   // the view refuses a repeat query within queryTime
                Harness.Call(h.View, "btnAllFresh_Click", null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => grid.RowCount == before + 1, 5000),
                    "refresh did not show the new order: " + before + " -> " + grid.RowCount + " " + string.Join(" | ", h.Boxes));
            }
        }

        /// <summary>After a buy on the normal buy screen succeeds, the amount is cleared (isClearInfo) for the next order.</summary>
        [Fact]
        public void Buy_Succeeds_ClearsTheAmount()
        {
            using (Harness h = new Harness())
            {
                // A static setting, set before the buy so it is in force when the reply arrives.
                tradeSystemPara.isClearInfo = true;
                Func<decimal> funds = () => Harness.Dec(h.Query(619014).Rows[0], "enable_balance");
                decimal before = funds();
                h.Menu("btnLeftBuy");
                object buy = Harness.Get(Harness.Get(h.View, "ucTrade1"), "PanelBuy");
                Harness.Get<Control>(buy, "TextBoxStockCodeBuy").Text = "600002";
                SetNup(Harness.Get(buy, "NupBuyPrice"), 10m);
                object amount = Harness.Get(buy, "NupBuyAmount");
                SetNup(amount, 3m);
                Harness.Call(h.View, "doBuy", "600002", "", (string)Harness.Call(h.View, "getOtcexchType", "600002"));
                // Price 10 times amount 3 should lower enable_balance by exactly 30, which shows
                // the order went through before the amount is checked.
                Assert.True(Harness.PumpUntil(() => funds() == before - 30m), "buy not placed: " + string.Join(" | ", h.Boxes));
                // The Value is cast to decimal, so the amount box must expose a decimal Value.
                Assert.True(Harness.PumpUntil(() => (decimal)amount.GetType().GetProperty("Value").GetValue(amount, null) == 0m, 3000),
                    "amount not cleared after the buy: " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        /// <summary>A price clicked in the quotation panel on the 限价买入 (pre-buy) screen goes into its price box.</summary>
        [Fact]
        public void PreBuy_QuotePriceClick_FillsPrice()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftMaiDanBuy");
                object preBuy = Harness.Get(h.Screen("UcPreBuy1"), "PreBuy");
                // A bare label serves as the sender; its Text of 12.5 is the price expected in the
                // price box.
                Alnonex.Framework.HSControls.hsLabel label = new Alnonex.Framework.HSControls.hsLabel { Text = "12.5" };
                Harness.Call(h.View, "lbbuy1P_Click", label, EventArgs.Empty);
                object price = Harness.Get(preBuy, "NupBuyPrice");
                Assert.Equal(12.5m, (decimal)price.GetType().GetProperty("Value").GetValue(price, null));
            }
        }
    }
}
