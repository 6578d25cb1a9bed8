namespace AddIns_Global_View
{
    /// <summary>
    /// 行情数据对应的数据返回方式
    /// </summary>
    public enum DataMode
    {
        /// <summary>
        /// Value 0, the default for an unset DataMode.
        /// </summary>
        HQService,      //行情服务   
        LocalService,   //本地数据服务
        TradeService,   //交易服务设置
        Simulate        //寄托服务器数据
    }
}
