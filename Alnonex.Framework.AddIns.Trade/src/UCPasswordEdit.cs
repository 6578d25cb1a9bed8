using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 密码修改界面的旧入口（UCTrade.UcPasswordEdit1 的类型）；修改密码现由 UCChangePassword 承担，没有代码创建此控件。
    /// </summary>
    public class UCPasswordEdit : UserControl
    {
    }
}
