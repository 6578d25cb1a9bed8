using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class VoteTests
    {
        readonly ITestOutputHelper log;
        public VoteTests(ITestOutputHelper log) { this.log = log; }

        static DataRow Row(GridView v, int i) { return v.GetDataRow(i); }

        [Fact]
        public void Vote_IsBooked_ShowsInItsQuery_AndCancels()
        {
            using (Harness h = new Harness())
            {
                // 投票表决: the vote list (619515), agree on the first row (619518)
                h.Menu("btnLeftTouPiaoBiaoJue");
                object vote = h.Screen("UcVote1");
                GridView list = Harness.Get<GridView>(vote, "dgvTouPiaoBiaoJueView");
                Assert.True(Harness.PumpUntil(() => list.RowCount > 0), "vote list (619515) not shown");
                Assert.Equal("600002", Convert.ToString(Row(list, 0)["otc_code"]));
                Harness.Call(vote, "repositoryItemButtonEdit7_ButtonClick", null, null);
                Assert.True(Harness.PumpUntil(() => h.Query(619516).Rows.Cast<DataRow>().Any(r => Convert.ToString(r["otc_code"]) == "600002")), "vote not booked");
                string applyNo = Convert.ToString(h.Query(619516).Rows.Cast<DataRow>().Single(r => Convert.ToString(r["otc_code"]) == "600002")["apply_no"]);

                // 表决查询: the vote shows (619516) with status 0 (agree)
                h.Menu("btnLeftTouPiaoBiaoQuery");
                object query = h.Screen("UcVoteQuery1");
                GridView votes = Harness.Get<GridView>(query, "dgvTouPiaoBiaoQueryView");
                Assert.True(Harness.PumpUntil(() => votes.RowCount > 0), "vote query (619516) not shown");
                DataRow mine = Enumerable.Range(0, votes.RowCount).Select(i => Row(votes, i)).Single(r => Convert.ToString(r["apply_no"]) == applyNo);
                Assert.Equal("0", Convert.ToString(mine["status"]));

                // withdraw it from the query screen
                Harness.Call(query, "touPiaoBiaoJueCancle", Enumerable.Range(0, votes.RowCount).First(i => Convert.ToString(Row(votes, i)["apply_no"]) == applyNo));
                Assert.True(Harness.PumpUntil(() => Convert.ToString(h.Query(619516).Rows.Cast<DataRow>().Single(r => Convert.ToString(r["apply_no"]) == applyNo)["status"]) == "3"), "vote not withdrawn");
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        /// <summary>
        /// One click on a vote button (the view is not editable, so DevExpress opens no button editor and
        /// only the view's MouseDown votes) casts one vote, and one click on 撤销 withdraws once.
        /// </summary>
        [Fact]
        public void OneClickOnAgree_CastsOneVote_AndOneWithdrawal()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftTouPiaoBiaoJue");
                object vote = h.Screen("UcVote1");
                Assert.True(Harness.PumpUntil(() => Harness.Get<GridView>(vote, "dgvTouPiaoBiaoJueView").RowCount > 0), "vote list (619515) not shown");
                Click(Harness.Get<Control>(vote, "dgvTouPiaoBiaoJue"), c => c.ColumnEdit == Harness.Get<object>(vote, "repositoryItemButtonEdit7"));
                Func<DataRow[]> votes = () => h.Query(619516).Rows.Cast<DataRow>().Where(r => Convert.ToString(r["otc_code"]) == "600002" && Convert.ToString(r["status"]) != "3").ToArray();
                Assert.True(Harness.PumpUntil(() => votes().Length > 0), "no vote: " + string.Join(" | ", h.Boxes));
                Harness.Pump(500);
                Assert.Single(votes());

                h.Menu("btnLeftTouPiaoBiaoQuery");
                object query = h.Screen("UcVoteQuery1");
                Assert.True(Harness.PumpUntil(() => Harness.Get<GridView>(query, "dgvTouPiaoBiaoQueryView").RowCount > 0), "vote query (619516) not shown");
                h.Boxes.Clear();
                Click(Harness.Get<Control>(query, "dgvTouPiaoBiaoQuery"), c => c.ColumnEdit != null);
                Assert.True(Harness.PumpUntil(() => votes().Length == 0), "not withdrawn");
                Harness.Pump(500);
                Assert.Single(h.Boxes);
            }
        }

        /// <summary>
        /// After the trade server went away and came back, the link is down until the next request,
        /// which reconnects: a vote then still goes out (the tip about the broken link is shown first).
        /// </summary>
        [Fact]
        public void Vote_AfterTheServerCameBack_Reconnects_AndIsBooked()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftTouPiaoBiaoJue");
                object vote = h.Screen("UcVote1");
                Assert.True(Harness.PumpUntil(() => Harness.Get<GridView>(vote, "dgvTouPiaoBiaoJueView").RowCount > 0), "vote list (619515) not shown");
                int port = int.Parse(h.Server.Address.Split(':')[1]);
                h.Server.Dispose();
                Assert.ThrowsAny<Exception>(() => h.Query(619516));
                Assert.False(h.T2.Connected);
                using (T2Server.TradeServer again = new T2Server.TradeServer(h.Server.Engine))
                {
                    again.Start("127.0.0.1", port);
                    Harness.Call(vote, "repositoryItemButtonEdit7_ButtonClick", null, null);
                    Assert.True(Harness.PumpUntil(() => h.Query(619516).Rows.Cast<DataRow>().Any(r => Convert.ToString(r["otc_code"]) == "600002")), "vote not sent: " + string.Join(" | ", h.Boxes));
                }
            }
        }

        /// <summary>A left click in the middle of the first row's cell of the column picked: the mouse-down, then the content click.</summary>
        internal static void Click(Control grid, Func<DevExpress.XtraGrid.Columns.GridColumn, bool> column)
        {
            Harness.Call(grid, "EnsureLayout");
            DataGridView canvas = Harness.Get<DataGridView>(grid, "_canvas");
            int ci = canvas.Columns.Cast<DataGridViewColumn>().First(c => c.Tag != null && column((DevExpress.XtraGrid.Columns.GridColumn)c.Tag)).Index;
            System.Drawing.Rectangle r = canvas.GetCellDisplayRectangle(ci, 0, false);
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Harness.Call(canvas, "OnMouseDown", m);
            Harness.Call(canvas, "OnCellContentClick", new DataGridViewCellEventArgs(ci, 0));   // what the button cell raises on mouse-up
            Harness.Pump(200);
        }
    }
}
