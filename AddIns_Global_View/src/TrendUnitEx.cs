using System;

using System.Timers;

namespace AddIns_Global_View
{
    /// <summary>
    /// This is one point of chart data. DealVolume is unsigned, so it cannot hold a negative
    /// volume.
    /// </summary>
    public class TrendUnitEx
    {   /// <summary>
        /// 均价
        /// </summary>
        public decimal AveragePrice { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        public UInt64 DealVolume { get; set; }

        /// <summary>
        /// 最新成交价
        /// </summary>
        public decimal LastPrice { get; set; }

        /// <summary>
        /// 成交额
        /// </summary>
        public decimal DealBalance { get; set; }


    }
}
