namespace Alnonex.Framework.AddIn.WinForms.Docking
{
    /// <summary>
    /// 可停靠内容 (在 DockPanelSuite 的 IDockContent 上)：AddInPanel.Contents 的元素都实现它，
    /// DockHandler 给出页签文字 (TabText) 等停靠信息。
    /// </summary>
    public interface IDockContent : WeifenLuo.WinFormsUI.Docking.IDockContent
    {
    }
}
