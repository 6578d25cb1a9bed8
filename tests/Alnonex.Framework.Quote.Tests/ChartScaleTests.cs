/*
 * Loads bars from FakeH5 into KLineChart and TimeLineChart and checks their price and volume
 * ranges and price-to-y mapping. The K-line chart scales to the lowest low and highest high. The
 * time-line chart centres on the previous close and widens the range evenly to the farthest price.
 * Minute bars given newest first are reordered before averages are taken.
 */
using System.Collections.Generic;
using System.Drawing;
using Alnonex.Framework.Communication;
using Xunit;

namespace Alnonex.Framework.Quote.Tests
{
    public class ChartScaleTests
    {
        /// <summary>
        /// Time is a yyyyMMdd number for day bars and yyyyMMddHHmm for minute bars.
        /// </summary>
        private static Kline Bar(ulong day, decimal o, decimal h, decimal l, decimal c, ulong v)
        {
            return new Kline { Time = day, OpenPrice = o, HighPrice = h, LowPrice = l, ClosePrice = c, TotalVolume = v };
        }

        [Fact]
        public void KLineChart_ScalesToTheHighAndLowOfItsBars()
        {
            FakeH5 h5 = new FakeH5();
            FakeStock s = h5.Add("600000", 10, 10, 0);
            s.Day.AddRange(new[]
            {
                Bar(20260102, 10.0m, 10.8m, 9.9m, 10.5m, 1000),
                Bar(20260105, 10.5m, 11.2m, 10.4m, 11.0m, 3000),
                Bar(20260106, 11.0m, 11.1m, 9.6m, 9.7m, 2000),
            });
            using (KLineChart chart = new KLineChart { Size = new Size(400, 300), StockCode = "600000", H5 = h5 })
            {
                chart.LoadQuoteData();

                Assert.Equal(3, chart.KLines.Count);
                // Highs 10.8, 11.2 and 11.1 give 11.2; lows 9.9, 10.4 and 9.6 give 9.6; the
                // largest volume is 3000.
                Assert.Equal(11.2m, chart.MaxPrice);
                Assert.Equal(9.6m, chart.MinPrice);
                Assert.Equal(3000m, chart.MaxVolume);
                // The top of the price area maps to the maximum and the bottom to the minimum, so
                // a higher price gives a smaller y.
                Assert.Equal(chart.PriceArea.Top, chart.PriceToY(11.2m), 3);
                Assert.Equal(chart.PriceArea.Bottom, chart.PriceToY(9.6m), 3);
                Assert.True(chart.PriceToY(10.4m) < chart.PriceToY(10.0m));
            }
        }

        [Fact]
        public void TimeLineChart_CentresOnPrevCloseAndCoversTheFarthestPrice()
        {
            FakeH5 h5 = new FakeH5();
            FakeStock s = h5.Add("000001", 10.3m, 10m, 0);
            s.Minute.AddRange(new[]
            {
                Bar(202601050930, 10m, 10.1m, 10m, 10.1m, 100),
                Bar(202601050931, 10.1m, 10.5m, 10.1m, 10.5m, 300),
                Bar(202601050932, 10.5m, 10.5m, 10.2m, 10.3m, 200),
            });
            using (TimeLineChart chart = new TimeLineChart { Size = new Size(400, 300), StockCode = "000001", H5 = h5 })
            {
                chart.LoadQuoteData();

                Assert.Equal(10m, chart.PrevClosePrice);
                Assert.Equal(3, chart.TrendUnits.Count);
                Assert.Equal(10.5m, chart.MaxPrice);
                // The price farthest from the 10 close is 10.5, a distance of 0.5, so the range is
                // mirrored down to 9.5.
                Assert.Equal(9.5m, chart.MinPrice);
                Assert.Equal(300m, chart.MaxVolume);
                float mid = chart.PriceArea.Top + chart.PriceArea.Height / 2f;
                Assert.Equal(mid, chart.PriceToY(10m), 3);
            }
        }

        [Fact]
        public void TimeLineChart_DrawsMinutesGivenNewestFirstFromTheOpen()
        {
            FakeH5 h5 = new FakeH5();
            h5.Add("600519", 10.3m, 10m, 0).Minute.AddRange(new[]
            {
                new Kline { Time = 202601050931, ClosePrice = 10.3m, TotalVolume = 100, AvgPrice = 103000 },
                new Kline { Time = 202601050930, ClosePrice = 10.1m, TotalVolume = 300, AvgPrice = 303000 },
            });
            using (TimeLineChart chart = new TimeLineChart { StockCode = "600519", H5 = h5 })
            {
                chart.LoadQuoteData();

                // The chart reorders to oldest first. The expected values fit the running AvgPrice
                // total over the running volume, scaled by 100: 303000/300 = 1010 gives 10.1, then
                // 406000/400 = 1015 gives 10.15.
                Assert.Equal(10.1m, chart.TrendUnits[0].AveragePrice);
                Assert.Equal(10.3m, chart.TrendUnits[1].LastPrice);
                Assert.Equal(10.15m, chart.TrendUnits[1].AveragePrice);
            }
        }
    }
}
