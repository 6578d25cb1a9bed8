/*
 * Drives the appointment screens end to end through a Harness: booking from the product list,
 * finding the booking in its query, ticking and cancelling it, painting the query grid on a form
 * of its own, and filtering a pasted quantity. Each test opens its own Harness in a using block
 * and picks a menu item to load a screen. It then reaches that screen's private controls and
 * handlers by name through Harness.Get and Harness.Call. Replies come back while messages are
 * pumped, so every check waits in Harness.PumpUntil, and failure messages carry h.Boxes, the boxes
 * recorded so far.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class AppointmentTests
    {
        /// <summary>
        /// xUnit injects this per test; the tests write the recorded boxes to it so a passing run
        /// still shows what the screens said.
        /// </summary>
        readonly ITestOutputHelper log;
        public AppointmentTests(ITestOutputHelper log) { this.log = log; }

        /// <summary>
        /// Reruns query 619511 on every call and returns the row with this apply_no, or null when
        /// none matches, so a polling predicate sees the row's latest status.
        /// </summary>
        static DataRow Find(Harness h, string applyNo)
        {
            return h.Query(619511).Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["apply_no"]) == applyNo);
        }

        [Fact]
        public void Appointment_IsBooked_ShowsInItsQuery_AndCancels()
        {
            using (Harness h = new Harness())
            {
                // The booking is detected as exactly one more row than this count, so the count
                // must be taken before the double-click.
                int before = h.Query(619511).Rows.Count;
                // 产品信息 (619510): double-click a product opens the appointment form
                h.Menu("btnLeftProductInfo");
                GridView products = (GridView)Harness.Get(h.Screen("UcProductInfo1"), "DgvProductInfoView");
                Assert.True(Harness.PumpUntil(() => products.RowCount > 0), "products (619510) not shown");
                // Set before the double-click because the form opens inside that handler; the
                // callback checks the pre-filled product code, asks for 20, fills the fee only
                // when the form left it empty, then commits.
                h.OnDialog = f =>
                {
                    AppointmentHostingForm form = (AppointmentHostingForm)f;
                    Assert.Equal("600003", form.otc_code.Text);
                    form.apply_count.Text = "20";
                    if (form.trustee_fare.Text == "") form.trustee_fare.Text = "20";
                    Harness.Call(form, "btnCommit_Click", null, EventArgs.Empty);   // asks 确定要申请托管吗 -> Yes
                };
                // The product double-click handler lives on the trading view h.View, not on the
                // product screen.
                Harness.Call(h.View, "dgvProductInfoView_DoubleClick", null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => h.Query(619511).Rows.Count == before + 1), "appointment (619512) not booked: " + string.Join(" | ", h.Boxes));
                // Last() takes the new booking to be appended at the end of the query's rows.
                DataRow booked = h.Query(619511).Rows.Cast<DataRow>().Last();
                string applyNo = Convert.ToString(booked["apply_no"]);
                Assert.Equal("600003", Convert.ToString(booked["otc_code"]));
                Assert.Equal("20", Convert.ToString(booked["apply_count"]));

                // 预约查询 (619511): shows it; double-click cancels it (619513)
                h.Menu("btnLeftAppointmentHosting");
                object uc = h.Screen("UcAppointment1");
                GridView list = Harness.Get<GridView>(uc, "dgvAppointmentHostingView");
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, list.RowCount).Any(i => Convert.ToString(list.GetDataRow(i)["apply_no"]) == applyNo)), "appointment not in its query");
                // one click on the first row's 选择 box ticks it once (the view's MouseDown and the check editor both toggle)
                VoteTests.Click(Harness.Get<Control>(uc, "dgvAppointmentHosting"), c => c.FieldName == "check");
                Assert.True((bool)list.GetDataRow(0)["check"]);
                // The cancelling double-click acts on the focused row, so focus moves to the
                // booked row by its apply_no, not its position.
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => Convert.ToString(list.GetDataRow(i)["apply_no"]) == applyNo);
                Harness.Call(uc, "dgvAppointmentHosting_DoubleClick", null, EventArgs.Empty);
                // The test takes status 9 as cancelled and re-reads the row through Find until it
                // reports it.
                Assert.True(Harness.PumpUntil(() => Convert.ToString(Find(h, applyNo)["status"]) == "9"), "appointment not cancelled: " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        [Fact]
        public void Appointment_ShownWithRows_GridGoesIdle()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftAppointmentHosting");
                UCAppointment uc = (UCAppointment)h.Screen("UcAppointment1");
                GridView list = uc.DgvAppointmentHostingView;
                // 查询 from a start date before the seeded appointment (619511)
                uc.DtpCPStartTime.Value = new DateTime(2000, 1, 1);
                uc.hsButton21_Click_1(null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => list.RowCount > 0), "seeded appointment not shown");
                // the screen is shown on a form of its own (the harness's trading view is never shown)
                using (Form shown = new Form { Size = new Size(1000, 400) })
                {
                    // Adding the screen to this form takes it out of the harness's view, so the
                    // grid is actually painted.
                    shown.Controls.Add(uc);
                    shown.Show();
                    // each paint asks the cells' display texts; a repaint without end is cut off by hiding the form
                    int asked = 0;
                    // The counter caps an endless repaint: at 5000 requests the form hides, which
                    // also makes the final Visible check fail.
                    list.CustomColumnDisplayText += delegate { if (++asked == 5000) shown.Hide(); };
                    Harness.Pump(1000);
                    // The count after one second is compared with the count after another half
                    // second; equal counts mean nothing repainted in the second interval, and
                    // settled > 0 shows it painted at all.
                    int settled = asked;
                    Harness.Pump(500);
                    // the handler's 滞纳金 restyle (the same red, bold each time) does not repaint the grid again
                    Assert.True(settled > 0 && asked == settled && shown.Visible, "display texts asked: " + settled + ", then " + asked);
                }
            }
        }

        [Fact]
        public void Appointment_PastedNonDigitQuantity_IsClearedWithoutError()
        {
            // The form is built alone, with no harness or server; the fee unit must be set before
            // the quantity text changes.
            using (AppointmentHostingForm form = new AppointmentHostingForm())
            {
                form.trustee_fare_unit = 2m;
                // text pasted through the context menu does not pass the key filter
                Assert.Null(Record.Exception(() => form.apply_count.Text = "12a"));
                Assert.Equal("", form.apply_count.Text);
                Assert.Equal("0", form.trustee_fare.Text);
            }
        }

        [Fact]
        public void Appointment_OfAProductWithoutAppraisalFee_IsBooked()
        {
            using (Harness h = new Harness())
            {
                // Blanks the first product's appraisal_fare in the server's custody_products table
                // before the screen reads it.
                h.Server.Engine["custody_products"].Rows[0]["appraisal_fare"] = "";
                int before = h.Query(619511).Rows.Count;
                h.Menu("btnLeftProductInfo");
                GridView products = (GridView)Harness.Get(h.Screen("UcProductInfo1"), "DgvProductInfoView");
                Assert.True(Harness.PumpUntil(() => products.RowCount > 0), "products (619510) not shown");
                h.OnDialog = f =>
                {
                    AppointmentHostingForm form = (AppointmentHostingForm)f;
                    form.apply_count.Text = "20";
                    // The same fallback fee as the first test is typed only when the form leaves
                    // it empty.
                    if (form.trustee_fare.Text == "") form.trustee_fare.Text = "20";
                    Harness.Call(form, "btnCommit_Click", null, EventArgs.Empty);
                };
                Harness.Call(h.View, "dgvProductInfoView_DoubleClick", null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => h.Query(619511).Rows.Count == before + 1), "appointment (619512) not booked: " + string.Join(" | ", h.Boxes));
            }
        }
    }
}
