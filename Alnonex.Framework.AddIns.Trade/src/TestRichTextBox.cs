using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 公告窗（GongGaoForm）里只读显示公告正文的文本框。
    /// </summary>
    public class TestRichTextBox : RichTextBox
    {
    }
}
