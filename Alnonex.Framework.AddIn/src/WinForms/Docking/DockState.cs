namespace Alnonex.Framework.AddIn.WinForms.Docking
{
    /// <summary>
    /// Specifies the state that a <see cref="DockWindow"/> is docked once shown.
    /// 显示后DockWindow所停靠的状态
    /// </summary>
    public enum DockState
    {
        /// <summary>
        /// Unknown。
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Float.
        /// </summary>
        Float = 1,

        /// <summary>
        /// Top of dock panel, auto hide.
        /// </summary>
        DockTopAutoHide = 2,

        /// <summary>
        /// Left of dock panel, auto hide.
        /// </summary>
        DockLeftAutoHide = 3,
        
        /// <summary>
        /// Bottom of dock panel, auto hide.
        /// </summary>
        DockBottomAutoHide = 4,
        
        /// <summary>
        /// Right of dock panel, auto hide.
        /// </summary>
        DockRightAutoHide = 5,
        
        /// <summary>
        /// In the document window.
        /// 内容页面
        /// </summary>
        Document = 6,
        
        /// <summary>
        /// Top of dock panel.
        /// </summary>
        DockTop = 7,
        
        /// <summary>
        /// Left of dock panel.
        /// </summary>
        DockLeft = 8,
        
        /// <summary>
        /// Bottom of dock panel.
        /// </summary>
        DockBottom = 9,
        
        /// <summary>
        /// Right of dock panel.
        /// </summary>
        DockRight = 10,
        
        /// <summary>
        /// Hidden.
        /// 隐藏状态
        /// </summary>
        Hidden = 11
    }
}
