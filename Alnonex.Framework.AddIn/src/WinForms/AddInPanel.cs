using WeifenLuo.WinFormsUI.Docking;
using Alnonex.Framework.AddIn.WinForms.Docking;
using Alnonex.Framework.MVP.SmartParts;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// 一个文档 (工作区页面) 的停靠面板：内容为 AddInContent (每个承载一个插件)。
    /// 作为 SmartPart 显示在主窗口的 "addInWorkspace" 工作区中，并以 Name 登记在 WorkItem.Items。
    /// </summary>
    [SmartPart]
    public class AddInPanel : DockPanel
    {
        public AddInPanel()
        {
            // DockPanelSuite 不显示使用其内置缺省主题的面板，换成由同样部件组成的自己的主题。
            Theme = new AddInPanelTheme(Theme);
            DocumentStyle = DocumentStyle.DockingWindow;
            ShowDocumentIcon = AddInUtility.IsShowDocumentIcon;
        }

        public AddInPanel(string name)
            : this()
        {
            Name = name;
            Text = name;
        }

        /// <summary>
        /// 把内容停靠到本面板。
        /// </summary>
        public void AddContent(AddInContent content, Alnonex.Framework.AddIn.WinForms.Docking.DockState state)
        {
            content.Show(this, (WeifenLuo.WinFormsUI.Docking.DockState)(int)state);
        }
    }
}
