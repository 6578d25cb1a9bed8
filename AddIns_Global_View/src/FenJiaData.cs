/*
 * Holds totals for one price level (amount, count, balance and amount share), and treats two
 * entries with the same price as equal.
 */
namespace AddIns_Global_View
{
    public class FenJiaData
    {
   
        /// <summary>
        /// 委托价格
        /// </summary>
        public decimal businessPrice { get; set; }
        /// <summary>
        /// s委托份额
        /// </summary>
        public decimal businessAmount { get; set; }
        /// <summary>
        /// 笔数
        /// </summary>
        public int businessCount { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal businessBalance { get; set; }
        /// <summary>
        /// 份额比例,额外添加的栏位
        /// </summary>
        public decimal businessAmountPercentage { get; set; }

        /// <summary>
        /// Only businessPrice decides equality, so entries at 10.5 and 10.50 are equal whatever
        /// their amounts or counts.
        /// </summary>
        public override bool Equals(object obj)
        {
            FenJiaData fenJiaData = (FenJiaData)obj;
            if (this.businessPrice == fenJiaData.businessPrice)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
