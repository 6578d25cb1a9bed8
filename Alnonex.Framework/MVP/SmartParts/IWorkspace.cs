using System;
using System.Collections.ObjectModel;

namespace Alnonex.Framework.MVP.SmartParts
{
    /// <summary>
    /// 显示 SmartPart 的工作区。
    /// </summary>
    public interface IWorkspace
    {
        /// <summary>当前激活的 SmartPart，没有时为 null。</summary>
        object ActiveSmartPart { get; }

        /// <summary>工作区中的全部 SmartPart，按加入顺序。</summary>
        ReadOnlyCollection<object> SmartParts { get; }

        /// <summary>显示 (必要时加入) 并激活一个 SmartPart。</summary>
        void Show(object smartPart);

        /// <summary>激活一个已在工作区中的 SmartPart。</summary>
        void Activate(object smartPart);

        /// <summary>关闭一个 SmartPart；SmartPartClosing 可以取消。</summary>
        void Close(object smartPart);

        event EventHandler<WorkspaceEventArgs> SmartPartActivated;
        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;
        /// <summary>关闭后触发，参数为 WorkspaceEventArgs。</summary>
        event EventHandler SmartPartClosed;
    }
}
