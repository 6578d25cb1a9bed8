/*
 * Holds one delisting row: stock code, name, customer, amount and price as text, plus an IsCheck
 * flag.
 */
namespace AddIns_Global_View
{
    public class DelistInfo
    {
        public string StockCode { get; set; }
        public string StockName { get; set; }
        public string Amount { get; set; }
        public string Price { get; set; }
        public string Customer { get; set; }
        public bool IsCheck { get; set; }
    }
}
