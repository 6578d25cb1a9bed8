using System;
using System.Data;
using System.Linq;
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
    }
}
