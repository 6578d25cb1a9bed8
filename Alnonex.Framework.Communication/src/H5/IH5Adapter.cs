using System.Collections.Generic;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 市场类型（行情接口中以 int 传递）。
    /// </summary>
    public enum MarketType
    {
        MARKET_SHSE = 0x0101,
        MARKET_SZSE = 0x0102,
    }

    /// <summary>
    /// K线周期。DAY 与 K_DAY 同值（调用方两种写法都有）。
    /// </summary>
    public enum KType
    {
        K_MIN1 = 1,
        K_MIN5 = 2,
        K_MIN15 = 3,
        K_MIN30 = 4,
        K_MIN60 = 5,
        K_DAY = 7,
        DAY = K_DAY,
        K_WEEK = 8,
        K_MONTH = 9,
    }

    /// <summary>
    /// 订阅推送回调：收到订阅证券的新行情时调用。
    /// </summary>
    public delegate int RecvSubStockDelegate(IStockInfo stockInfo, int regID, int results, ref int[] resultId, int connectID);

    /// <summary>
    /// 市场类型转换钩子：由源市场类型得到行情服务使用的市场类型。
    /// </summary>
    public delegate int ChangeMarketTypeDelegate(int sourceMktType);

    /// <summary>
    /// 行情（H5）数据适配器，由 Alnonex.Framework.Communication.H5 项目实现。
    /// </summary>
    public interface IH5Adapter
    {
        /// <summary>
        /// 取证券信息；找不到时返回 null。
        /// </summary>
        IStockInfo GetStockInfo(int marketType, string stockCode, bool forceRefresh);

        /// <summary>
        /// 订阅证券行情，推送经 callback 返回。
        /// </summary>
        int SubStock(int subType, int kType, int marketType, string stockCode, int resultCount, ref int[] resultId,
            RecvSubStockDelegate callback, int timeout, bool unsubscribe);

        /// <summary>
        /// 市场类型转换钩子（可为 null）。
        /// </summary>
        ChangeMarketTypeDelegate ChangeMarketTypeEvent { get; set; }
    }

    /// <summary>
    /// 单只证券的行情入口。
    /// </summary>
    public interface IStockInfo
    {
        int MarketType { get; }
        string StockCode { get; }

        /// <summary>
        /// 取K线，count 为请求根数，返回时为实际根数。
        /// </summary>
        IKInfo GetKInfo(KType kType, int count, int offset, ref int recvLen, object callback, int timeout);

        /// <summary>
        /// 取简要行情。
        /// </summary>
        ISimpleQuote GetSimpleQuoteInfo(object callback, int timeout);
    }

    /// <summary>
    /// K线结果。
    /// </summary>
    public interface IKInfo
    {
        List<Kline> GetKLines(ref int recvLen);
    }

    /// <summary>
    /// 简要行情。
    /// </summary>
    public interface ISimpleQuote
    {
        decimal LastPrice { get; }
        decimal PrevPrice { get; }
        decimal Volume { get; }
        /// <summary>证券名称</summary>
        string StockName { get; }
        /// <summary>买一至买五的价格、数量（手）</summary>
        decimal[] BidPrices { get; }
        decimal[] BidVolumes { get; }
        /// <summary>卖一至卖五的价格、数量（手）</summary>
        decimal[] OfferPrices { get; }
        decimal[] OfferVolumes { get; }
    }
}
