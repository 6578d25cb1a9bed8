using System;
using System.Collections.Generic;

namespace AddIns_Global_View
{
    /// <summary>
    /// 省流量快照数据格式
    /// </summary>
    public class SimpleQuoteData
    {
        public String timestamp { get; set; }
        public String StockID { get; set; }
        public decimal LastPrice { get; set; }
        public decimal Volume { get; set; }
        public UInt32 CurrentMinute { get; set; }
        public UInt32 Hand { get; set; }
        public decimal OpenPrice { get; set; }
        public decimal HighPrice { get; set; }
        public decimal LowPrice { get; set; }
        public decimal Amount { get; set; }

        //买五盘口       
        public List<Int64> bidList { get; set; }
        public List<Int64> offerList { get; set; }

        public List<decimal> bidPriceList { get; set; }
        public List<decimal> offerPriceList { get; set; }


        public decimal circulationShares { get; set; }
        /// <summary>
        /// 总股本
        /// </summary>
        public decimal totalShares { get; set; }
        /// <summary>
        /// 总市值
        /// </summary>
        public decimal marketValue { get; set; }
        /// <summary>
        /// 流通市值
        /// </summary>
        public decimal circulationValue { get; set; }
        /// <summary>
        /// 换手率
        /// </summary>
        public decimal turnoverRatio { get; set; }
        /// <summary>
        /// 内盘
        /// </summary>
        public decimal invol { get; set; }
        /// <summary>
        /// 外盘
        /// </summary>
        public decimal outvol { get; set; }
        /// <summary>
        /// 均价
        /// </summary>
        public decimal wavg { get; set; }
        /// <summary>
        /// 市盈率
        /// </summary>
        public decimal pe { get; set; }
        /// <summary>
        /// 量比
        /// </summary>
        public decimal volRatio { get; set; }
        /// <summary>
        /// 市净率
        /// </summary>
        public decimal dynPb { get; set; }
        /// <summary>
        /// 委比
        /// </summary>
        public decimal orderPct { get; set; }
        /// <summary>
        /// 委差
        /// </summary>
        public decimal orderDiff { get; set; }
        /// <summary>
        /// Has no label, unlike the fields around it. The shown code gives it no other meaning, so
        /// it should not be assumed to be vol or the current amount.
        /// </summary>
        public decimal lastvol { get; set; }
        /// <summary>
        /// 委买价
        /// </summary>
        public decimal buypx { get; set; }
        /// <summary>
        /// 委卖价
        /// </summary>
        public decimal sellpx { get; set; }
        /// <summary>
        /// 昨收价
        /// </summary>
        public decimal preClosePrice { get; set; }
        /// <summary>
        /// 涨跌额
        /// </summary>
        public decimal chg { get; set; }
        /// <summary>
        /// 涨跌幅
        /// </summary>
        public decimal chgPct { get; set; }
        /// <summary>
        /// 成交量（手）
        /// </summary>
        public decimal vol { get; set; }
        /// <summary>
        /// 成交额
        /// </summary>
        public decimal turnover { get; set; }
        /// <summary>
        /// 涨停价
        /// </summary>
        public decimal uppx { get; set; }
        /// <summary>
        /// 跌停价
        /// </summary>
        public decimal downpx { get; set; }
        /// <summary>
        /// 振幅
        /// </summary>
        public decimal amplitude { get; set; }
        /// <summary>
        /// 总买量
        /// </summary>
        public decimal tolBuyAmount { get; set; }
        /// <summary>
        /// 总卖量
        /// </summary>
        public decimal tolSellAmount { get; set; }

        /// <summary>
        /// 上涨家数
        /// </summary>
        public decimal riseCount { get; set; }
        /// <summary>
        /// 下跌家数
        /// </summary>
        public decimal fallCount { get; set; }
        /// <summary>
        /// 平盘家数
        /// </summary>
        public decimal flatCount { get; set; }
        /// <summary>
        /// 成份股数量
        /// </summary>
        public decimal memberCount { get; set; }
        /// <summary>
        /// 交易状态(0盘前1开盘2收盘3停牌4暂停(盘中盘前异常退出)
        /// </summary>
        public string tradeStatus { get; set; }
    }
}
