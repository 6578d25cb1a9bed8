/*
 * Serves quotes and K-line bars from memory per stock code for the chart tests. It keeps
 * subscription callbacks so a test can push a new quote to them. Tests call Add to create a stock
 * before loading charts. Chart code subscribes through SubStock, possibly from a worker thread,
 * hence the lock and WaitSubscribed. GetKInfo picks and trims the bars that GetKLines then
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.Quote.Tests
{
    /// <summary>
    /// In-memory IH5Adapter: quotes and bars per code, subscriptions kept so a test can push.
    /// </summary>
    internal class FakeH5 : IH5Adapter
    {
        /// <summary>
        /// Add replaces any earlier stock with the same code.
        /// </summary>
        internal readonly Dictionary<string, FakeStock> Stocks = new Dictionary<string, FakeStock>();
        /// <summary>
        /// Guarded by its own lock because subscribing and pushing can happen on different threads.
        /// </summary>
        internal readonly List<KeyValuePair<string, RecvSubStockDelegate>> Subscriptions = new List<KeyValuePair<string, RecvSubStockDelegate>>();

        public ChangeMarketTypeDelegate ChangeMarketTypeEvent { get; set; }

        internal FakeStock Add(string code, decimal last, decimal prev, decimal volume)
        {
            FakeStock s = new FakeStock(code) { Quote = new FakeQuote(last, prev, volume) };
            Stocks[code] = s;
            return s;
        }

        public IStockInfo GetStockInfo(int marketType, string stockCode, bool forceRefresh)
        {
            FakeStock s;
            // Market type and forceRefresh are ignored; an unknown code gives null.
            return Stocks.TryGetValue(stockCode, out s) ? s : null;
        }

        public int SubStock(int subType, int kType, int marketType, string stockCode, int resultCount, ref int[] resultId,
            RecvSubStockDelegate callback, int timeout, bool unsubscribe)
        {
            lock (Subscriptions)
            {
                // Unsubscribing removes only entries matching both the code and the same delegate;
                // every call returns 0.
                if (unsubscribe) Subscriptions.RemoveAll(p => p.Key == stockCode && p.Value == callback);
                else Subscriptions.Add(new KeyValuePair<string, RecvSubStockDelegate>(stockCode, callback));
            }
            return 0;
        }

        /// <summary>Sets a new quote for the code and calls every subscriber of it.</summary>
        internal void Push(string code, decimal last, decimal prev, decimal volume)
        {
            // Throws if the code was never added with Add.
            Stocks[code].Quote = new FakeQuote(last, prev, volume);
            List<RecvSubStockDelegate> callbacks;
            // Callbacks are copied under the lock and called outside it, so a callback that
            // subscribes or unsubscribes does not change the list while it is being read.
            lock (Subscriptions) callbacks = Subscriptions.Where(p => p.Key == code).Select(p => p.Value).ToList();
            foreach (RecvSubStockDelegate cb in callbacks)
            {
                int[] ids = new int[2];
                cb(Stocks[code], 1, 0, ref ids, 0);
            }
        }

        /// <summary>Waits until the code has a subscriber (subscriptions start on a worker thread).</summary>
        internal bool WaitSubscribed(string code)
        {
            // Polls 200 times every 10 ms, so it gives up after about two seconds.
            for (int i = 0; i < 200; i++)
            {
                lock (Subscriptions) if (Subscriptions.Any(p => p.Key == code)) return true;
                Thread.Sleep(10);
            }
            return false;
        }
    }

    /// <summary>
    /// Acts as both the stock and its K-line info: GetKInfo returns the same object, and GetKLines
    /// reads what GetKInfo last chose.
    /// </summary>
    internal class FakeStock : IStockInfo, IKInfo
    {
        internal FakeStock(string code) { StockCode = code; }
        internal ISimpleQuote Quote;
        internal List<Kline> Day = new List<Kline>();
        internal List<Kline> Minute = new List<Kline>();
        private List<Kline> requested;

        /// <summary>
        /// Every fake stock reports the Shanghai market whatever its code.
        /// </summary>
        public int MarketType { get { return (int)Communication.MarketType.MARKET_SHSE; } }
        public string StockCode { get; private set; }

        public IKInfo GetKInfo(KType kType, int count, int offset, ref int recvLen, object callback, int timeout)
        {
            // One-minute requests read Minute and every other type reads Day; the first count bars
            // are taken in stored order, and offset is ignored.
            requested = (kType == KType.K_MIN1 ? Minute : Day).Take(count).ToList();
            recvLen = requested.Count;
            return this;
        }

        public List<Kline> GetKLines(ref int recvLen)
        {
            // Relies on an earlier GetKInfo call having set requested.
            recvLen = requested.Count;
            return requested;
        }

        public ISimpleQuote GetSimpleQuoteInfo(object callback, int timeout) { return Quote; }
    }

    internal class FakeQuote : ISimpleQuote
    {
        /// <summary>
        /// Only last, previous price and volume are held; the name and order-book arrays are always
        /// null.
        /// </summary>
        internal FakeQuote(decimal last, decimal prev, decimal volume) { LastPrice = last; PrevPrice = prev; Volume = volume; }
        public decimal LastPrice { get; private set; }
        public decimal PrevPrice { get; private set; }
        public decimal Volume { get; private set; }
        public string StockName { get { return null; } }
        public decimal[] BidPrices { get { return null; } }
        public decimal[] BidVolumes { get { return null; } }
        public decimal[] OfferPrices { get { return null; } }
        public decimal[] OfferVolumes { get { return null; } }
    }
}
