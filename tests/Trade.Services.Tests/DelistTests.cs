using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class DelistTests
    {
        readonly ITestOutputHelper log;
        public DelistTests(ITestOutputHelper log) { this.log = log; }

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
                    form.numericUpDown1.Value = 100;
                    Harness.Call(form, "btnCommit_Click", null, EventArgs.Empty);
                };
                Harness.Call(h.View, "quitInfo", row);
                Func<DataRow> mine = () => h.Query(619530).Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["otc_code"]) == "600002");
                Assert.True(Harness.PumpUntil(() => mine() != null), "quit application (619528) not made: " + string.Join(" | ", h.Boxes));
                string applyNo = Convert.ToString(mine()["apply_no"]);
                Assert.Equal("100", Convert.ToString(mine()["entrust_amount"]));

                // 退市记录 (619530): it shows; cancel it (619529)
                h.Menu("btnLeftQuitOprInfo");
                object records = h.Screen("ucQuitOprInfo1");
                GridView list = Harness.Get<GridView>(records, "dgvQuitOprInfoView");
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, list.RowCount).Any(i => Convert.ToString(list.GetDataRow(i)["apply_no"]) == applyNo)), "application not in the records");
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => Convert.ToString(list.GetDataRow(i)["apply_no"]) == applyNo);
                Harness.Call(records, "btnQUCancle_Click", null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => Convert.ToString(mine()["status"]) == "9"), "application not cancelled: " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }
    }
}
