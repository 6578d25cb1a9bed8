namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 弹框服务（aView 持有一个实例；目前没有调用方使用它的成员，故不定义成员）。
    /// </summary>
    public interface IPopupService
    {
    }

    /// <summary>
    /// WinForms 下的弹框服务。
    /// </summary>
    public class WinPopupService : IPopupService
    {
    }
}
