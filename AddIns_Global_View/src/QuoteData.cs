/*
 * Plain container for one instrument's quote snapshot, holding identity, prices, volumes, ratios,
 * bid and offer lists and market counts as settable auto-properties with no logic.
 */
using System;
using System.Collections.Generic;

namespace AddIns_Global_View
{
    /// <summary>
    /// Marks the type for .NET runtime serialization; every property type here is serializable, so
    /// any new property must be serializable too.
    /// </summary>
    [Serializable]
    public class QuoteData
    {
        #region 1-3
        public string StockID { get; set; }

        public string StockName { get; set; }

        public decimal preClose { get; set; }
        #endregion

        #region 4-5
        /// <summary>
        /// UInt32 cannot hold negative values; assigning from a signed value needs a cast, which
        /// wraps or throws depending on the checked context.
        /// </summary>
        public UInt32 sharesPerHand { get; set; }

        public UInt32 mins { get; set; }
        #endregion

        #region 6-7
        /// <summary>
        /// Unix时间戳
        /// </summary>
        public UInt32 timestamp { get; set; }

        public decimal open { get; set; }
        #endregion

        #region 8-44
        public decimal last { get; set; }

        public decimal high { get; set; }

        public decimal low { get; set; }

        public decimal close { get; set; }

        public decimal lastVol { get; set; }

        public decimal buypx { get; set; }

        public decimal sellpx { get; set; }

        public decimal chg { get; set; }

        public decimal chgPct { get; set; }

        public decimal amplitude { get; set; }

        public decimal orderPct { get; set; }

        public decimal orderDiff { get; set; }

        public decimal volRatio { get; set; }

        public decimal buysize { get; set; }

        public decimal sellsize { get; set; }

        public decimal vol { get; set; }

        public decimal turnover { get; set; }

        public decimal uppx { get; set; }

        public decimal downpx { get; set; }
        #endregion

        #region 45-56
        /// <summary>
        /// The four lists start as null because they have no initializer; volumes are held as long
        /// and prices as decimal.
        /// </summary>
        public List<long> bidList { get; set; }

        public List<decimal> bidPriceList { get; set; }

        public List<long> offerList { get; set; }

        public List<decimal> offerPriceList { get; set; }
        #endregion

        #region 57-70
        public decimal circulationShares { get; set; }

        public decimal totalShares { get; set; }

        public decimal marketValue { get; set; }

        public decimal circulationValue { get; set; }

        public decimal turnoverRatio { get; set; }

        /// <summary>
        /// 内盘
        /// </summary>
        public decimal invol { get; set; }

        /// <summary>
        /// 外盘
        /// </summary>
        public decimal outvol { get; set; }

        public decimal wavg { get; set; }

        public decimal pe { get; set; }

        public decimal dynPb { get; set; }
        #endregion

        #region 71-78
        public decimal riseCount { get; set; }

        public decimal fallCount { get; set; }

        public decimal memberCount { get; set; }

        public decimal tolBuyAmount { get; set; }

        public decimal tolSellAmount { get; set; }

        public string tradeStatus { get; set; }
        #endregion

        #region 80
        public string hqTypeCode { get; set; }
        #endregion

    }
}
