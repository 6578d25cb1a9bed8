using WeifenLuo.WinFormsUI.Docking;

namespace Alnonex.Framework.AddIn.WinForms.Docking
{
    /// <summary>
    /// AddInPanel 的停靠主题。DockPanelSuite 3.1.1 不带公开主题，而且拒绝显示使用其内置缺省主题的面板，
    /// 所以这里以新面板自带的缺省主题的各部件工厂 (页签条、标题、分隔条、指示器等) 组成自己的主题。
    /// </summary>
    public class AddInPanelTheme : ThemeBase
    {
        public AddInPanelTheme(ThemeBase basis)
        {
            DockPanelExtender from = basis.Extender;
            Extender.AutoHideStripFactory = from.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = from.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = from.WindowSplitterControlFactory;
            Extender.DockWindowFactory = from.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = from.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = from.DockPaneCaptionFactory;
            Extender.DockPaneStripFactory = from.DockPaneStripFactory;
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.PaneIndicatorFactory = from.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = from.PanelIndicatorFactory;
            if (from.DockPaneFactory != null) Extender.DockPaneFactory = from.DockPaneFactory;
            if (from.FloatWindowFactory != null) Extender.FloatWindowFactory = from.FloatWindowFactory;
        }
    }
}
