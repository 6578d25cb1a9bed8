using System;

namespace Alnonex.Framework.Quote.StockInfo
{
    /// <summary>
    /// 盘口中的一档（买档或卖档）。
    /// </summary>
    public class LevelInfo
    {
        /// <summary>档位，1 起（买一/卖一为 1）</summary>
        public int Level { get; set; }
        public bool IsBuy { get; set; }
        public decimal Price { get; set; }
        public decimal Volume { get; set; }
    }

    /// <summary>
    /// 盘口当前对应的证券。
    /// </summary>
    public class StockCodeInfo
    {
        public string StockID { get; set; }
        public string StockName { get; set; }
        public int MarketType { get; set; }
    }

    /// <summary>
    /// 点击买档/卖档时的参数。
    /// </summary>
    public class LevelEventArgs : EventArgs
    {
        public LevelEventArgs(string stockCode, LevelInfo level)
        {
            StockCode = stockCode;
            Level = level;
        }

        public string StockCode { get; private set; }
        public LevelInfo Level { get; private set; }
    }

    /// <summary>
    /// 点击价格时的参数。
    /// </summary>
    public class PriceEventArgs : EventArgs
    {
        public PriceEventArgs(string stockCode, decimal price)
        {
            StockCode = stockCode;
            Price = price;
        }

        public string StockCode { get; private set; }
        public decimal Price { get; private set; }
    }
}
