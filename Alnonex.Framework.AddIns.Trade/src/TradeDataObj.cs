/*
 * Declares delegate types that trade panels use to pass query and order requests to their owner.
 * Date ranges travel as decimal values. doDealQueryHisLXDelegate returns a TimeSpan to its caller
 * through its ref parameter.
 */
using System;

namespace Alnonex.Framework.AddIns
{
    public delegate void HistoryDeliveryDelegate(decimal startDate, decimal endDate, string code);
    public delegate void GetMaxBuyAmount(string code, string otcProp, decimal price);
    /// <summary>
    /// UCHistoryHold invokes this with start and end dates already converted to yyyyMMdd numbers.
    /// </summary>
    public delegate void HistoryHoldQueryDelegate(decimal startDate, decimal endDate);

    /// 发送直接委托
    public delegate void sendManyOprBuyDelegate(string code, decimal amount, decimal price, string opcType,
        decimal cfbuAmount, decimal timeAmount, decimal mbjcPrice, string name_flag);
    /// 关闭分笔面板
    public delegate void closeFenBiPanelDelegate();
    /// 本地错单成交回报
    public delegate void doDealFormDelegate(int indSec);
    /// doDealQueryHisLX 处理成交信息委托
    public delegate void doDealQueryHisLXDelegate(decimal startDate, decimal endDate, ref TimeSpan span);

}
