using System;

namespace AddIns_Global_View
{
    /// <summary>
    /// 交易市场
    /// </summary>
    public class StockInitInformation
    {
        public int MarketType { get; set; }
        public string CodeType { get; set; }
        public string StockID { get; set; }
        public int StockStatus { get; set; }
        public string StockName { get; set; }
        public string StockEnName { get; set; }
        public int TradeDate { get; set; }

        /// <summary>
        /// Equality uses StockID only. It returns false if StockID is null or obj is not a
        /// StockInitInformation, and GetHashCode is overridden to match.
        /// </summary>
        public override bool Equals(object obj)
        {
            StockInitInformation stockInfo = obj as StockInitInformation;
            if (stockInfo != null && StockID != null && StockID.Equals(stockInfo.StockID))
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return StockID == null ? 0 : StockID.GetHashCode();
        }
    }
}
