/*
 * Shared market state values and a parameterless reinitialization callback type.
 */
namespace AddIns_Global_View
{
    public enum MarketState
    {
        OPEN,
        CLOSE,
        BREAK
    }
    public delegate void ReInitHandle();
}
