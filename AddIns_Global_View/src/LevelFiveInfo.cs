namespace AddIns_Global_View
{
    /// <summary>
    /// One price level of the order book.
    /// </summary>
    public class LevelFiveInfo
    {
         /// <summary>
        /// 当前价格
        /// </summary>
        public decimal Price { get; set; }        

        /// <summary>
        /// 当前价格的量
        /// </summary>
        public long Volume { get; set; }

        /// <summary>
        /// 量之差
        /// </summary>
        public long difVolume { get; set; }
    }
}
