/*
 * Smoke-tests the left menu. One theory opens every entry and checks that its screen exists and
 * that no error box came up; a second checks that the screen's grids receive rows. For the second,
 * start-date pickers found by reflection are moved back and the screen's query handler, chosen by
 * name pattern, is called again before polling. Rows sums RowCount over every GridView field of a
 * screen, so a screen with several grids passes when any one of them has data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    /// <summary>Each service entry of the left menu opens its screen without an error.</summary>
    public class MenuTests
    {
        readonly ITestOutputHelper log;
        public MenuTests(ITestOutputHelper log) { this.log = log; }

        /// <summary>
        /// Each pair is a menu item name and the name handed to h.Screen for the screen it should
        /// show.
        /// </summary>
        [Theory]
        [InlineData("btnLeftShengGou", "UcPurchase1")]
        [InlineData("btnLeftShengGouFund", "UcPurchaseFund1")]
        [InlineData("btnLeftShengGouFundHistory", "UcPurchaseFundHistory1")]
        [InlineData("btnLeftPeiHao", "UcDistribution1")]
        [InlineData("btnLeftZhongQian", "UcLottery1")]
        [InlineData("btnLeftAppointmentHosting", "UcAppointment1")]
        [InlineData("btnLeftDelivery", "UcDelivery1")]
        [InlineData("btnLeftDeliveryDYYT", "UcDeliveryDY1")]
        [InlineData("btnLeftJiaoGe", "UcDeliveryQuery1")]
        [InlineData("btnLeftTouPiaoBiaoJue", "UcVote1")]
        [InlineData("btnLeftTouPiaoBiaoQuery", "UcVoteQuery1")]
        [InlineData("btnLeftQuitInfo", "ucQuitFunc1")]
        [InlineData("btnLeftQuitOprInfo", "ucQuitOprInfo1")]
        [InlineData("btnLeftQuitInfoQY", "ucQuitFuncQY1")]
        [InlineData("btnLeftQuitOprInfoQY", "ucQuitOprInfoQY1")]
        [InlineData("btnLeftSpaySkfare", "ucSpayFare1")]
        [InlineData("btnLeftBankToEx", "UcBankToEx1")]
        [InlineData("btnLeftExToBank", "UcExToBank1")]
        [InlineData("btnLeftTransfer", "UcTransfer1")]
        [InlineData("btnLeftBankMoney1", "UcBankMoney1")]
        [InlineData("btnLeftBankToExHK", "UcBankToExHK1")]
        [InlineData("btnLeftExToBankHK", "UcExToBankHK1")]
        [InlineData("btnLeftTransferHK", "UcTransferHK1")]
        [InlineData("btnLeftXNBCZ", "UcChongBi")]
        [InlineData("btnLeftXNBCX", "UcChongBiRecord")]
        [InlineData("btnLeftChangePassword", "UcChangePassword1")]
        [InlineData("btnLeftProductInfo", "UcProductInfo1")]
        public void MenuEntry_OpensItsScreen(string item, string screen)
        {
            using (Harness h = new Harness())
            {
                h.Menu(item);
                // A fixed pump of 700 gives the screen's first queries time to answer, so boxes
                // they raise are caught by the check below.
                Harness.Pump(700);
                Control uc = (Control)h.Screen(screen);
                // Logged before the asserts so the collected boxes are written even when the entry
                // fails.
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.NotNull(uc);
                // Any box whose text holds the words for failure or error fails the entry.
                Assert.DoesNotContain(h.Boxes, b => b.Contains("失败") || b.Contains("错误"));
            }
        }
    
        /// <summary>
        /// Counts public and non-public instance fields declared on the screen's type; null fields
        /// and non-grid objects add nothing. Example: two grids with 3 and 0 rows give 3.
        /// </summary>
        static int Rows(Control screen)
        {
            int n = 0;
            foreach (System.Reflection.FieldInfo f in screen.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                GridView v = f.GetValue(screen) as GridView;
                if (v != null) n += v.RowCount;
            }
            return n;
        }

        /// <summary>The entry's query reaches the stand-in server and its reply fills the screen's grid.</summary>
        [Theory]
        [InlineData("btnLeftShengGouFundHistory", "UcPurchaseFundHistory1")]
        [InlineData("btnLeftPeiHao", "UcDistribution1")]
        [InlineData("btnLeftZhongQian", "UcLottery1")]
        [InlineData("btnLeftAppointmentHosting", "UcAppointment1")]
        [InlineData("btnLeftDelivery", "UcDelivery1")]
        [InlineData("btnLeftJiaoGe", "UcDeliveryQuery1")]
        [InlineData("btnLeftQuitInfo", "ucQuitFunc1")]
        [InlineData("btnLeftSpaySkfare", "ucSpayFare1")]
        [InlineData("btnLeftTouPiaoBiaoJue", "UcVote1")]
        [InlineData("btnLeftBankToEx", "UcBankToEx1")]
        [InlineData("btnLeftTransfer", "UcTransfer1")]
        [InlineData("btnLeftBankToExHK", "UcBankToExHK1")]
        [InlineData("btnLeftTransferHK", "UcTransferHK1")]
        [InlineData("btnLeftXNBCX", "UcChongBiRecord")]
        [InlineData("btnLeftProductInfo", "UcProductInfo1")]
        public void MenuEntry_FillsItsGrid(string item, string screen)
        {
            using (Harness h = new Harness())
            {
                h.Menu(item);
                Control uc = (Control)h.Screen(screen);
                // the seed's records are from late November: widen the screen's date range and query again
                bool dated = false;
                // Only non-public fields are searched here, unlike Rows; a field qualifies when
                // its name contains Start and its object has a DateTime Value property.
                foreach (System.Reflection.FieldInfo f in uc.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                {
                    object picker = f.GetValue(uc);
                    System.Reflection.PropertyInfo value = picker == null ? null : picker.GetType().GetProperty("Value");
                    if (f.Name.Contains("Start") && value != null && value.PropertyType == typeof(DateTime))
                    {
                        // Every matching start picker gets the same fixed date; end pickers are
                        // left as they are.
                        value.SetValue(picker, new DateTime(2026, 11, 1), null);
                        dated = true;
                    }
                }
                // Screens without such a picker skip the second query and are judged on what
                // loaded when the menu opened.
                if (dated)
                {
                    // The first matching method in reflection order wins; since && binds tighter
                    // than ||, the btn prefix applies only to the Query_Click pattern, while any
                    // name ending in QueryHK_Click or equal to one of the two listed handlers
                    // matches on its own.
                    System.Reflection.MethodInfo query = uc.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                        .FirstOrDefault(m => m.Name.StartsWith("btn") && m.Name.EndsWith("Query_Click") || m.Name.EndsWith("QueryHK_Click")
                            || m.Name == "btnSpaySkfare_Click" || m.Name == "hsButton21_Click_1");   // the query buttons of 代收缴费 and 预约查询
                    if (query != null) Harness.Call(uc, query.Name, null, EventArgs.Empty);
                }
                // Polls up to 3000; the result is kept so the boxes are logged before the assert.
                bool filled = Harness.PumpUntil(() => Rows(uc) > 0, 3000);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.True(filled, screen + ": no rows");
            }
        }
    }
}
