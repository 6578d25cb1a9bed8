namespace AddIns_Global_View
{
    /// <summary>
    /// @name gatherInfo
    /// @desc 现货页签右键溢价率转换(复制到市场信息tab接口产品模块，储存到最近搜索的数据)
    /// </summary>
    public class gatherInfo
    {
        /// <summary>
        /// 成交金额
        /// </summary>
        public decimal business_balance { get; set; }
        /// <summary>
        /// 成交均价
        /// </summary>
        public decimal business_avg { get; set; }
        /// <summary>
        /// 总成交份额（累计）
        /// </summary>
        public decimal business_amount { get; set; }
        /// <summary>
        /// 已挂总份额
        /// </summary>
        public decimal entrust_amount { get; set; }
        /// <summary>
        /// 委托日期
        /// </summary>
        public string business_date { get; set; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string operate { get; set; }
        /// <summary>
        /// 产品代码
        /// </summary>
        public string pro_code { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string pro_name { get; set; }
    }
}
