/*
 * Plain data holders for quote results: Kline is one candle as GetKInfo builds it, and TrendUnit
 * is one point of an intraday trend. Neither holds any logic.
 */
namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 一根K线。Time 为 yyyyMMdd 或 yyyyMMddHHmm。
    /// </summary>
    public class Kline
    {
        public ulong Time { get; set; }
        public decimal OpenPrice { get; set; }
        public decimal HighPrice { get; set; }
        public decimal LowPrice { get; set; }
        public decimal ClosePrice { get; set; }
        /// <summary>
        /// GetKInfo fills this in hands, truncated by integer division.
        /// </summary>
        public ulong TotalVolume { get; set; }
        /// <summary>成交额（调用方按此含义填写）。</summary>
        public decimal AvgPrice { get; set; }
    }

    /// <summary>
    /// 分时走势中的一个点。
    /// </summary>
    public class TrendUnit
    {
        public decimal LastPrice { get; set; }
        public decimal AveragePrice { get; set; }
        public ulong DealVolume { get; set; }
        public decimal DealBalance { get; set; }
    }
}
