/*
 * Covers taking part of another account's listing from the quote list, and applying for and
 * cancelling a delisting. The first test books a sale listing as account 10002, logs 10002 in on
 * the buy screen, and switches back to 10001. It feeds the quote panel a code table and a single
 * row, then double-clicks it to open the listing and take 40. Held sums a holder's 600002
 * positions, so the two sides' holdings and cash are compared before and after. The second test
 * applies through the quit form, finds the application in its records screen and cancels it there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Quote;
using Alnonex.Framework.Quote.ChartElement;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class DelistTests
    {
        readonly ITestOutputHelper log;
        public DelistTests(ITestOutputHelper log) { this.log = log; }

        static decimal Held(Harness h, string account, string password)
        {
            // Asks 619008 as the given account and sums current_amount over every 600002 row, so
            // split positions count as one total.
            return h.Ask(619008, account, password, account).Rows.Cast<DataRow>().Where(r => Convert.ToString(r["otc_code"]) == "600002").Sum(r => Harness.Dec(r, "current_amount"));
        }

        [Fact]
        public void AListing_IsTakenInPart_AndBothAccountsChange()
        {
            using (Harness h = new Harness())
            {
                // 10002 lists 100 x 600002 for sale at 21.7: an open order
                h.Ask(619003, "10002", "888888", "10002", "otc_code", "600002", "entrust_amount", 100, "entrust_price", 21.7m, "otc_prop", "0S0", "otcexch_type", "1");
                // on the buy screen 10002 logs in too, last; then 10001 is picked again in the account box
                h.Menu("btnLeftBuy");
                // Logging 10002 in last changes the active account, so the view's delegate is
                // rebuilt and the account box is refilled and set back to 10001, who then takes
                // the listing.
                Harness.Call(new ReFormLogin(h.T2), "login", "10002", "888888");
                Harness.Call(h.View, "initTradeDelegate");
                UCTrade trade = Harness.Get<UCTrade>(h.View, "ucTrade1");
                trade.CmbManyLoginAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                trade.CmbManyLoginAccount.Value = "10001 张三";
                // Both accounts' current_balance is recorded before the take, for the cash checks
                // below.
                decimal cash = Harness.Dec(h.Query(619014).Rows[0], "current_balance"), sellerCash = Harness.Dec(h.Ask(619014, "10002", "888888", "10002").Rows[0], "current_balance");
                decimal held = Held(h, "10001", "123456"), sellerHeld = Held(h, "10002", "888888");
                int listed = 0;
                // the listing dialog (FrmListingDetail): the row's 摘单 button opens the take form (FrmDelist): 40 of them
                h.OnDialog = detail =>
                {
                    GridView rows = Harness.Get<GridView>(detail, "dgvListingDetailView");
                    listed = rows.RowCount;
                    // Queued because showDelistForm opens FrmDelist modally; the queued action
                    // runs inside that form's loop, finds the one open FrmDelist and takes 40.
                    detail.BeginInvoke(new Action(() =>
                    {
                        FrmDelist take = Application.OpenForms.OfType<FrmDelist>().Single();
                        take.DelistAmount.Text = "40";
                        Harness.Call(take, "btnOK_Click", null, EventArgs.Empty);
                    }));
                    Harness.Call(detail, "showDelistForm", 0);
                };
                // the quote list shows 600002 (of the type the quote server's code table gives) with 卖价 21.70: double-click it
                DataTable codes = new DataTable();
                codes.Columns.Add("StockID");
                codes.Columns.Add("CodeType");
                codes.Rows.Add("600002", "XSHG.ESA");
                // The quote panel resolves the code's type from this private static table, which
                // is set by reflection and cleared again at the end.
                typeof(GlobalData).GetField("stockInfoDataT", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, codes);
                QuotePanel quotes = Harness.Get<QuotePanel>(h.View, "quotePanel1");
                quotes.RowCollection = new List<Row> { new Row("600002", "紫砂茶壶") { LastPrice = 19.9m, BuyPrice = 19.8m, SellPrice = 21.7m } };
                // The click point is derived from the panel's width and font height, so it lands
                // at the same relative spot at any size.
                Harness.Call(h.View, "quotePanel1_DoubleClick", quotes, new MouseEventArgs(MouseButtons.Left, 2, quotes.ClientSize.Width * 67 / 94, (quotes.Font.Height + 8) * 3 / 2, 0));
                Assert.True(Harness.PumpUntil(() => Held(h, "10001", "123456") == held + 40), "listing not taken: " + string.Join(" | ", h.Boxes));
                // The listing dialog must have shown exactly the one open listing.
                Assert.Equal(1, listed);
                // 40 × 21.7 = 868: the buyer pays exactly this and the seller receives exactly it,
                // so no fee is expected on either side.
                Assert.Equal(cash - 868m, Harness.Dec(h.Query(619014).Rows[0], "current_balance"));
                Assert.Equal(sellerHeld - 40, Held(h, "10002", "888888"));
                Assert.Equal(sellerCash + 868m, Harness.Dec(h.Ask(619014, "10002", "888888", "10002").Rows[0], "current_balance"));
                typeof(GlobalData).GetField("stockInfoDataT", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        [Fact]
        public void Delisting_IsApplied_ShowsInRecords_AndCancels()
        {
            using (Harness h = new Harness())
            {
                // 退市信息 (619527): apply to quit 600002 through the quit form (619528)
                h.Menu("btnLeftQuitInfo");
                GridView info = Harness.Get<GridView>(h.Screen("ucQuitFunc1"), "dgvQuitInfoView");
                Assert.True(Harness.PumpUntil(() => info.RowCount > 0), "quit info (619527) not shown");
                int row = Enumerable.Range(0, info.RowCount).First(i => Convert.ToString(info.GetDataRow(i)["otc_code"]) == "600002");
                h.OnDialog = f =>
                {
                    QuitForm form = (QuitForm)f;
                    // Asks to quit 100 units of 600002.
                    form.numericUpDown1.Value = 100;
                    Harness.Call(form, "btnCommit_Click", null, EventArgs.Empty);
                };
                // quitInfo on the view takes the index of the 600002 row in the quit info grid.
                Harness.Call(h.View, "quitInfo", row);
                // Reruns 619530 on each call, so the cancel check sees the row's latest status.
                Func<DataRow> mine = () => h.Query(619530).Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["otc_code"]) == "600002");
                Assert.True(Harness.PumpUntil(() => mine() != null), "quit application (619528) not made: " + string.Join(" | ", h.Boxes));
                string applyNo = Convert.ToString(mine()["apply_no"]);
                Assert.Equal("100", Convert.ToString(mine()["entrust_amount"]));

                // 退市记录 (619530): it shows; cancel it (619529)
                h.Menu("btnLeftQuitOprInfo");
                object records = h.Screen("ucQuitOprInfo1");
                GridView list = Harness.Get<GridView>(records, "dgvQuitOprInfoView");
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, list.RowCount).Any(i => Convert.ToString(list.GetDataRow(i)["apply_no"]) == applyNo)), "application not in the records");
                // Cancel acts on the focused row, found by apply_no.
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => Convert.ToString(list.GetDataRow(i)["apply_no"]) == applyNo);
                Harness.Call(records, "btnQUCancle_Click", null, EventArgs.Empty);
                // The test takes status 9 as cancelled.
                Assert.True(Harness.PumpUntil(() => Convert.ToString(mine()["status"]) == "9"), "application not cancelled: " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }
    }
}
