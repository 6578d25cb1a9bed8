namespace AddIns_Global_View
{
    /// <summary>
    /// One row of the K-line display; volume, turnover and the percentage fields are held as
    /// preformatted strings.
    /// </summary>
    public class QuoteKLineShowInfo
    {
        public string timeDate { get; set; }
        /// <summary>
        ///最新
        /// </summary> 
        public decimal timeOpen { get; set; }
        /// <summary>
        ///最高
        /// </summary> 
        public decimal timeHigh { get; set; }
        /// <summary>
        ///最低
        /// </summary> 
        public decimal timeLow { get; set; }
        /// <summary>
        ///前收
        /// </summary> 
        public decimal timeClose { get; set; }
        /// <summary>
        ///成交量
        /// </summary> 
        public string timeVol { get; set; }
        /// <summary>
        ///成交额
        /// </summary> 
        public string timeTurnover { get; set; }
        /// <summary>
        ///涨跌幅
        /// </summary> 
        public string timeChgPct { get; set; }
        /// <summary>
        ///换手率
        /// </summary> 
        public string timeTurnoverRatio { get; set; }
        /// <summary>
        ///振幅
        /// </summary> 
        public string timeAmplitude { get; set; }

    }
}
