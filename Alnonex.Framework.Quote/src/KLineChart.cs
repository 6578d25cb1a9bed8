using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.Quote
{
    /// <summary>
    /// K线图：日K蜡烛与成交量柱，刻度取可见K线的最高/最低价。左右键移动、上下键缩放可见根数。
    /// </summary>
    [AddInPart("K线图", "行情", "Alnonex", "1.0", "日K线与成交量")]
    public class KLineChart : ChartControlBase
    {
        /// <summary>一次向 H5 请求的K线根数</summary>
        internal const int RequestCount = 300;
        private const int MinBarWidth = 3;

        private readonly List<Kline> bars = new List<Kline>();
        private int barWidth = 8;      //蜡烛宽度（含间隔）
        private int rightOffset;       //最右可见K线距最后一根的根数
        private string subscribedCode = "";

        /// <summary>当前的K线（只读副本）</summary>
        public IList<Kline> KLines { get { return bars.AsReadOnly(); } }

        /// <summary>
        /// 从 H5 取日K线后重绘，并订阅推送。
        /// </summary>
        public override void LoadQuoteData()
        {
            if (H5 == null || StockCode == "") return;
            IStockInfo info = QuoteSource.GetStockInfo(H5, StockCode);
            SetKLines(QuoteSource.GetKLines(info, KType.K_DAY, RequestCount));
            if (info != null && subscribedCode != StockCode)
            {
                if (subscribedCode != "") QuoteSource.Unsubscribe(H5, subscribedCode, KType.K_DAY, RecvSubStock);
                subscribedCode = StockCode;
                QuoteSource.Subscribe(H5, StockCode, KType.K_DAY, RecvSubStock);
            }
        }

        private int RecvSubStock(IStockInfo stockInfo, int regID, int results, ref int[] resultId, int connectID)
        {
            if (stockInfo == null || stockInfo.StockCode != StockCode) return 0;
            List<Kline> lines = QuoteSource.GetKLines(stockInfo, KType.K_DAY, RequestCount);
            string code = stockInfo.StockCode;
            QuoteSource.OnUiThread(this, delegate
            {
                if (code == StockCode) SetKLines(lines);
            });
            return 0;
        }

        /// <summary>
        /// 设K线（按时间升序）并重算刻度。
        /// </summary>
        internal void SetKLines(IList<Kline> lines)
        {
            bars.Clear();
            bars.AddRange(lines.OrderBy(k => k.Time));
            rightOffset = 0;
            Rescale();
            Invalidate();
        }

        /// <summary>可见的根数</summary>
        internal int VisibleCount
        {
            get { return Math.Max(1, PriceArea.Width / barWidth); }
        }

        /// <summary>第一根可见K线在 bars 中的序号</summary>
        internal int FirstVisibleIndex
        {
            get { return Math.Max(0, bars.Count - rightOffset - VisibleCount); }
        }

        private IEnumerable<Kline> VisibleBars
        {
            get { return bars.Skip(FirstVisibleIndex).Take(Math.Min(VisibleCount, bars.Count - rightOffset)); }
        }

        private void Rescale()
        {
            List<Kline> visible = VisibleBars.ToList();
            if (visible.Count == 0)
            {
                MaxPrice = MinPrice = MaxVolume = 0;
                return;
            }
            MaxPrice = visible.Max(k => k.HighPrice);
            MinPrice = visible.Min(k => k.LowPrice);
            MaxVolume = visible.Max(k => (decimal)k.TotalVolume);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Rescale();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    rightOffset = Math.Min(rightOffset + 1, Math.Max(0, bars.Count - 1));
                    break;
                case Keys.Right:
                    rightOffset = Math.Max(0, rightOffset - 1);
                    break;
                case Keys.Up:
                    barWidth = Math.Min(barWidth + 2, 40);
                    break;
                case Keys.Down:
                    barWidth = Math.Max(barWidth - 2, MinBarWidth);
                    break;
            }
            Rescale();
            Invalidate();
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawPriceAxis(g, 0);
            Rectangle vol = VolumeArea;
            int x = PriceArea.Left;
            int body = Math.Max(1, barWidth - 2);
            Kline last = null;
            foreach (Kline k in VisibleBars)
            {
                bool up = k.ClosePrice >= k.OpenPrice;
                Color c = up ? Color.FromArgb(255, 60, 57) : Color.FromArgb(84, 255, 255);
                float center = x + body / 2f;
                float top = PriceToY(Math.Max(k.OpenPrice, k.ClosePrice));
                float bottom = PriceToY(Math.Min(k.OpenPrice, k.ClosePrice));
                float vTop = VolumeToY(k.TotalVolume);
                using (Pen pen = new Pen(c))
                using (Brush brush = new SolidBrush(c))
                {
                    g.DrawLine(pen, center, PriceToY(k.HighPrice), center, PriceToY(k.LowPrice));
                    RectangleF rect = new RectangleF(x, top, body, Math.Max(1, bottom - top));
                    if (up)
                    {
                        using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, rect);
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                        g.DrawRectangle(pen, x, vTop, body, Math.Max(1, vol.Bottom - vTop));
                    }
                    else
                    {
                        g.FillRectangle(brush, rect);
                        g.FillRectangle(brush, x, vTop, body, Math.Max(1, vol.Bottom - vTop));
                    }
                }
                x += barWidth;
                last = k;
            }
            if (last != null)
            {
                using (Brush b = new SolidBrush(TextColor))
                    g.DrawString(last.Time + "  开" + last.OpenPrice.ToString("0.00") + " 高" + last.HighPrice.ToString("0.00")
                        + " 低" + last.LowPrice.ToString("0.00") + " 收" + last.ClosePrice.ToString("0.00"), Font, b, LeftMargin + 70, 2);
            }
        }
    }
}
