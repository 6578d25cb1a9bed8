using System;

namespace Alnonex.Framework.Quote.Datas
{
    /// <summary>
    /// 委托方向
    /// </summary>
    public enum OrderDirectionCategory
    {
        Buy,
        Sell,
    }

    /// <summary>
    /// 委托状态
    /// </summary>
    public enum OrderStateCategory
    {
        /// <summary>未成交</summary>
        None,
        /// <summary>部分成交</summary>
        Part,
        /// <summary>全部成交</summary>
        All,
    }

    /// <summary>
    /// 一笔委托，在分时图上按委托时间和委托价格标出。
    /// </summary>
    public class OrderInfo
    {
        public string StockCode { get; set; }
        public int ContractNO { get; set; }
        public string OrderOperator { get; set; }
        public DateTime OrderTime { get; set; }
        public decimal OrderPrice { get; set; }
        public decimal OrderVolume { get; set; }
        public OrderDirectionCategory OrderDirection { get; set; }
        public decimal DealAveragePrice { get; set; }
        public decimal DealVolume { get; set; }
        public OrderStateCategory OrderState { get; set; }
    }

    /// <summary>
    /// 一笔成交，在分时图上按成交时间和成交均价标出。
    /// </summary>
    public class DealInfo
    {
        public string StockCode { get; set; }
        public string DealOperator { get; set; }
        public int ContractNO { get; set; }
        public DateTime DealTime { get; set; }
        public decimal DealVolume { get; set; }
        public OrderDirectionCategory OrderDirection { get; set; }
        public decimal DealAveragePrice { get; set; }
    }
}
