/*
 * Contract for a view that holds a stock code and loads quote data.
 */
namespace Alnonex.Framework.AddIns
{
    public interface NewQuoteViewInterface
    {
        string StockCode { get; set; }
        void LoadQuoteData();
    }
}
