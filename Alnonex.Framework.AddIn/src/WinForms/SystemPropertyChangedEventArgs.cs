/*
 * Defines the event data and handler shape used to report that an AddInUtility system setting
 * changed. The args carry only which kind of setting changed, fixed at construction, and the
 * handler receives just the args.
 */
using System;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// AddInUtility 中被改变的系统设置的种类。
    /// </summary>
    public enum SystemPropertyType
    {
        /// <summary>运行/编辑状态 (AddInUtility.Status)。</summary>
        Status,
        /// <summary>常用插件列表 (AddInUtility.AddInPartList)。</summary>
        AddInPart,
        /// <summary>缩放 (ScaleFactor、IsAddInScale、IsJustWorkSpaceScale)。</summary>
        Scale,
        /// <summary>其余界面设置。</summary>
        View
    }

    /// <summary>
    /// Immutable: the kind is set once in the constructor and exposed read-only, so handlers cannot
    /// alter what others see.
    /// </summary>
    public class SystemPropertyChangedEventArgs : EventArgs
    {
        private readonly SystemPropertyType systemPropertyType;

        public SystemPropertyChangedEventArgs(SystemPropertyType systemPropertyType)
        {
            this.systemPropertyType = systemPropertyType;
        }

        public SystemPropertyType SystemPropertyType
        {
            get { return systemPropertyType; }
        }
    }

    /// <summary>
    /// Unlike EventHandler, there is no sender parameter.
    /// </summary>
    public delegate void SystemPropertyChangedEventHandler(SystemPropertyChangedEventArgs e);
}
