using System;

namespace Alnonex.Framework.Quote.ChartElement
{
    /// <summary>
    /// 报价列表中的一行：一只证券及其行情字段。
    /// </summary>
    [Serializable]
    public class Row
    {
        public Row()
        {
        }

        public Row(string stockCode, string stockName)
        {
            StockCode = stockCode;
            StockName = stockName;
        }

        public string StockCode { get; set; }
        public string StockName { get; set; }
        public int MarketType { get; set; }
        public decimal LastPrice { get; set; }
        public decimal PrevClosePrice { get; set; }
        public decimal BuyPrice { get; set; }
        public decimal SellPrice { get; set; }
        public decimal Volume { get; set; }

        /// <summary>涨跌</summary>
        public decimal Change
        {
            get { return LastPrice == 0 || PrevClosePrice == 0 ? 0 : LastPrice - PrevClosePrice; }
        }

        /// <summary>涨幅（%）</summary>
        public decimal ChangeRate
        {
            get { return PrevClosePrice == 0 || LastPrice == 0 ? 0 : Math.Round((LastPrice - PrevClosePrice) * 100 / PrevClosePrice, 2); }
        }
    }
}
