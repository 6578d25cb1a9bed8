// Stand-in quote server: accepts SDK sessions on 127.0.0.1, answers the H5 functions the client
// sends from the seeded Market, and pushes changed snapshots (function 3001, packet type 4) to the
// products each connection subscribed with 4001.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alnonex.H5.SDK;
using Alnonex.H5.SDK.Proto;

namespace H5Server
{
    public class QuoteServer
    {
        private readonly Market market;
        private readonly string filesDir;
        private readonly int stepMs;
        private readonly List<Client> clients = new List<Client>();
        private TcpListener listener;
        private Timer stepTimer;
        private volatile bool stopping;

        public QuoteServer(Market market, string filesDir, int stepMs)
        {
            this.market = market;
            this.filesDir = Path.GetFullPath(filesDir);
            this.stepMs = stepMs;
            MaxSessions = 64;
        }

        public int Port { get; private set; }
        /// <summary>Logins beyond this many connections are refused with "Session Full".</summary>
        public int MaxSessions { get; set; }

        public void Start(int port)
        {
            // The market opens before the first client comes: every product has a first trade and trend point.
            market.Step();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
            stepTimer = new Timer(_ => StepAndPush(), null, stepMs, stepMs);
        }

        public void Stop()
        {
            stopping = true;
            if (stepTimer != null) stepTimer.Dispose();
            listener.Stop();
            lock (clients)
                foreach (Client c in clients) c.Tcp.Close();
        }

        private void AcceptLoop()
        {
            while (!stopping)
            {
                TcpClient tcp;
                try { tcp = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                tcp.NoDelay = true;
                Client c = new Client(tcp);
                // a client taken while Stop closed the others is closed here
                lock (clients) { if (stopping) { tcp.Close(); return; } clients.Add(c); }
                Thread t = new Thread(() => Serve(c));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Serve(Client c)
        {
            try
            {
                while (true)
                {
                    HsCommMessage req = MessageCodec.Read(c.Stream);
                    if (req == null) break;
                    HsCommMessage ans = req.CreateAnswer(PacketType.Answer);
                    try
                    {
                        Handle(c, req, ans);
                    }
                    catch (Exception e)
                    {
                        Error(ans, 500, "server error: " + e.Message);
                    }
                    c.Send(ans);
                }
            }
            catch (IOException) { }
            catch (H5SessionException) { }
            catch (ObjectDisposedException) { }
            lock (clients) clients.Remove(c);
            c.Tcp.Close();
        }

        private static void Error(HsCommMessage ans, uint no, string info)
        {
            ans.GetHead().GetItem(Tag.ErrorNo).SetInt32(no);
            ans.GetHead().GetItem(Tag.ErrorInfo).SetString(info);
        }

        private void Handle(Client c, HsCommMessage req, HsCommMessage ans)
        {
            ans.GetHead().GetItem(Tag.ErrorNo).SetInt32(0);
            switch (req.FunctionID)
            {
                case Fn.Login: Login(c, req, ans); break;
                case Fn.ServerInfo: ServerInfo(ans); break;
                case Fn.ClientInfo: ans.GetItem(Tag.ClientIp).SetString(((IPEndPoint)c.Tcp.Client.RemoteEndPoint).Address.ToString()); break;
                case Fn.MarketTypes: MarketTypes(req, ans); break;
                case Fn.MarketReference: MarketReference(req, ans); break;
                case Fn.File: FileDownload(req, ans); break;
                case Fn.Snapshot: Snapshot(req, ans); break;
                case Fn.KeyboardWizard: KeyboardWizard(req, ans); break;
                case Fn.Subscribe: Subscribe(c, req, ans); break;
                case Fn.Sort: Sort(req, ans); break;
                case Fn.Trend: Trend(req, ans); break;
                case Fn.CandleByOffset:
                case Fn.CandleByRange: Candles(req, ans); break;
                case Fn.TickDirection: Ticks(req, ans); break;
                default: Error(ans, 404, "unknown function " + req.FunctionID); break;
            }
        }

        private void Login(Client c, HsCommMessage req, HsCommMessage ans)
        {
            int logged;
            lock (clients) logged = clients.Count(x => x.LoggedIn && x != c);
            if (logged >= MaxSessions) { Error(ans, 1010, "Session Full"); return; }
            if (req.GetItem(Tag.UserName).GetString() == "") { Error(ans, 1010, "login refused: no user name"); return; }
            c.LoggedIn = true;
        }

        private void ServerInfo(HsCommMessage ans)
        {
            ans.GetItem(Tag.ServerTime).SetInt64(ulong.Parse(DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
            ans.GetItem(Tag.BusinessTime).SetInt64((ulong)market.ClockHHmmss * 1000);
            IGroup g = ans.SetGroup(Tag.FinanceGrp);
            foreach (Exchange x in market.Exchanges)
            {
                IRecord r = g.AddRecord();
                r.GetItem(Tag.FinanceMic).SetString(x.Mic);
                r.GetItem(Tag.InitDate).SetInt32(x.TradeDate);
            }
        }

        private void MarketTypes(HsCommMessage req, HsCommMessage ans)
        {
            List<string> wanted = new List<string>();
            IGroup reqGroup = req.GetGroup(Tag.FinanceMicGrp);
            for (int i = 0; reqGroup != null && i < reqGroup.RecordCount; i++)
                wanted.Add(reqGroup.GetRecord(i).GetItem(Tag.FinanceMic).GetString());
            IGroup g = ans.SetGroup(Tag.FinanceMicGrp);
            foreach (Exchange x in market.Exchanges.Where(x => wanted.Count == 0 || wanted.Contains(x.Mic)))
            {
                IRecord r = g.AddRecord();
                r.GetItem(Tag.FinanceMic).SetString(x.Mic);
                r.GetItem(Tag.InitDate).SetInt32(x.TradeDate);
                IGroup types = r.SetGroup(Tag.TypeGrp);
                foreach (KeyValuePair<string, string> t in x.Types)
                {
                    IRecord tr = types.AddRecord();
                    tr.GetItem(Tag.HqTypeCode).SetString(t.Key);
                    tr.GetItem(Tag.HqTypeName).SetString(t.Value);
                    tr.GetItem(Tag.PriceScale).SetInt32(market.PriceScale);
                    IGroup sections = tr.SetGroup(Tag.TradeSectionGrp);
                    foreach (Session s in x.Sessions)
                    {
                        IRecord sr = sections.AddRecord();
                        sr.GetItem(Tag.OpenTime).SetInt32((uint)s.Open);
                        sr.GetItem(Tag.CloseTime).SetInt32((uint)s.Close);
                        sr.GetItem(Tag.OpenMin).SetInt32((uint)(s.Open / 100 * 60 + s.Open % 100));
                        sr.GetItem(Tag.CloseMin).SetInt32((uint)(s.Close / 100 * 60 + s.Close % 100));
                    }
                }
            }
        }

        private void MarketReference(HsCommMessage req, HsCommMessage ans)
        {
            string typeCode = req.GetItem(Tag.HqTypeCode).GetString();
            string mic = typeCode.Split('.')[0];
            ans.GetItem(Tag.FinanceMic).SetString(mic);
            IGroup g = ans.SetGroup(Tag.ProdGrp);
            lock (market.Sync)
                foreach (Product p in market.Products.Where(p => Market.InType(p, typeCode)))
                {
                    IRecord r = g.AddRecord();
                    r.GetItem(Tag.ProdCode).SetString(p.Code);
                    r.GetItem(Tag.HqTypeCode).SetString(p.Type);
                    byte[] name = Encoding.UTF8.GetBytes(p.Name);
                    r.GetItem(Tag.ProdName).SetRawData(name, name.Length);
                    r.GetItem(Tag.PreClosePx).SetInt64((ulong)p.PreClose);
                }
        }

        private void KeyboardWizard(HsCommMessage req, HsCommMessage ans)
        {
            List<string> types = new List<string>();
            IGroup tg = req.GetGroup(Tag.TypeGrp);
            for (int i = 0; tg != null && i < tg.RecordCount; i++)
                types.Add(tg.GetRecord(i).GetItem(Tag.HqTypeCode).GetString());
            if (types.Count == 0) types.Add(req.GetItem(Tag.HqTypeCode).GetString());
            string key = req.GetItem(Tag.ProdCode).GetString().Trim();
            uint max = req.GetItem(Tag.MaxValue).GetInt32();
            IGroup g = ans.SetGroup(Tag.ProdGrp);
            lock (market.Sync)
                foreach (Product p in market.Products)
                {
                    if (max > 0 && g.RecordCount >= max) break;
                    if (!types.Any(t => t == "" || Market.InType(p, t))) continue;
                    if (!(p.Code.StartsWith(key, StringComparison.Ordinal) || p.Name.Contains(key))) continue;
                    IRecord r = g.AddRecord();
                    r.GetItem(Tag.ProdCode).SetString(p.Code);
                    r.GetItem(Tag.ProdName).SetString(p.Name);
                    r.GetItem(Tag.HqTypeCode).SetString(p.Mic + "." + p.Type);
                }
        }

        /// <summary>Products named by the records of a group (code + type code).</summary>
        private List<Product> Requested(IGroup g)
        {
            List<Product> list = new List<Product>();
            for (int i = 0; g != null && i < g.RecordCount; i++)
            {
                IRecord r = g.GetRecord(i);
                Product p = market.Find(r.GetItem(Tag.ProdCode).GetString(), r.GetItem(Tag.HqTypeCode).GetString());
                if (p != null && !list.Contains(p)) list.Add(p);
            }
            return list;
        }

        private void Snapshot(HsCommMessage req, HsCommMessage ans)
        {
            IGroup g = ans.SetGroup(Tag.ProdGrp);
            lock (market.Sync)
                foreach (Product p in Requested(req.GetGroup(Tag.ProdGrp)))
                    WriteSnapshot(g.AddRecord(), p);
        }

        private void WriteSnapshot(IRecord r, Product p)
        {
            r.GetItem(Tag.ProdCode).SetString(p.Code);
            r.GetItem(Tag.HqTypeCode).SetString(p.Mic + "." + p.Type);
            byte[] name = Encoding.UTF8.GetBytes(p.Name);
            r.GetItem(Tag.ProdName).SetRawData(name, name.Length);
            r.GetItem(Tag.TradeStatus).SetString("TRADE");
            r.GetItem(Tag.SharesPerHand).SetInt32(p.SharesPerHand);
            r.GetItem(Tag.PreClosePx).SetInt32((uint)p.PreClose);
            r.GetItem(Tag.OpenPx).SetInt32((uint)(p.Amount > 0 ? p.Open : 0));
            r.GetItem(Tag.LastPx).SetInt32((uint)p.Last);
            r.GetItem(Tag.HighPx).SetInt32((uint)(p.Amount > 0 ? p.High : 0));
            r.GetItem(Tag.LowPx).SetInt32((uint)(p.Amount > 0 ? p.Low : 0));
            r.GetItem(Tag.ClosePx).SetInt32((uint)p.Last);
            r.GetItem(Tag.UpPrice).SetInt32((uint)p.UpLimit);
            r.GetItem(Tag.DownPrice).SetInt32((uint)p.DownLimit);
            long change = p.Last - p.PreClose;
            r.GetItem(Tag.PxChange).SetInt32(unchecked((uint)(int)change));
            r.GetItem(Tag.PxChangeRate).SetInt32(unchecked((uint)(int)(change * 10000 / p.PreClose)));
            r.GetItem(Tag.Amplitude).SetInt32(p.Amount > 0 ? (uint)((p.High - p.Low) * 10000 / p.PreClose) : 0);
            r.GetItem(Tag.BusinessAmount).SetInt64(p.Amount);
            r.GetItem(Tag.Turnover).SetInt64(p.Turnover);
            Tick last = p.Ticks.Count > 0 ? p.Ticks[p.Ticks.Count - 1] : null;
            r.GetItem(Tag.CurrentAmount).SetInt32(last == null ? 0 : (uint)last.Amount);
            r.GetItem(Tag.BusinessAmountIn).SetInt64(p.BuyAmount);
            r.GetItem(Tag.BusinessAmountOut).SetInt64(p.SellAmount);
            r.GetItem(Tag.WavgPx).SetInt32(p.Amount == 0 ? (uint)p.Last : (uint)((decimal)p.Turnover * market.PriceScale / p.Amount));
            r.GetItem(Tag.TotalShares).SetInt64(p.TotalShares);
            r.GetItem(Tag.CirculationAmount).SetInt64(p.CirculationShares);
            r.GetItem(Tag.MarketValue).SetInt64((ulong)((decimal)p.TotalShares * p.Last / market.PriceScale));
            r.GetItem(Tag.CirculationValue).SetInt64((ulong)((decimal)p.CirculationShares * p.Last / market.PriceScale));
            r.GetItem(Tag.TurnoverRatio).SetInt32(p.CirculationShares == 0 ? 0 : (uint)(p.Amount * 10000 / p.CirculationShares));
            r.GetItem(Tag.PeRate).SetInt32(0);
            r.GetItem(Tag.DynPbRate).SetInt32(0);
            r.GetItem(Tag.VolRatio).SetInt32(market.PriceScale);
            r.GetItem(Tag.TradeMins).SetInt32((uint)p.Trend.Count);
            r.GetItem(Tag.DataTimestamp).SetInt32(p.Timestamp);
            ulong bidTotal = 0, offerTotal = 0;
            IGroup bid = r.SetGroup(Tag.BidGrp), offer = r.SetGroup(Tag.OfferGrp);
            for (int i = 0; i < 5; i++)
            {
                IRecord b = bid.AddRecord();
                b.GetItem(Tag.EntrustPx).SetInt32((uint)p.BidPx[i]);
                b.GetItem(Tag.TotalEntrustAmount).SetInt64(p.BidQty[i]);
                IRecord o = offer.AddRecord();
                o.GetItem(Tag.EntrustPx).SetInt32((uint)p.OfferPx[i]);
                o.GetItem(Tag.TotalEntrustAmount).SetInt64(p.OfferQty[i]);
                bidTotal += p.BidQty[i];
                offerTotal += p.OfferQty[i];
            }
            long diff = (long)bidTotal - (long)offerTotal;
            r.GetItem(Tag.EntrustDiff).SetInt64(unchecked((ulong)diff));
            r.GetItem(Tag.EntrustRate).SetInt32(bidTotal + offerTotal == 0 ? 0 : unchecked((uint)(int)(diff * 10000 / (long)(bidTotal + offerTotal))));
            r.GetItem(Tag.TotalBuyAmount).SetInt32((uint)bidTotal);
            r.GetItem(Tag.TotalSellAmount).SetInt32((uint)offerTotal);
            if (p.IsIndex)
            {
                List<Product> members = market.Products.Where(x => x.Mic == p.Mic && !x.IsIndex).ToList();
                r.GetItem(Tag.RiseCount).SetInt32((uint)members.Count(x => x.Last > x.PreClose));
                r.GetItem(Tag.FallCount).SetInt32((uint)members.Count(x => x.Last < x.PreClose));
                r.GetItem(Tag.MemberCount).SetInt32((uint)members.Count);
            }
        }

        private void Subscribe(Client c, HsCommMessage req, HsCommMessage ans)
        {
            // Subscriptions are kept per head user key, so several subscribers can share one
            // connection. Sub type 0 replaces the key's products with those sent, 1 adds them,
            // 2 removes them. Pushes carry the key back.
            uint subType = req.GetItem(Tag.SubType).GetInt32();
            List<Product> products;
            lock (market.Sync) products = Requested(req.GetGroup(Tag.ProdGrp));
            byte[] key = req.GetHead().GetItem(Tag.UserKey).GetRawData();
            string keyText = Convert.ToBase64String(key);
            lock (c)
            {
                Subscription sub;
                if (!c.Subscriptions.TryGetValue(keyText, out sub))
                {
                    sub = new Subscription { Key = key };
                    c.Subscriptions[keyText] = sub;
                }
                if (subType == 0) sub.Products.Clear();
                foreach (Product p in products)
                {
                    if (subType == 2) sub.Products.Remove(p);
                    else sub.Products.Add(p);
                }
                if (sub.Products.Count == 0) c.Subscriptions.Remove(keyText);
            }
            IGroup g = ans.SetGroup(Tag.ProdGrp);
            foreach (Product p in products)
            {
                IRecord r = g.AddRecord();
                r.GetItem(Tag.ProdCode).SetString(p.Code);
                r.GetItem(Tag.HqTypeCode).SetString(p.Mic + "." + p.Type);
            }
        }

        private void StepAndPush()
        {
            if (stopping) return;
            List<Product> changed = market.Step();
            List<Client> all;
            lock (clients) all = clients.ToList();
            foreach (Client c in all)
            {
                List<HsCommMessage> pushes = new List<HsCommMessage>();
                lock (c)
                {
                    // one push per changed product: the client's per-stock listeners read the first record only
                    foreach (Subscription sub in c.Subscriptions.Values)
                        foreach (Product p in changed.Where(sub.Products.Contains))
                        {
                            HsCommMessage push = new HsCommMessage(3, Fn.Snapshot, PacketType.Push);
                            if (sub.Key.Length > 0) push.GetHead().GetItem(Tag.UserKey).SetRawData(sub.Key, sub.Key.Length);
                            push.GetHead().GetItem(Tag.ErrorNo).SetInt32(0);
                            IGroup g = push.SetGroup(Tag.ProdGrp);
                            lock (market.Sync) WriteSnapshot(g.AddRecord(), p);
                            pushes.Add(push);
                        }
                }
                try { foreach (HsCommMessage push in pushes) c.Send(push); }
                catch (IOException) { c.Tcp.Close(); }
                catch (ObjectDisposedException) { }
            }
        }

        private static readonly string[] SortFields =
        {
            "amplitude", "bid_price1", "bid_qty1", "business_amount", "business_balance", "circulation_amount",
            "current_amount", "entrust_rate", "high_px", "last_px", "low_px", "offer_price1", "offer_qty1", "open_px",
            "preclose_px", "prod_code", "prod_name", "px_change", "px_change_rate",
        };

        private static IComparable SortKey(Product p, string field)
        {
            switch (field)
            {
                case "amplitude": return p.High - p.Low;
                case "bid_price1": return p.BidPx[0];
                case "bid_qty1": return p.BidQty[0];
                case "business_amount": return p.Amount;
                case "business_balance": return p.Turnover;
                case "circulation_amount": return p.CirculationShares;
                case "current_amount": return p.Ticks.Count > 0 ? p.Ticks[p.Ticks.Count - 1].Amount : 0UL;
                case "entrust_rate": return p.BidQty.Sum(q => (long)q) - p.OfferQty.Sum(q => (long)q);
                case "high_px": return p.High;
                case "low_px": return p.Low;
                case "offer_price1": return p.OfferPx[0];
                case "offer_qty1": return p.OfferQty[0];
                case "open_px": return p.Open;
                case "preclose_px": return p.PreClose;
                case "prod_name": return p.Name;
                case "px_change": return p.Last - p.PreClose;
                case "px_change_rate": return (p.Last - p.PreClose) * 1000000 / p.PreClose;
                case "last_px": return p.Last;
                default: return p.Code;
            }
        }

        private void Sort(HsCommMessage req, HsCommMessage ans)
        {
            string field = req.GetItem(Tag.SortFieldName).GetString();
            if (Array.IndexOf(SortFields, field) < 0) field = "prod_code";
            bool descending = req.GetItem(Tag.SortType).GetInt32() != 0;
            uint start = req.GetItem(Tag.StartPos).GetInt32();
            uint count = req.GetItem(Tag.DataCount).GetInt32();
            IGroup g = ans.SetGroup(Tag.SortProdGrp);
            lock (market.Sync)
            {
                IEnumerable<Product> set;
                IGroup codes = req.GetGroup(Tag.SortProdGrp);
                if (codes != null && codes.RecordCount > 0)
                    set = Requested(codes);
                else
                {
                    List<string> types = new List<string>();
                    IGroup tg = req.GetGroup(Tag.SortTypeGrp);
                    for (int i = 0; tg != null && i < tg.RecordCount; i++)
                        types.Add(tg.GetRecord(i).GetItem(Tag.HqTypeCode).GetString());
                    set = market.Products.Where(p => types.Count == 0 || types.Any(t => Market.InType(p, t)));
                }
                List<Product> sorted = descending ? set.OrderByDescending(p => SortKey(p, field)).ToList() : set.OrderBy(p => SortKey(p, field)).ToList();
                IEnumerable<Product> page = sorted.Skip((int)Math.Min(start, int.MaxValue));
                if (count > 0) page = page.Take((int)Math.Min(count, int.MaxValue));
                foreach (Product p in page)
                    WriteSnapshot(g.AddRecord(), p);
            }
        }

        private Product RequestedProduct(HsCommMessage req, HsCommMessage ans)
        {
            string code = req.GetItem(Tag.ProdCode).GetString();
            Product p = market.Find(code, req.GetItem(Tag.HqTypeCode).GetString());
            if (p == null) Error(ans, 2001, "unknown product " + code);
            else
            {
                ans.GetItem(Tag.ProdCode).SetString(p.Code);
                ans.GetItem(Tag.HqTypeCode).SetString(p.Mic + "." + p.Type);
            }
            return p;
        }

        private void Trend(HsCommMessage req, HsCommMessage ans)
        {
            Product p = RequestedProduct(req, ans);
            if (p == null) return;
            uint date = req.GetItem(Tag.Date).GetInt32();
            uint tradeDate = market.ExchangeOf(p).TradeDate;
            ans.GetItem(Tag.Date).SetInt32(tradeDate);
            IGroup g = ans.SetGroup(Tag.TrendGrp);
            // Only today's trend is kept; other dates (history) answer with no points.
            if (date != 0 && date != tradeDate) return;
            lock (market.Sync)
                foreach (TrendPoint t in p.Trend)
                {
                    IRecord r = g.AddRecord();
                    r.GetItem(Tag.MinTime).SetInt32(t.Minute);
                    r.GetItem(Tag.HqPrice).SetInt32((uint)t.Price);
                    r.GetItem(Tag.WavgPx).SetInt32((uint)t.AvgPrice);
                    r.GetItem(Tag.AvgPx).SetInt32((uint)t.AvgPrice);
                    r.GetItem(Tag.BusinessAmount).SetInt64(t.Amount);
                    r.GetItem(Tag.Turnover).SetInt64(t.Turnover);
                }
        }

        private void Candles(HsCommMessage req, HsCommMessage ans)
        {
            Product p = RequestedProduct(req, ans);
            if (p == null) return;
            uint period = req.GetItem(Tag.CandlePeriod).GetInt32();
            if (period < 1 || period > 9) { Error(ans, 2002, "bad candle period " + period); return; }
            ans.GetItem(Tag.CandlePeriod).SetInt32(period);
            List<Candle> list = market.Candles(p, period);
            if (req.FunctionID == Fn.CandleByRange)
            {
                uint from = req.GetItem(Tag.StartDate).GetInt32(), to = req.GetItem(Tag.EndDate).GetInt32();
                list = list.Where(c => (from == 0 || c.Date >= from) && (to == 0 || c.Date <= to)).ToList();
            }
            else
            {
                uint count = req.GetItem(Tag.DataCount).GetInt32();
                if (count > 0 && count < list.Count) list = list.Skip(list.Count - (int)count).ToList();
            }
            IGroup g = ans.SetGroup(Tag.CandleGrp);
            foreach (Candle c in list)
            {
                IRecord r = g.AddRecord();
                r.GetItem(Tag.Date).SetInt64(c.Date);
                r.GetItem(Tag.MinTime).SetInt64(c.Minute);
                r.GetItem(Tag.OpenPx).SetInt32((uint)c.Open);
                r.GetItem(Tag.HighPx).SetInt32((uint)c.High);
                r.GetItem(Tag.LowPx).SetInt32((uint)c.Low);
                r.GetItem(Tag.ClosePx).SetInt32((uint)c.Close);
                r.GetItem(Tag.BusinessAmount).SetInt64(c.Amount);
                r.GetItem(Tag.Turnover).SetInt64(c.Turnover);
            }
        }

        private const int TickPage = 1000;

        private void Ticks(HsCommMessage req, HsCommMessage ans)
        {
            Product p = RequestedProduct(req, ans);
            if (p == null) return;
            uint count = req.GetItem(Tag.DataCount).GetInt32();
            bool startGiven = req.GetBody().IsExist(Tag.StartPos);
            uint start = req.GetItem(Tag.StartPos).GetInt32();
            List<Tick> ticks;
            lock (market.Sync) ticks = p.Ticks.ToList();
            int from, take;
            if (count > 0 && !startGiven)
            {
                // The latest <count> ticks, oldest first.
                take = (int)Math.Min(count, (uint)ticks.Count);
                from = ticks.Count - take;
            }
            else
            {
                from = (int)Math.Min(start, (uint)ticks.Count);
                take = Math.Min(count > 0 ? (int)Math.Min(count, TickPage) : TickPage, ticks.Count - from);
            }
            ans.GetItem(Tag.AllDataFlag).SetInt32(from + take < ticks.Count && (count == 0 || startGiven) ? 1u : 0u);
            IGroup g = ans.SetGroup(Tag.TickGrp);
            for (int i = from; i < from + take; i++)
            {
                IRecord r = g.AddRecord();
                r.GetItem(Tag.BusinessTime).SetInt32(ticks[i].Time);
                r.GetItem(Tag.HqPrice).SetInt32((uint)ticks[i].Price);
                r.GetItem(Tag.BusinessAmount).SetInt64(ticks[i].Amount);
                r.GetItem(Tag.BusinessDirection).SetInt32(ticks[i].Direction);
            }
        }

        /// <summary>
        /// Serves files/NAME (any case), or with no name the first file in files/type&lt;N&gt;/. A CRC equal to the
        /// file's answers with no data (unchanged). FILE_OFFSET/FILE_LENGTH page the file: the answer
        /// carries the next offset and the length still left after this chunk (0 when done).
        /// </summary>
        private void FileDownload(HsCommMessage req, HsCommMessage ans)
        {
            uint type = req.GetItem(Tag.HqFileType).GetInt32();
            string name = req.GetItem(Tag.HqFileName).GetString().Replace('\\', '/').TrimStart('/');
            string path;
            if (name == "")
            {
                string dir = Path.Combine(filesDir, "type" + type);
                path = Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null;
            }
            else
            {
                path = Path.GetFullPath(Path.Combine(filesDir, name));
                // Names are matched without regard to case, as on the Windows servers.
                string dir = Path.GetDirectoryName(path);
                if (!File.Exists(path) && Directory.Exists(dir))
                    path = Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(f, path, StringComparison.OrdinalIgnoreCase)) ?? path;
            }
            // An update folder's AutoUpdate.xml, when none is stored there, is made from the folder's files.
            bool updateList = path != null && !File.Exists(path) && Path.GetFileName(path).Equals("AutoUpdate.xml", StringComparison.OrdinalIgnoreCase)
                && Directory.Exists(Path.GetDirectoryName(path));
            if (path == null || !path.StartsWith(filesDir, StringComparison.Ordinal) || !(File.Exists(path) || updateList))
            {
                Error(ans, 3001, "no such file " + name);
                return;
            }
            byte[] all = updateList ? UpdateList(Path.GetDirectoryName(path)) : File.ReadAllBytes(path);
            uint crc = Crc32(all);
            string served = path.Substring(filesDir.Length).Replace('\\', '/').TrimStart('/');
            byte[] servedBytes = Encoding.ASCII.GetBytes(served);
            ans.GetItem(Tag.HqFileName).SetRawData(servedBytes, servedBytes.Length);
            ans.GetItem(Tag.Crc).SetInt32(crc);
            bool crcGiven = req.GetBody().IsExist(Tag.Crc);
            if (crcGiven && req.GetItem(Tag.Crc).GetInt32() == crc)
            {
                ans.GetItem(Tag.OriginalData).SetRawData(new byte[0], 0);
                ans.GetItem(Tag.FileLength).SetInt32(0);
                return;
            }
            ulong offset = Math.Min(req.GetItem(Tag.FileOffset).GetInt64(), (ulong)all.Length);
            uint max = req.GetItem(Tag.FileLength).GetInt32();
            int len = (int)Math.Min((ulong)all.Length - offset, max == 0 ? (ulong)all.Length : max);
            byte[] chunk = new byte[len];
            Array.Copy(all, (long)offset, chunk, 0, len);
            ans.GetItem(Tag.OriginalData).SetRawData(chunk, chunk.Length);
            ans.GetItem(Tag.FileOffset).SetInt64(offset + (ulong)len);
            ans.GetItem(Tag.FileLength).SetInt32((uint)((ulong)all.Length - offset - (ulong)len));
        }

        /// <summary>
        /// The update list an update server publishes (AutoUpdate.xml, as AutoUpdate.CreateXml writes it): per file
        /// its name, size, folder (".\" or ".\sub") and MD5, which AutoUpdate.GetFilelist compares with the installed files.
        /// The version file is left out: the client's version check has fetched it already.
        /// </summary>
        private static byte[] UpdateList(string dir)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\r\n<Update>\r\n  <UpdateList>\r\n");
            foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (Path.GetFileName(f).Equals("Versioninfo.xml", StringComparison.OrdinalIgnoreCase)) continue;
                byte[] data = File.ReadAllBytes(f);
                string sub = Path.GetDirectoryName(f).Substring(dir.Length).Replace('/', '\\');
                string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(data).Select(b => b.ToString("x2")));
                xml.AppendFormat("    <ITEM Name=\"{0}\" Size=\"{1}\" Src=\".{2}\" Md5=\"{3}\" />\r\n",
                    System.Security.SecurityElement.Escape(Path.GetFileName(f)), data.Length, sub == "" ? "\\" : System.Security.SecurityElement.Escape(sub), md5);
            }
            return Encoding.UTF8.GetBytes(xml.Append("  </UpdateList>\r\n</Update>\r\n").ToString());
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc & 0x7FFFFFFF; // the client keeps CRCs as int
        }

        private class Subscription
        {
            public byte[] Key;
            public readonly HashSet<Product> Products = new HashSet<Product>();
        }

        private class Client
        {
            public readonly TcpClient Tcp;
            public readonly NetworkStream Stream;
            public readonly Dictionary<string, Subscription> Subscriptions = new Dictionary<string, Subscription>();
            public bool LoggedIn;
            private readonly object sendLock = new object();

            public Client(TcpClient tcp)
            {
                Tcp = tcp;
                Stream = tcp.GetStream();
            }

            public void Send(HsCommMessage m)
            {
                byte[] buf = MessageCodec.Encode(m);
                lock (sendLock) Stream.Write(buf, 0, buf.Length);
            }
        }
    }
}
