namespace AddIns_Global_View
{
    public class ListingInfo
    {
        /// <summary>
        /// 挂牌交易委托编号
        /// </summary>
        public string EntrustNO { get; set; }

        /// <summary>
        /// 挂牌交易代码
        /// </summary>
        public string StockCode { get; set; }

        /// <summary>
        /// 对手方代码
        /// </summary>
        public string StockName { get; set; }

        /// <summary>
        /// 挂牌数量
        /// </summary>
        public int ListingAmount { get; set; }

        /// <summary>
        /// 摘牌数量
        /// </summary>
        public int DelistAmount { get; set; }

        /// <summary>
        /// 委托类型(B买入 S卖出)
        /// </summary>
        public string EntrustDirection { get; set; }

        /// <summary>
        /// 交易价格
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// 是否可以选中
        /// </summary>
        public bool IsCheck { get; set; }

        /// <summary>
        /// 清除
        /// </summary>
        public void clearListingInfo()
        {
            StockCode = "";
            StockName = "";
            ListingAmount = 0;
            DelistAmount = 0;
            EntrustDirection = "";
            Price = "0";
            IsCheck = false;
        }
    }
}
