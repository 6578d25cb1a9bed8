/*
 * Checks that quote panels follow quotes pushed through FakeH5. A code is seeded with Add and the
 * panel loads it. After WaitSubscribed, a Push with a new price must show up in the panel's cells
 * or in its snapshot. Each assert follows Push directly, so a panel must apply a push before Push
 * returns. The null test pins down that RowCollection never reads back as null.
 */
using System.Collections.Generic;
using System.Drawing;
using Alnonex.Framework.Quote.ChartElement;
using Xunit;

namespace Alnonex.Framework.Quote.Tests
{
    public class QuotePushTests
    {
        [Fact]
        public void QuotePanel_PushedQuoteChangesTheShownPrice()
        {
            FakeH5 h5 = new FakeH5();
            h5.Add("600000", 10.00m, 9.90m, 5000);
            using (QuotePanel panel = new QuotePanel { Size = new Size(800, 300) })
            {
                panel.RowCollection = new List<Row> { new Row("600000", "测试股票") };
                panel.H5 = h5;
                panel.LoadQuoteData();
                Color c;
                Assert.Equal("10.00", QuotePanel.CellText(panel.RowCollection[0], "最新", out c, Color.White));

                // Pushing only after the subscription is in place means the panel is already
                // listening when the new quote is sent.
                Assert.True(h5.WaitSubscribed("600000"));
                h5.Push("600000", 10.45m, 9.90m, 8000);

                Assert.Equal("10.45", QuotePanel.CellText(panel.RowCollection[0], "最新", out c, Color.White));
                // The second price given to Add and Push is the base for 涨跌: after the push to
                // 10.45 the change reads 10.45 − 9.90 = 0.55.
                Assert.Equal("0.55", QuotePanel.CellText(panel.RowCollection[0], "涨跌", out c, Color.White));
                // With one row and no row picked, the selected code and name are those of that
                // row.
                Assert.Equal("600000", panel.getSelectCode());
                Assert.Equal("测试股票", panel.getSelectCodeName());
            }
        }

        [Fact]
        public void QuotePanel_NullRowCollectionIsAnEmptyList()
        {
            using (QuotePanel panel = new QuotePanel())
            {
                panel.RowCollection = null;
                Assert.NotNull(panel.RowCollection);
                Assert.Empty(panel.RowCollection);
                // With no rows, the selected code is an empty string rather than null.
                Assert.Equal("", panel.getSelectCode());
            }
        }

        [Fact]
        public void StockInfoPanel_PushedQuoteChangesTheSnapshot()
        {
            FakeH5 h5 = new FakeH5();
            h5.Add("000001", 12.00m, 11.80m, 100);
            using (StockInfoPanel panel = new StockInfoPanel { StockCode = "000001", H5 = h5 })
            {
                panel.LoadQuoteData();
                Assert.Equal(12.00m, panel.LastPrice);

                Assert.True(h5.WaitSubscribed("000001"));
                h5.Push("000001", 12.30m, 11.80m, 900);

                Assert.Equal(12.30m, panel.LastPrice);
                Assert.Equal(900m, panel.Volume);
            }
        }
    }
}
