using System;

namespace AddIns_Global_View
{
    /// <summary>
    /// 委托单账户列表字段
    /// </summary>
    public class RevokeDeal
    {
        public decimal entrust_no { get; set; }           //委托编号_
        public TimeSpan entrust_time { get; set; }      //委托时间_
        public string entrust_status { get; set; }        //委托状态_
        public string otc_code { get; set; }              //场外代码_
        public string otc_name { get; set; }              //场外名称_
        public decimal entrust_price { get; set; }       //委托价格
        public decimal entrust_amount { get; set; }         //委托数量_
        public decimal business_price { get; set; }     //成交价格_
        public decimal business_amount { get; set; }     //成交数量_
        public string otc_prop { get; set; }              //场外属性

        /// <summary>
        /// Rows are equal when entrust_no matches; null or a different type is not equal.
        /// GetHashCode follows entrust_no, so hash-based collections group rows by
        /// entrust_no.
        /// </summary>
        public override bool Equals(object obj)
        {
            RevokeDeal revok = obj as RevokeDeal;
            if (revok != null && entrust_no == revok.entrust_no)
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return entrust_no.GetHashCode();
        }
    }
}
