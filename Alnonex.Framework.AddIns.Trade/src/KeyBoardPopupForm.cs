using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 登录用软键盘弹窗（aView.keyBoardLoginForm 的类型；登录面板现用 aView 自身的软键盘按钮，没有代码创建此窗体）。
    /// </summary>
    public class KeyBoardPopupForm : Form
    {
    }
}
