// Stand-in quote server: the seeded market (market.xml) and its price simulation.
// Each step moves every product's price by a bounded random walk, adds a tick, updates the
// minute trend and today's candle, and advances the market clock by StepSeconds within the sessions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace H5Server
{
    /// <summary>
    /// Holds the simulated exchanges and products loaded from an XML file, and advances them one
    /// step at a time. Load seeds the random generator from the file and walks back from each
    /// product's preclose to build weekday daily candles. It then fills an initial book and sets
    /// the clock to the first exchange's first session open. Step runs under Sync and moves the
    /// clock, using only the first exchange's sessions. For each product it applies a random price
    /// move, clamps stocks to their limits on a 10-unit grid, adds a tick, and updates the running
    /// totals, the minute trend point and the book, unless the OrderBook callback fills the book
    /// instead. Candles, also under Sync, derives minute bars from the trend and day, week, month
    /// and year bars from the history plus today. Prices are integers in PriceScale units per yuan,
    /// and an index counts volume 10,000-fold and turnover in hundredths through VolumeScale and
    /// PointsPerYuan.
    /// </summary>
    public class Session
    {
        public int Open;   // HHmm
        public int Close;  // HHmm
    }

    public class Exchange
    {
        public string Mic;
        public string Name;
        public uint TradeDate; // yyyyMMdd
        public List<Session> Sessions = new List<Session>();
        public List<KeyValuePair<string, string>> Types = new List<KeyValuePair<string, string>>();
    }

    public class Tick
    {
        public uint Time;       // HHmmssSSS
        public long Price;
        public ulong Amount;
        public uint Direction;  // 1 buy, 0 sell
    }

    public class TrendPoint
    {
        public uint Minute;     // HHmm
        public long Price;
        public long AvgPrice;
        public ulong Amount;    // cumulative shares at the end of the minute
        public ulong Turnover;  // cumulative yuan
    }

    public class Candle
    {
        public uint Date;       // yyyyMMdd
        public uint Minute;     // HHmm, 0 for day and longer periods
        public long Open, High, Low, Close;
        public ulong Amount, Turnover;
    }

    public class Product
    {
        public string Code, Mic, Type, Name;
        /// <summary>Other code the product is also asked by (e.g. a legacy index code); answers carry Code.</summary>
        public string Alias;
        public long PreClose, Open, High, Low, Last;
        public ulong Amount, Turnover;
        public uint SharesPerHand;
        public ulong TotalShares, CirculationShares;
        public long[] BidPx = new long[5], OfferPx = new long[5];
        public ulong[] BidQty = new ulong[5], OfferQty = new ulong[5];
        public uint Timestamp;  // HHmmssSSS of the last change
        public List<Tick> Ticks = new List<Tick>();
        public List<TrendPoint> Trend = new List<TrendPoint>();
        public List<Candle> History = new List<Candle>(); // daily candles before today
        public ulong BuyAmount, SellAmount;

        public long UpLimit { get { return Type == "INDEX" ? 0 : (long)Math.Round(PreClose * 1.1m / 10m) * 10; } }
        public long DownLimit { get { return Type == "INDEX" ? 0 : (long)Math.Round(PreClose * 0.9m / 10m) * 10; } }
        public bool IsIndex { get { return Type == "INDEX"; } }
        /// <summary>An index counts the trades of its whole market: 10,000 times the shares a listed stock trades,
        /// at a hundredth of its points a share.</summary>
        public ulong VolumeScale { get { return IsIndex ? 10000UL : 1; } }
        public long PointsPerYuan { get { return IsIndex ? 100 : 1; } }
    }

    public class Market
    {
        public readonly object Sync = new object();
        public uint PriceScale = 1000;
        public List<Exchange> Exchanges = new List<Exchange>();
        public List<Product> Products = new List<Product>();
        /// <summary>Seconds the market clock advances per step.</summary>
        public int StepSeconds = 15;
        /// <summary>Fills a product's book from outside (the trade server's open orders); false leaves it simulated.</summary>
        public Func<Product, bool> OrderBook;
        private Random random;
        private int clockSeconds; // seconds since midnight of the market clock

        public static Market Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            Market m = new Market();
            m.PriceScale = uint.Parse(Attr(root, "priceScale", "1000"), CultureInfo.InvariantCulture);
            m.random = new Random(int.Parse(Attr(root, "seed", "1"), CultureInfo.InvariantCulture));
            int historyDays = int.Parse(Attr(root, "historyDays", "120"), CultureInfo.InvariantCulture);
            uint today = uint.Parse(DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            foreach (XmlElement e in root.GetElementsByTagName("exchange"))
            {
                Exchange x = new Exchange { Mic = Attr(e, "mic", ""), Name = Attr(e, "name", "") };
                string td = Attr(e, "tradeDate", "");
                x.TradeDate = td == "" ? today : uint.Parse(td, CultureInfo.InvariantCulture);
                foreach (XmlElement s in e.GetElementsByTagName("session"))
                    x.Sessions.Add(new Session { Open = int.Parse(s.GetAttribute("open")), Close = int.Parse(s.GetAttribute("close")) });
                foreach (XmlElement t in e.GetElementsByTagName("type"))
                    x.Types.Add(new KeyValuePair<string, string>(t.GetAttribute("code"), t.GetAttribute("name")));
                m.Exchanges.Add(x);
            }
            foreach (XmlElement e in root.GetElementsByTagName("product"))
            {
                Product p = new Product
                {
                    Code = e.GetAttribute("code"),
                    Mic = e.GetAttribute("mic"),
                    Type = e.GetAttribute("type"),
                    Name = e.GetAttribute("name"),
                    Alias = e.GetAttribute("alias"),
                    PreClose = m.Scale(decimal.Parse(e.GetAttribute("preclose"), CultureInfo.InvariantCulture)),
                    SharesPerHand = uint.Parse(Attr(e, "sharesPerHand", "100"), CultureInfo.InvariantCulture),
                    TotalShares = ulong.Parse(Attr(e, "totalShares", "0"), CultureInfo.InvariantCulture),
                    CirculationShares = ulong.Parse(Attr(e, "circulationShares", "0"), CultureInfo.InvariantCulture),
                };
                p.Open = p.High = p.Low = p.Last = p.PreClose;
                m.Products.Add(p);
                m.BuildHistory(p, m.ExchangeOf(p).TradeDate, historyDays);
                m.UpdateBook(p);
            }
            m.clockSeconds = m.FirstOpenSeconds();
            return m;
        }

        private static string Attr(XmlElement e, string name, string dflt)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : dflt;
        }

        public long Scale(decimal yuan) { return (long)Math.Round(yuan * PriceScale); }

        public Exchange ExchangeOf(Product p)
        {
            return Exchanges.FirstOrDefault(x => x.Mic == p.Mic) ?? Exchanges[0];
        }

        public Product Find(string code, string typeCode)
        {
            string mic = (typeCode ?? "").Split('.')[0];
            return Products.FirstOrDefault(p => p.Code == code && (mic == "" || p.Mic == mic))
                ?? Products.FirstOrDefault(p => p.Code == code)
                ?? Products.FirstOrDefault(p => p.Alias != "" && p.Alias == code && (mic == "" || p.Mic == mic));
        }

        /// <summary>True when the product belongs to "MIC", "MIC.00" (whole market) or "MIC.TYPE".</summary>
        public static bool InType(Product p, string typeCode)
        {
            string[] parts = (typeCode ?? "").Split('.');
            if (parts[0] != p.Mic) return false;
            return parts.Length < 2 || parts[1] == "00" || parts[1] == p.Type;
        }

        /// <summary>HHmmss of the market clock.</summary>
        public uint ClockHHmmss
        {
            get { int s = clockSeconds; return (uint)((s / 3600) * 10000 + (s / 60 % 60) * 100 + s % 60); }
        }

        private uint ClockMinute { get { return (uint)((clockSeconds / 3600) * 100 + clockSeconds / 60 % 60); } }

        private static int ToSeconds(int hhmm) { return (hhmm / 100) * 3600 + (hhmm % 100) * 60; }

        private int FirstOpenSeconds() { return ToSeconds(Exchanges[0].Sessions[0].Open); }

        /// <summary>Moves the market clock forward, skipping breaks; it stops at the last close.</summary>
        private void AdvanceClock()
        {
            List<Session> sessions = Exchanges[0].Sessions;
            int next = clockSeconds + StepSeconds;
            for (int i = 0; i < sessions.Count; i++)
            {
                int open = ToSeconds(sessions[i].Open), close = ToSeconds(sessions[i].Close);
                if (next < open) { next = open; break; }
                if (next <= close) break;
                if (i == sessions.Count - 1) next = close;
            }
            clockSeconds = next;
        }

        /// <summary>One simulation step; returns the products that changed.</summary>
        public List<Product> Step()
        {
            lock (Sync)
            {
                AdvanceClock();
                uint now = ClockHHmmss * 1000 + (uint)random.Next(1000);
                List<Product> changed = new List<Product>();
                foreach (Product p in Products)
                {
                    long step = Math.Max(1, p.Last / 1000) * (random.Next(7) - 3); // up to 0.3 %
                    if (step == 0) step = p.Last / 2000 + 1;
                    long px = p.Last + step;
                    if (!p.IsIndex) px = Math.Min(p.UpLimit, Math.Max(p.DownLimit, px / 10 * 10));
                    if (px <= 0) px = p.Last;
                    ulong qty = (ulong)(random.Next(1, 50) * p.SharesPerHand) * p.VolumeScale;
                    bool buy = px >= p.Last;
                    if (p.Amount == 0) p.Open = p.High = p.Low = px;
                    p.Last = px;
                    p.High = Math.Max(p.High, px);
                    p.Low = Math.Min(p.Low, px);
                    p.Amount += qty;
                    p.Turnover += (ulong)(px * (long)qty / PriceScale / p.PointsPerYuan);
                    if (buy) p.BuyAmount += qty; else p.SellAmount += qty;
                    p.Timestamp = now;
                    p.Ticks.Add(new Tick { Time = now, Price = px, Amount = qty, Direction = buy ? 1u : 0u });
                    UpdateTrend(p);
                    UpdateBook(p);
                    changed.Add(p);
                }
                return changed;
            }
        }

        private void UpdateTrend(Product p)
        {
            uint minute = ClockMinute;
            TrendPoint last = p.Trend.Count > 0 ? p.Trend[p.Trend.Count - 1] : null;
            if (last == null || last.Minute != minute)
            {
                last = new TrendPoint { Minute = minute };
                p.Trend.Add(last);
            }
            last.Price = p.Last;
            last.Amount = p.Amount;
            last.Turnover = p.Turnover;
            last.AvgPrice = p.Amount == 0 ? p.Last : (long)((decimal)p.Turnover * PriceScale / p.Amount);
        }

        private void UpdateBook(Product p)
        {
            if (OrderBook != null && OrderBook(p)) return;
            long tickSize = p.IsIndex ? 0 : 10;
            for (int i = 0; i < 5; i++)
            {
                p.BidPx[i] = p.IsIndex ? 0 : p.Last - tickSize * (i + 1);
                p.OfferPx[i] = p.IsIndex ? 0 : p.Last + tickSize * (i + 1);
                p.BidQty[i] = p.IsIndex ? 0 : (ulong)(random.Next(1, 200) * p.SharesPerHand);
                p.OfferQty[i] = p.IsIndex ? 0 : (ulong)(random.Next(1, 200) * p.SharesPerHand);
            }
        }

        /// <summary>Daily candles for the trading days before <paramref name="tradeDate"/>, ending at the preclose.</summary>
        private void BuildHistory(Product p, uint tradeDate, int days)
        {
            DateTime d = DateTime.ParseExact(tradeDate.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture);
            List<DateTime> dates = new List<DateTime>();
            while (dates.Count < days)
            {
                d = d.AddDays(-1);
                if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday) dates.Add(d);
            }
            dates.Reverse();
            // Walk backwards from the preclose so that the last candle closes at it.
            long close = p.PreClose;
            List<Candle> list = new List<Candle>();
            for (int i = dates.Count - 1; i >= 0; i--)
            {
                long open = Math.Max(1, close + close * (random.Next(41) - 20) / 1000);
                long high = Math.Max(open, close) + Math.Max(open, close) * random.Next(15) / 1000;
                long low = Math.Min(open, close) - Math.Min(open, close) * random.Next(15) / 1000;
                ulong amount = (ulong)random.Next(1000, 100000) * p.SharesPerHand * p.VolumeScale;
                list.Add(new Candle
                {
                    Date = uint.Parse(dates[i].ToString("yyyyMMdd", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture),
                    Open = open, High = high, Low = Math.Max(1, low), Close = close,
                    Amount = amount, Turnover = (ulong)((open + close) / 2 * (long)amount / PriceScale / p.PointsPerYuan),
                });
                close = open;
            }
            list.Reverse();
            p.History = list;
        }

        /// <summary>
        /// Candles of a period (1 = 1 min, 2 = 5, 3 = 15, 4 = 30, 5 = 60 min, 6 = day, 7 = week,
        /// 8 = month, 9 = year), oldest first, today's included.
        /// </summary>
        public List<Candle> Candles(Product p, uint period)
        {
            lock (Sync)
            {
                Exchange x = ExchangeOf(p);
                if (period >= 1 && period <= 5)
                    return MinuteCandles(p, x.TradeDate, new[] { 1, 5, 15, 30, 60 }[period - 1]);
                List<Candle> days = new List<Candle>(p.History);
                if (p.Amount > 0)
                    days.Add(new Candle { Date = x.TradeDate, Open = p.Open, High = p.High, Low = p.Low, Close = p.Last, Amount = p.Amount, Turnover = p.Turnover });
                if (period <= 6) return days;
                Func<uint, uint> key;
                if (period == 7)
                    key = dt => { DateTime t = DateTime.ParseExact(dt.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture); return uint.Parse(t.AddDays(-(((int)t.DayOfWeek + 6) % 7)).ToString("yyyyMMdd", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture); };
                else if (period == 8)
                    key = dt => dt / 100;
                else
                    key = dt => dt / 10000;
                List<Candle> result = new List<Candle>();
                foreach (IGrouping<uint, Candle> g in days.GroupBy(c => key(c.Date)))
                {
                    List<Candle> l = g.ToList();
                    result.Add(new Candle
                    {
                        Date = l[l.Count - 1].Date, Open = l[0].Open, Close = l[l.Count - 1].Close,
                        High = l.Max(c => c.High), Low = l.Min(c => c.Low),
                        Amount = (ulong)l.Sum(c => (decimal)c.Amount), Turnover = (ulong)l.Sum(c => (decimal)c.Turnover),
                    });
                }
                return result;
            }
        }

        private List<Candle> MinuteCandles(Product p, uint date, int minutes)
        {
            List<Candle> result = new List<Candle>();
            Candle cur = null;
            ulong prevAmount = 0, prevTurnover = 0;
            long prevPrice = p.PreClose;
            foreach (TrendPoint t in p.Trend)
            {
                int idx = ((int)t.Minute / 100 * 60 + (int)t.Minute % 100) / minutes;
                int endMin = (idx + 1) * minutes;
                uint label = (uint)(endMin / 60 * 100 + endMin % 60);
                if (cur == null || cur.Minute != label)
                {
                    cur = new Candle { Date = date, Minute = label, Open = prevPrice, High = prevPrice, Low = prevPrice };
                    result.Add(cur);
                }
                cur.High = Math.Max(cur.High, t.Price);
                cur.Low = Math.Min(cur.Low, t.Price);
                cur.Close = t.Price;
                cur.Amount += t.Amount - prevAmount;
                cur.Turnover += t.Turnover - prevTurnover;
                prevAmount = t.Amount;
                prevTurnover = t.Turnover;
                prevPrice = t.Price;
            }
            return result;
        }
    }
}
