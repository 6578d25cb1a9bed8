/*
 * A plain mutable holder of five auto-properties: a name, a stock code and three integers. It has
 * no logic, and each value starts as null or zero.
 */
namespace AddIns_Global_View
{
    public class HistoryBack
    {
        public string backName
        {
            get;
            set;
        }
        public string backStockCode
        {
            get;
            set;
        }
        public int backSelectIndex
        {
            get;
            set;
        }
        public int backFirstVisibleRowIndex
        {
            get;
            set;
        }
        public int backDownMoveCount
        {
            get;
            set;
        }
    }
}
