/*
 * Wraps one H5 SDK session as the framework's quote source. Market numbers become exchange codes,
 * and snapshot answers fill cached StockInfo objects. Those objects then supply the code, type
 * code and price scale for their own K-line requests. Subscriptions are kept in a registration
 * list, and the session's receive event routes each matching push first into the cached StockInfo
 * and then to every registered callback. StockInfo divides raw prices by the exchange's price
 * scale and raw volumes by the lot size. All requests are synchronous calls on the single session,
 * and each cache is guarded by a lock on the collection itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnonex.H5.SDK;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// IH5Adapter on an H5 SDK session: stock info from snapshots (3001), K-lines (6002),
    /// subscriptions (4001) whose pushes (3001, packet type 4) reach the registered callbacks.
    /// Market numbers are mapped to exchange codes (MIC) through <see cref="Markets"/>; a set
    /// ChangeMarketTypeEvent converts the caller's number first.
    /// </summary>
    public class H5Adapter : IH5Adapter
    {
        /// <summary>
        /// Business number, function numbers and field tags used to build every request and to read
        /// every answer and push in this file.
        /// </summary>
        internal const int BIZ = 3;
        internal const int FN_MARKET_TYPES = 2002, FN_SNAPSHOT = 3001, FN_SUBSCRIBE = 4001, FN_CANDLE_BY_OFFSET = 6002;
        /// <summary>
        /// Packet type of pushes; OnReceived drops every other packet type.
        /// </summary>
        internal const uint PACKET_PUSH = 4;
        internal const int TAG_ERROR_NO = 19, TAG_USER_KEY = 7, TAG_SUB_TYPE = 13;
        internal const int TAG_FINANCE_MIC_GRP = 30065, TAG_FINANCE_MIC = 20018, TAG_TYPE_GRP = 20022, TAG_PRICE_SCALE = 20024;
        internal const int TAG_PROD_GRP = 20030, TAG_PROD_CODE = 48, TAG_HQ_TYPE_CODE = 167, TAG_PROD_NAME = 55;
        internal const int TAG_LAST_PX = 31, TAG_PRECLOSE_PX = 140, TAG_BUSINESS_AMOUNT = 387, TAG_SHARES_PER_HAND = 72;
        internal const int TAG_CANDLE_PEROID = 20044, TAG_DIRECTION = 20046, TAG_DATA_COUNT = 20047, TAG_CANDLE_GRP = 20050;
        internal const int TAG_DATE = 20041, TAG_MIN_TIME = 10014, TAG_OPEN_PX = 10018, TAG_HIGH_PX = 332, TAG_LOW_PX = 333,
            TAG_CLOSE_PX = 10204, TAG_TURNOVER = 8504;
        internal const int TAG_BID_GRP = 10068, TAG_OFFER_GRP = 10069, TAG_ENTRUST_PX = 20067, TAG_TOTAL_ENTRUST_AMOUNT = 39;
        /// <summary>
        /// Used when a caller passes zero or a negative timeout, and always for the snapshot and
        /// price-scale calls, which take no timeout argument.
        /// </summary>
        internal const uint DefaultTimeout = 5000;

        /// <summary>
        /// Sent as the user key on every subscribe and cancel request, and compared on each push so
        /// that only pushes carrying this key are handled.
        /// </summary>
        private static readonly byte[] PushKey = Encoding.UTF8.GetBytes("H5Adapter");

        private readonly ISession session;
        /// <summary>
        /// Keyed "MIC.code", e.g. XSHG with 600000 gives "XSHG.600000". An entry is created once
        /// and only refreshed afterwards, so a StockInfo handed out earlier stays the live one.
        /// </summary>
        private readonly Dictionary<string, StockInfo> stocks = new Dictionary<string, StockInfo>();
        /// <summary>
        /// Only successful answers are stored here, so a failed lookup is asked again next time.
        /// </summary>
        private readonly Dictionary<string, uint> priceScales = new Dictionary<string, uint>();
        /// <summary>
        /// One entry per successful SubStock call, so a stock can have several registrations.
        /// </summary>
        private readonly List<Registration> registrations = new List<Registration>();
        /// <summary>
        /// Incremented only under the registrations lock, so ids start at 1 and stay positive and
        /// distinct.
        /// </summary>
        private int nextRegId;

        public H5Adapter(ISession session)
        {
            if (session == null) throw new ArgumentNullException("session");
            this.session = session;
            // The default mapping covers only these two markets. Callers may add entries through
            // Markets; any other number makes MicOf return null, which makes GetStockInfo and
            // SubStock fail.
            Markets = new Dictionary<int, string>
            {
                { (int)MarketType.MARKET_SHSE, "XSHG" },
                { (int)MarketType.MARKET_SZSE, "XSHE" },
            };
            // Pushes are handled from construction on, even before the first subscription.
            session.OnReceivedEvent += OnReceived;
        }

        /// <summary>Market number → exchange code (MIC) of the quote service.</summary>
        public IDictionary<int, string> Markets { get; private set; }

        public ChangeMarketTypeDelegate ChangeMarketTypeEvent { get; set; }

        internal ISession Session { get { return session; } }

        /// <summary>
        /// The delegate is copied to a local, so a concurrent reset cannot null it between the
        /// check and the call. The conversion runs before the lookup, so Markets must be keyed by
        /// converted numbers: if the delegate maps 7 to MARKET_SHSE, asking for 7 yields "XSHG".
        /// </summary>
        private string MicOf(int marketType)
        {
            ChangeMarketTypeDelegate change = ChangeMarketTypeEvent;
            if (change != null) marketType = change(marketType);
            string mic;
            return Markets.TryGetValue(marketType, out mic) ? mic : null;
        }

        /// <summary>
        /// Zero or negative means the default: 0 gives 5000, while 3000 stays 3000.
        /// </summary>
        internal static uint Timeout(int timeout)
        {
            return timeout <= 0 ? DefaultTimeout : (uint)timeout;
        }

        /// <summary>
        /// Success needs a non-null answer whose head error number is 0; a null answer counts as
        /// failure like any error number.
        /// </summary>
        internal static bool Ok(IHsCommMessage rsp)
        {
            return rsp != null && rsp.GetHead().GetItem(TAG_ERROR_NO).GetInt32(0) == 0;
        }

        /// <summary>Price scale of the exchange (2002), asked once per exchange.</summary>
        internal uint PriceScale(string mic)
        {
            // The lock covers only the cache lookup and the store, not the network call. Two first
            // callers for one exchange can therefore both ask, and the later store wins.
            lock (priceScales)
            {
                uint scale;
                if (priceScales.TryGetValue(mic, out scale)) return scale;
            }
            IHsCommMessage req = session.CreateMessage(BIZ, FN_MARKET_TYPES, 0);
            req.SetGroup(TAG_FINANCE_MIC_GRP).AddRecord().GetItem(TAG_FINANCE_MIC).SetString(mic, 0);
            IHsCommMessage rsp = session.SyncCall(req, DefaultTimeout);
            req.Dispose();
            // A failed answer yields 1 and is not cached.
            if (!Ok(rsp)) return 1;
            uint result = 1;
            IGroup mics = rsp.GetGroup(TAG_FINANCE_MIC_GRP);
            if (mics != null && mics.RecordCount > 0)
            {
                IGroup types = mics.GetRecord(0).GetGroup(TAG_TYPE_GRP);
                // The scale is clamped to at least 1, so every later division by it in StockInfo
                // is defined; a scale field of 0 becomes 1.
                if (types != null && types.RecordCount > 0)
                    result = Math.Max(1u, types.GetRecord(0).GetItem(TAG_PRICE_SCALE).GetInt32(0));
            }
            rsp.Dispose();
            lock (priceScales) priceScales[mic] = result;
            return result;
        }

        /// <summary>
        /// Returns the cached object unless forceRefresh is set. Otherwise it asks one snapshot and
        /// updates the cached object in place, so references handed out earlier see the new quote.
        /// </summary>
        public IStockInfo GetStockInfo(int marketType, string stockCode, bool forceRefresh)
        {
            string mic = MicOf(marketType);
            // An unmapped market, an empty code or a disconnected session gives null without
            // sending a request.
            if (mic == null || string.IsNullOrEmpty(stockCode) || session == null || !session.Connected) return null;
            string key = mic + "." + stockCode;
            StockInfo info;
            lock (stocks)
            {
                if (stocks.TryGetValue(key, out info) && !forceRefresh) return info;
            }
            try
            {
                IHsCommMessage req = session.CreateMessage(BIZ, FN_SNAPSHOT, 0);
                IRecord r = req.SetGroup(TAG_PROD_GRP).AddRecord();
                r.GetItem(TAG_PROD_CODE).SetString(stockCode, 0);
                r.GetItem(TAG_HQ_TYPE_CODE).SetString(mic, 0);
                IHsCommMessage rsp = session.SyncCall(req, DefaultTimeout);
                req.Dispose();
                if (!Ok(rsp)) return null;
                IGroup prods = rsp.GetGroup(TAG_PROD_GRP);
                if (prods == null || prods.RecordCount == 0) { rsp.Dispose(); return null; }
                lock (stocks)
                {
                    // Checked again under the lock because another thread may have inserted the
                    // same key during the call, and both callers must share one object. The stock
                    // keeps the caller's unconverted market number.
                    if (!stocks.TryGetValue(key, out info))
                    {
                        info = new StockInfo(this, marketType, stockCode, mic, PriceScale(mic));
                        stocks[key] = info;
                    }
                }
                // Runs outside the lock; Update swaps in a new quote object instead of changing
                // the old one.
                info.Update(prods.GetRecord(0));
                rsp.Dispose();
                return info;
            }
            catch (H5SessionException)
            {
                // Session errors give null like any other failure; other exceptions propagate to
                // the caller.
                return null;
            }
        }

        /// <summary>
        /// Subscribes (or with <paramref name="unsubscribe"/> cancels) pushed quotes of one stock.
        /// Returns the registration id (&gt; 0), or -1 when the stock is unknown or the request failed.
        /// </summary>
        public int SubStock(int subType, int kType, int marketType, string stockCode, int resultCount, ref int[] resultId,
            RecvSubStockDelegate callback, int timeout, bool unsubscribe)
        {
            // Resolving the stock first makes its Code and TypeCode come from the service's
            // answer, and both the request and the push matching use those values.
            StockInfo info = GetStockInfo(marketType, stockCode, false) as StockInfo;
            if (info == null) return -1;
            Registration reg = null;
            lock (registrations)
            {
                // Removes this stock's registrations for the given callback, or all of them when
                // the callback is null. The cancel request is sent only when none remain;
                // otherwise 0 is returned at once.
                if (unsubscribe)
                {
                    registrations.RemoveAll(x => x.Stock == info && (callback == null || x.Callback == callback));
                    if (registrations.Exists(x => x.Stock == info)) return 0;
                }
                else
                {
                    // Registered before the request, so a push that arrives right after the answer
                    // already finds it. It is removed again if the request fails.
                    reg = new Registration { Id = ++nextRegId, Stock = info, Callback = callback, ResultCount = resultCount, ResultId = resultId };
                    registrations.Add(reg);
                }
            }
            try
            {
                IHsCommMessage req = session.CreateMessage(BIZ, FN_SUBSCRIBE, 0);
                req.GetHead().GetItem(TAG_USER_KEY).SetRawData(PushKey, PushKey.Length);
                // Traced from the flag: 1 is sent to subscribe and 2 to cancel.
                req.GetItem(TAG_SUB_TYPE).SetInt32(unsubscribe ? 2u : 1u, 0);
                IRecord r = req.SetGroup(TAG_PROD_GRP).AddRecord();
                r.GetItem(TAG_PROD_CODE).SetString(info.Code, 0);
                r.GetItem(TAG_HQ_TYPE_CODE).SetString(info.TypeCode, 0);
                IHsCommMessage rsp = session.SyncCall(req, Timeout(timeout));
                req.Dispose();
                bool ok = Ok(rsp);
                if (rsp != null) rsp.Dispose();
                // Returns 0 for a successful cancel and the new id for a subscription.
                if (ok) return reg == null ? 0 : reg.Id;
            }
            catch (H5SessionException)
            {
            }
            // On a bad answer or a session exception, a new registration is dropped again. A
            // failed cancel returns -1, but the registrations it removed stay removed.
            if (reg != null)
                lock (registrations) registrations.Remove(reg);
            return -1;
        }

        /// <summary>
        /// Handles only snapshot pushes; each record updates every registration for the same
        /// exchange and code and then calls that registration's callback.
        /// </summary>
        private void OnReceived(ISession s, IHsCommMessage msg)
        {
            if (msg.PacketType != PACKET_PUSH || msg.FunctionID != FN_SNAPSHOT) return;
            byte[] key = msg.GetHead().GetItem(TAG_USER_KEY).GetRawData(0);
            // Compared as decoded UTF-8 strings, so a push without this adapter's key is ignored.
            if (Encoding.UTF8.GetString(key) != Encoding.UTF8.GetString(PushKey)) return;
            IGroup prods = msg.GetGroup(TAG_PROD_GRP);
            for (int i = 0; prods != null && i < prods.RecordCount; i++)
            {
                IRecord r = prods.GetRecord(i);
                string code = r.GetItem(TAG_PROD_CODE).GetString(0);
                // Only the part before the first dot of the type code is compared with the stock's
                // Mic; a type code without a dot is compared whole.
                string mic = r.GetItem(TAG_HQ_TYPE_CODE).GetString(0).Split('.')[0];
                List<Registration> targets;
                // The matches are copied under the lock and the callbacks run outside it, so a
                // callback may subscribe or unsubscribe without blocking or disturbing this loop.
                lock (registrations)
                    targets = registrations.FindAll(x => x.Stock.Mic == mic && x.Stock.Code == code);
                foreach (Registration reg in targets)
                {
                    reg.Stock.Update(r); // a stock asked by two codes (an index and its alias, 1A0001) has two entries
                    if (reg.Callback == null) continue;
                    // The callback may replace the result id array through ref, and the new array
                    // is kept for the next push.
                    int[] ids = reg.ResultId;
                    reg.Callback(reg.Stock, reg.Id, reg.ResultCount, ref ids, 0);
                    reg.ResultId = ids;
                }
            }
        }

        /// <summary>
        /// Records one SubStock call: its id, its stock, its callback, and the caller's result
        /// count and id array, which are passed back on every push.
        /// </summary>
        private class Registration
        {
            public int Id;
            public StockInfo Stock;
            public RecvSubStockDelegate Callback;
            public int ResultCount;
            public int[] ResultId;
        }
    }

    /// <summary>One stock as the quote service knows it, with its last snapshot.</summary>
    internal class StockInfo : IStockInfo
    {
        /// <summary>
        /// Supplies the session for K-line requests.
        /// </summary>
        private readonly H5Adapter adapter;
        /// <summary>
        /// Null until the first Update.
        /// </summary>
        private SimpleQuote quote;

        /// <summary>
        /// Code and TypeCode start as the caller's code and the exchange code, and the first
        /// snapshot overwrites them. The lot size starts at 100 until a snapshot reports one.
        /// </summary>
        public StockInfo(H5Adapter adapter, int marketType, string stockCode, string mic, uint priceScale)
        {
            this.adapter = adapter;
            MarketType = marketType;
            StockCode = stockCode;
            Code = stockCode;
            Mic = mic;
            TypeCode = mic;
            PriceScale = priceScale;
            SharesPerHand = 100;
        }

        public int MarketType { get; private set; }
        /// <summary>The code as the caller asked for it.</summary>
        public string StockCode { get; private set; }
        /// <summary>The code as the quote service answers it.</summary>
        public string Code { get; private set; }
        public string Mic { get; private set; }
        public string TypeCode { get; private set; }
        /// <summary>
        /// Divisor for every raw price: a raw 1234 with scale 100 gives 12.34.
        /// </summary>
        public uint PriceScale { get; private set; }
        /// <summary>
        /// Divisor for every raw volume, turning shares into hands: 50000 shares at 100 per hand
        /// gives 500.
        /// </summary>
        public uint SharesPerHand { get; private set; }

        /// <summary>Takes a snapshot record (3001 answer or push).</summary>
        public void Update(IRecord r)
        {
            // Taken from the record, so Code can differ from StockCode.
            Code = r.GetItem(H5Adapter.TAG_PROD_CODE).GetString(0);
            string type = r.GetItem(H5Adapter.TAG_HQ_TYPE_CODE).GetString(0);
            // An empty type code keeps the previous one.
            if (type != "") TypeCode = type;
            uint hand = r.GetItem(H5Adapter.TAG_SHARES_PER_HAND).GetInt32(0);
            // Updated before the volumes below are computed, so the snapshot's own lot size
            // applies to them; a zero keeps the old value.
            if (hand > 0) SharesPerHand = hand;
            decimal[] bidPrices, bidVolumes, offerPrices, offerVolumes;
            Levels(r.GetGroup(H5Adapter.TAG_BID_GRP), out bidPrices, out bidVolumes);
            Levels(r.GetGroup(H5Adapter.TAG_OFFER_GRP), out offerPrices, out offerVolumes);
            // A new SimpleQuote is built each time, so a quote handed out earlier keeps its
            // values. The name is decoded from raw bytes as UTF-8.
            quote = new SimpleQuote(
                (decimal)r.GetItem(H5Adapter.TAG_LAST_PX).GetInt32(0) / PriceScale,
                (decimal)r.GetItem(H5Adapter.TAG_PRECLOSE_PX).GetInt32(0) / PriceScale,
                (decimal)r.GetItem(H5Adapter.TAG_BUSINESS_AMOUNT).GetInt64(0) / SharesPerHand)
            {
                StockName = Encoding.UTF8.GetString(r.GetItem(H5Adapter.TAG_PROD_NAME).GetRawData(0)),
                BidPrices = bidPrices,
                BidVolumes = bidVolumes,
                OfferPrices = offerPrices,
                OfferVolumes = offerVolumes,
            };
        }

        /// <summary>One side of the book (bid or offer group), first level first: prices and volumes in hands.</summary>
        private void Levels(IGroup g, out decimal[] prices, out decimal[] volumes)
        {
            // A missing group gives two empty arrays rather than null.
            int n = g == null ? 0 : g.RecordCount;
            prices = new decimal[n];
            volumes = new decimal[n];
            for (int i = 0; i < n; i++)
            {
                IRecord l = g.GetRecord(i);
                prices[i] = (decimal)l.GetItem(H5Adapter.TAG_ENTRUST_PX).GetInt32(0) / PriceScale;
                volumes[i] = (decimal)l.GetItem(H5Adapter.TAG_TOTAL_ENTRUST_AMOUNT).GetInt64(0) / SharesPerHand;
            }
        }

        /// <summary>
        /// Both arguments go unused; the answer is the last snapshot held, or null before any.
        /// </summary>
        public ISimpleQuote GetSimpleQuoteInfo(object callback, int timeout)
        {
            return quote;
        }

        /// <summary>
        /// The latest <paramref name="count"/> candles before the newest <paramref name="offset"/>
        /// ones, newest first; <paramref name="recvLen"/> gets their number. Null on failure.
        /// </summary>
        public IKInfo GetKInfo(KType kType, int count, int offset, ref int recvLen, object callback, int timeout)
        {
            // Maps each KType to the service's period number, and any KType not listed falls to 6.
            // Periods 1 to 5 are the ones whose candles get a time of day in Time below.
            uint period;
            switch (kType)
            {
                case KType.K_MIN1: period = 1; break;
                case KType.K_MIN5: period = 2; break;
                case KType.K_MIN15: period = 3; break;
                case KType.K_MIN30: period = 4; break;
                case KType.K_MIN60: period = 5; break;
                case KType.K_WEEK: period = 7; break;
                case KType.K_MONTH: period = 8; break;
                default: period = 6; break;
            }
            // A non-positive count returns null with recvLen 0 and sends no request.
            if (count <= 0) { recvLen = 0; return null; }
            offset = Math.Max(0, offset);
            try
            {
                IHsCommMessage req = adapter.Session.CreateMessage(H5Adapter.BIZ, H5Adapter.FN_CANDLE_BY_OFFSET, 0);
                req.GetItem(H5Adapter.TAG_PROD_CODE).SetString(Code, 0);
                req.GetItem(H5Adapter.TAG_HQ_TYPE_CODE).SetString(TypeCode, 0);
                req.GetItem(H5Adapter.TAG_CANDLE_PEROID).SetInt32(period, 0);
                req.GetItem(H5Adapter.TAG_DIRECTION).SetInt32(1, 0);
                // Asks for count plus offset candles so the newest offset ones can be skipped:
                // count 3 with offset 2 asks for 5.
                req.GetItem(H5Adapter.TAG_DATA_COUNT).SetInt32((uint)(count + offset), 0);
                IHsCommMessage rsp = adapter.Session.SyncCall(req, H5Adapter.Timeout(timeout));
                req.Dispose();
                if (!H5Adapter.Ok(rsp)) { recvLen = 0; return null; }
                List<Kline> lines = new List<Kline>();
                IGroup g = rsp.GetGroup(H5Adapter.TAG_CANDLE_GRP);
                // Walks backwards from the last record, skipping the last offset ones. With 5
                // records and offset 2, i runs 2, 1, 0 and gives three candles, newest first. With
                // fewer records than offset it gives none.
                for (int i = g == null ? -1 : g.RecordCount - 1 - offset; i >= 0 && lines.Count < count; i--)
                {
                    IRecord r = g.GetRecord(i);
                    ulong date = r.GetItem(H5Adapter.TAG_DATE).GetInt64(0);
                    // For periods 1 to 5, Time is date * 10000 plus the time field, so date D with
                    // time 930 gives D*10000+930; other periods keep the date alone. Volume is
                    // integer-divided by the lot size, so 150 shares at 100 per hand gives 1.
                    // AvgPrice takes the turnover field unscaled.
                    lines.Add(new Kline
                    {
                        Time = period <= 5 ? date * 10000 + r.GetItem(H5Adapter.TAG_MIN_TIME).GetInt64(0) : date,
                        OpenPrice = (decimal)r.GetItem(H5Adapter.TAG_OPEN_PX).GetInt32(0) / PriceScale,
                        HighPrice = (decimal)r.GetItem(H5Adapter.TAG_HIGH_PX).GetInt32(0) / PriceScale,
                        LowPrice = (decimal)r.GetItem(H5Adapter.TAG_LOW_PX).GetInt32(0) / PriceScale,
                        ClosePrice = (decimal)r.GetItem(H5Adapter.TAG_CLOSE_PX).GetInt32(0) / PriceScale,
                        TotalVolume = (ulong)(r.GetItem(H5Adapter.TAG_BUSINESS_AMOUNT).GetInt64(0) / SharesPerHand),
                        AvgPrice = r.GetItem(H5Adapter.TAG_TURNOVER).GetInt64(0),
                    });
                }
                rsp.Dispose();
                recvLen = lines.Count;
                return new KInfo(lines);
            }
            catch (H5SessionException)
            {
                recvLen = 0;
                return null;
            }
        }
    }

    /// <summary>
    /// GetKLines hands out the stored list itself, not a copy.
    /// </summary>
    internal class KInfo : IKInfo
    {
        private readonly List<Kline> lines;

        public KInfo(List<Kline> lines) { this.lines = lines; }

        public List<Kline> GetKLines(ref int recvLen)
        {
            recvLen = lines.Count;
            return lines;
        }
    }

    /// <summary>
    /// Price and volume are fixed by the constructor; the name and book arrays can be set only
    /// inside this assembly.
    /// </summary>
    internal class SimpleQuote : ISimpleQuote
    {
        public SimpleQuote(decimal last, decimal prev, decimal volume)
        {
            LastPrice = last;
            PrevPrice = prev;
            Volume = volume;
        }

        public decimal LastPrice { get; private set; }
        public decimal PrevPrice { get; private set; }
        public decimal Volume { get; private set; }
        public string StockName { get; internal set; }
        public decimal[] BidPrices { get; internal set; }
        public decimal[] BidVolumes { get; internal set; }
        public decimal[] OfferPrices { get; internal set; }
        public decimal[] OfferVolumes { get; internal set; }
    }
}
