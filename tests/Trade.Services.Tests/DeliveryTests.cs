/*
 * Checks delivery work end to end through the harness: a matched deal that must show up in two
 * query screens, a single delivery that is applied, listed and cancelled, and a multi-product
 * delivery applied through its dialog. Each test opens a fresh Harness in a using block and
 * reaches controls and handlers by field and method name with Get and Call. Asynchronous replies
 * are awaited with PumpUntil. Row counts of query 619503 are taken before an action as baselines,
 * so the checks work against whatever the server already holds.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class DeliveryTests
    {
        /// <summary>
        /// Output sink for the test; the first two tests write the harness's collected message-box
        /// texts to it so a run can be read afterwards.
        /// </summary>
        readonly ITestOutputHelper log;
        public DeliveryTests(ITestOutputHelper log) { this.log = log; }

        [Fact]
        public void ADeal_ShowsInTheDeliveryNotes_AndTheStorageFees()
        {
            using (Harness h = new Harness())
            {
                // 10002 sells, 10001 buys: one deal of 100 x 600002
                h.Ask(619003, "10002", "888888", "10002", "otc_code", "600002", "entrust_amount", 100, "entrust_price", 21, "otc_prop", "0S0", "otcexch_type", "1");
                // Same code, amount and price as the sell above, with the opposite otc_prop, so
                // the two orders can meet as one deal of 100; the sell is sent first.
                h.Ask(619003, "10001", "123456", "10001", "otc_code", "600002", "entrust_amount", 100, "entrust_price", 21, "otc_prop", "0B0", "otcexch_type", "1");
                // An eight-digit yyyyMMdd string, matching how init_date is compared below, so
                // rows seeded on earlier days never satisfy the check.
                string today = DateTime.Now.ToString("yyyyMMdd");
                // A grid passes when any of its rows has otc_code 600002 and init_date equal to
                // today; row order does not matter.
                Func<GridView, bool> dealt = v => Enumerable.Range(0, v.RowCount).Any(i => Convert.ToString(v.GetDataRow(i)["otc_code"]) == "600002"
                                                                                       && Convert.ToString(v.GetDataRow(i)["init_date"]) == today);
                h.Menu("btnLeftJiaoGe");   // 交割查询 (619900)
                // Both screens are checked with the same predicate, so the storage fee screen must
                // also hold a row for 600002 dated today.
                Assert.True(Harness.PumpUntil(() => dealt(Harness.Get<GridView>(h.Screen("UcDeliveryQuery1"), "DgvJiaoGeView"))), "deal not in the delivery notes");
                h.Menu("btnLeftSpaySkfare");   // 代收代付费 (619910)
                Assert.True(Harness.PumpUntil(() => dealt(Harness.Get<GridView>(h.Screen("ucSpayFare1"), "spaySkfareGridView"))), "holding not in the storage fees");
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        [Fact]
        public void Delivery_IsApplied_ShowsInItsList_AndCancels()
        {
            using (Harness h = new Harness())
            {
                // Baseline taken before the screen opens, so the success check below can look for
                // exactly one more row.
                int before = h.Query(619503).Rows.Count;
                h.Menu("btnLeftDelivery");
                object uc = h.Screen("UcDelivery1");
                hsLabelTextBox code = Harness.Get<hsLabelTextBox>(uc, "hsLabelTextBox1");
                hsLabelTextBox stock = Harness.Get<hsLabelTextBox>(uc, "hsLabelTextBox2");
                // The amount box fills asynchronously after the code is set, so it is polled below
                // rather than read at once; 200 is the holding the test expects for 600001.
                code.Value = "600001";
                // the code brings the holding's amount (310977)
                Assert.True(Harness.PumpUntil(() => stock.Value == "200"), "holding of 600001 not shown: '" + stock.Value + "' " + string.Join(" | ", h.Boxes));
                Harness.Get<RadioButton>(uc, "hsRadioButton25").Checked = true;   // pick up in person
                // An amount of 10 stays well under the 200 held.
                Harness.Get<hsLabelTextBox>(uc, "hsLabelTextBox3").Value = "10";
                Harness.Call(uc, "btnDeliveryCommit_Click", null, EventArgs.Empty);
                // Success is judged by one more row in 619503, not by a message box.
                Assert.True(Harness.PumpUntil(() => h.Query(619503).Rows.Count == before + 1), "delivery (619501) not applied: " + string.Join(" | ", h.Boxes));
                // Last() takes the new application to be the final row of the reply; its serial_no
                // then identifies it through the list and the cancel.
                DataRow mine = h.Query(619503).Rows.Cast<DataRow>().Last();
                string serial = Convert.ToString(mine["serial_no"]);

                GridView list = Harness.Get<GridView>(uc, "dgvDeliveryView");
                Harness.Call(uc, "hsButton26_Click", null, EventArgs.Empty);   // 查询
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, list.RowCount).Any(i => Convert.ToString(list.GetDataRow(i)["serial_no"]) == serial)), "delivery not in its list");
                // First throws if the row is gone by now; the cancel handler is called only after
                // this focus, so the focused row must be the new delivery.
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => Convert.ToString(list.GetDataRow(i)["serial_no"]) == serial);
                Harness.Call(uc, "hsButton29_Click", null, EventArgs.Empty);   // 撤销
                // Single requires exactly one row with that serial; status 9 is what the test
                // takes as cancelled.
                Assert.True(Harness.PumpUntil(() => Convert.ToString(h.Query(619503).Rows.Cast<DataRow>().Single(r => Convert.ToString(r["serial_no"]) == serial)["status"]) == "9"),
                    "delivery not cancelled: " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        [Fact]
        public void MultiProductDelivery_IsApplied()
        {
            using (Harness h = new Harness())
            {
                // THJGDYGroup 提货申请 (UCDeliveryDY): 添加 opens DeliveryForm, which takes a product once it knows the available amount
                int before = h.Query(619503).Rows.Count;
                // The menu is entered through the link's RaiseLinkClicked with a null argument
                // instead of h.Menu.
                Harness.Call(Harness.Get(h.View, "btnLeftDeliveryDYYT"), "RaiseLinkClicked", (object)null);   // a click on the menu link
                object uc = h.Screen("UcDeliveryDY1");
                // The callback is set before btnDeliveryAdd_Click, because it has to drive the
                // DeliveryForm that click opens.
                h.OnDialog = f =>
                {
                    Harness.Get<Control>(f, "textBox1").Text = "600001";
                    // PumpUntil's result is ignored here, so after a timeout the amount and commit
                    // still run; only a max of 200 with a positive unit amount is waited for.
                    Harness.PumpUntil(() => Harness.Get<decimal>(f, "maxAmount") == 200m && Harness.Get<decimal>(f, "unitAmount") > 0);
                    Harness.Get<NumericUpDown>(f, "numericUpDown1").Value = 10;
                    Harness.Call(f, "btnCommit_Click", null, EventArgs.Empty);
                };
                Harness.Call(uc, "btnDeliveryAdd_Click", null, EventArgs.Empty);
                // Exactly one product row in the code grid shows that the dialog's commit reached
                // the screen.
                Assert.Equal(1, ((DataTable)Harness.Get<DevExpress.XtraGrid.GridControl>(uc, "dgvDeliveryCode").DataSource).Rows.Count);
                Harness.Get<hsLabelTextBox>(uc, "hsLabelTextBox8").Value = "13800000001";
                Harness.Get<hsLabelTextBox>(uc, "hsLabelTextBox7").Value = "张三";
                Harness.Get<Control>(uc, "hsRichTextBox2").Text = "北京路1号";
                // The contact fields are filled before the commit so the application carries them.
                Harness.Call(uc, "btnDeCom_Click", null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => h.Query(619503).Rows.Count == before + 1), "delivery (619501) not applied: " + string.Join(" | ", h.Boxes));
            }
        }
    }
}
