using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Quote.Datas;

namespace Alnonex.Framework.Quote
{
    /// <summary>
    /// 分时图：当日分钟价格线、均价线、昨收线与成交量柱，并标出当日的委托与成交。
    /// </summary>
    [AddInPart("分时图", "行情", "Alnonex", "1.0", "当日分时走势与成交量")]
    public class TimeLineChart : ChartControlBase
    {
        /// <summary>一个交易日的分钟数（9:30-11:30，13:00-15:00，含开盘点）</summary>
        internal const int MinutesOfDay = 241;

        private readonly List<TrendUnit> trend = new List<TrendUnit>();
        private readonly List<OrderInfo> orders = new List<OrderInfo>();
        private readonly List<DealInfo> deals = new List<DealInfo>();
        private decimal prevClose;
        private string subscribedCode = "";

        /// <summary>昨收价</summary>
        public decimal PrevClosePrice { get { return prevClose; } }

        /// <summary>当前的分时点（只读副本）</summary>
        public IList<TrendUnit> TrendUnits { get { return trend.AsReadOnly(); } }

        /// <summary>
        /// 添加一笔委托，在分时图上按委托时间与价格标出。
        /// </summary>
        public void AddOrderInfo(OrderInfo orderInfo)
        {
            if (orderInfo == null) return;
            orders.Add(orderInfo);
            Invalidate();
        }

        /// <summary>
        /// 添加一笔成交，在分时图上按成交时间与成交均价标出。
        /// </summary>
        public void AddDealInfo(DealInfo dealInfo)
        {
            if (dealInfo == null) return;
            deals.Add(dealInfo);
            Invalidate();
        }

        /// <summary>
        /// 从 H5 取当日 1 分钟线和昨收，换成分时点后重绘，并订阅推送。
        /// </summary>
        public override void LoadQuoteData()
        {
            if (H5 == null || StockCode == "") return;
            IStockInfo info = QuoteSource.GetStockInfo(H5, StockCode);
            if (info == null)
            {
                SetTrend(0, new List<TrendUnit>());
                return;
            }
            ISimpleQuote quote = info.GetSimpleQuoteInfo(null, -1);
            List<Kline> minutes = QuoteSource.GetKLines(info, KType.K_MIN1, MinutesOfDay);
            SetTrend(quote != null ? quote.PrevPrice : 0, ToTrend(minutes));

            if (subscribedCode != StockCode)
            {
                if (subscribedCode != "") QuoteSource.Unsubscribe(H5, subscribedCode, KType.K_MIN1, RecvSubStock);
                subscribedCode = StockCode;
                QuoteSource.Subscribe(H5, StockCode, KType.K_MIN1, RecvSubStock);
            }
        }

        /// <summary>
        /// 推送：重新取该证券的分钟线（只处理当前代码）。
        /// </summary>
        private int RecvSubStock(IStockInfo stockInfo, int regID, int results, ref int[] resultId, int connectID)
        {
            if (stockInfo == null || stockInfo.StockCode != StockCode) return 0;
            ISimpleQuote quote = stockInfo.GetSimpleQuoteInfo(null, -1);
            List<TrendUnit> units = ToTrend(QuoteSource.GetKLines(stockInfo, KType.K_MIN1, MinutesOfDay));
            decimal prev = quote != null ? quote.PrevPrice : prevClose;
            string code = stockInfo.StockCode;
            QuoteSource.OnUiThread(this, delegate
            {
                if (code == StockCode) SetTrend(prev, units);
            });
            return 0;
        }

        /// <summary>
        /// 1 分钟线（按时间升序）换成分时点：收盘价为现价，均价为累计成交额/累计成交量（Kline.AvgPrice 为成交额）。
        /// 成交量的单位（股或手）由第一根有量的分钟线定出：取使其均价与收盘价同一量级的 10 的幂。
        /// </summary>
        internal static List<TrendUnit> ToTrend(IList<Kline> minutes)
        {
            List<TrendUnit> units = new List<TrendUnit>();
            decimal totalBalance = 0;
            ulong totalVolume = 0;
            decimal unit = 0;
            foreach (Kline k in minutes.OrderBy(m => m.Time))
            {
                totalBalance += k.AvgPrice;
                totalVolume += k.TotalVolume;
                decimal average = k.ClosePrice;
                if (totalVolume > 0 && totalBalance > 0)
                {
                    decimal raw = totalBalance / totalVolume;
                    if (unit == 0 && k.ClosePrice > 0)
                        unit = (decimal)Math.Pow(10, Math.Round(Math.Log10((double)(raw / k.ClosePrice))));
                    if (unit > 0) average = raw / unit;
                }
                units.Add(new TrendUnit
                {
                    LastPrice = k.ClosePrice,
                    AveragePrice = average,
                    DealVolume = k.TotalVolume,
                    DealBalance = k.AvgPrice,
                });
            }
            return units;
        }

        /// <summary>
        /// 设分时数据并重算刻度：价格区以昨收为中线，上下取离昨收最远的价格（无昨收时取最高/最低）。
        /// </summary>
        internal void SetTrend(decimal prevClosePrice, IList<TrendUnit> units)
        {
            prevClose = prevClosePrice;
            trend.Clear();
            trend.AddRange(units);
            Rescale();
            Invalidate();
        }

        private void Rescale()
        {
            MaxVolume = trend.Count > 0 ? trend.Max(t => (decimal)t.DealVolume) : 0;
            List<decimal> prices = new List<decimal>();
            foreach (TrendUnit t in trend)
            {
                if (t.LastPrice > 0) prices.Add(t.LastPrice);
                if (t.AveragePrice > 0) prices.Add(t.AveragePrice);
            }
            if (prices.Count == 0)
            {
                MaxPrice = prevClose * 1.01m;
                MinPrice = prevClose * 0.99m;
                return;
            }
            decimal max = prices.Max(), min = prices.Min();
            if (prevClose > 0)
            {
                decimal span = Math.Max(Math.Abs(max - prevClose), Math.Abs(prevClose - min));
                if (span == 0) span = prevClose * 0.01m;
                MaxPrice = prevClose + span;
                MinPrice = prevClose - span;
            }
            else
            {
                MaxPrice = max;
                MinPrice = min;
            }
        }

        /// <summary>第 index 分钟的横坐标</summary>
        internal float IndexToX(int index)
        {
            Rectangle area = PriceArea;
            return area.Left + area.Width * (float)index / (Math.Max(MinutesOfDay, trend.Count) - 1);
        }

        /// <summary>时刻到分钟序号：上午 9:30 为 0，下午 13:00 接 11:30 之后；不在交易时间内为 -1。</summary>
        internal static int TimeToIndex(DateTime time)
        {
            int minutes = time.Hour * 60 + time.Minute;
            if (minutes >= 9 * 60 + 30 && minutes <= 11 * 60 + 30) return minutes - (9 * 60 + 30);
            if (minutes >= 13 * 60 && minutes <= 15 * 60) return 120 + minutes - 13 * 60;
            return -1;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPriceAxis(g, prevClose);
            Rectangle area = PriceArea;
            if (prevClose > 0)
            {
                using (Pen pen = new Pen(Color.FromArgb(160, 160, 160)) { DashStyle = DashStyle.Dash })
                {
                    float y = PriceToY(prevClose);
                    g.DrawLine(pen, area.Left, y, area.Right, y);
                }
            }
            if (trend.Count > 0)
            {
                if (trend.Count > 1)
                {
                    PointF[] last = new PointF[trend.Count];
                    PointF[] avg = new PointF[trend.Count];
                    for (int i = 0; i < trend.Count; i++)
                    {
                        last[i] = new PointF(IndexToX(i), PriceToY(trend[i].LastPrice));
                        avg[i] = new PointF(IndexToX(i), PriceToY(trend[i].AveragePrice));
                    }
                    using (Pen pen = new Pen(Color.White)) g.DrawLines(pen, last);
                    using (Pen pen = new Pen(Color.Yellow)) g.DrawLines(pen, avg);
                }
                Rectangle vol = VolumeArea;
                for (int i = 0; i < trend.Count; i++)
                {
                    decimal before = i == 0 ? prevClose : trend[i - 1].LastPrice;
                    using (Pen pen = new Pen(trend[i].LastPrice >= before ? Color.FromArgb(255, 60, 57) : Color.FromArgb(0, 230, 0)))
                        g.DrawLine(pen, IndexToX(i), vol.Bottom, IndexToX(i), VolumeToY(trend[i].DealVolume));
                }
                TrendUnit now = trend[trend.Count - 1];
                using (Brush b = new SolidBrush(QuoteSource.PriceColor(now.LastPrice, prevClose)))
                    g.DrawString(now.LastPrice.ToString("0.00"), Font, b, LeftMargin + 80, 2);
            }
            DrawMarks(g);
        }

        /// <summary>委托画空心三角，成交画实心三角；买在下方向上（红），卖在上方向下（绿）。</summary>
        private void DrawMarks(Graphics g)
        {
            foreach (OrderInfo o in orders)
            {
                if (o.StockCode != StockCode) continue;
                int index = TimeToIndex(o.OrderTime);
                if (index < 0 || o.OrderPrice <= 0) continue;
                DrawMark(g, index, o.OrderPrice, o.OrderDirection, false);
            }
            foreach (DealInfo d in deals)
            {
                if (d.StockCode != StockCode) continue;
                int index = TimeToIndex(d.DealTime);
                if (index < 0 || d.DealAveragePrice <= 0) continue;
                DrawMark(g, index, d.DealAveragePrice, d.OrderDirection, true);
            }
        }

        private void DrawMark(Graphics g, int index, decimal price, OrderDirectionCategory direction, bool filled)
        {
            float x = IndexToX(index);
            float y = Math.Max(PriceArea.Top, Math.Min(PriceArea.Bottom, PriceToY(price)));
            bool buy = direction == OrderDirectionCategory.Buy;
            PointF[] tri = buy
                ? new[] { new PointF(x, y), new PointF(x - 5, y + 9), new PointF(x + 5, y + 9) }
                : new[] { new PointF(x, y), new PointF(x - 5, y - 9), new PointF(x + 5, y - 9) };
            Color c = buy ? Color.FromArgb(255, 60, 57) : Color.FromArgb(0, 230, 0);
            if (filled)
                using (Brush b = new SolidBrush(c)) g.FillPolygon(b, tri);
            else
                using (Pen p = new Pen(c)) g.DrawPolygon(p, tri);
        }
    }
}
