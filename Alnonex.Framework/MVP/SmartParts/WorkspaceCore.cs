/*
 * Holds the member list and active part that DeckWorkspace and TabWorkspace share; those classes
 * do the actual showing and call in here. Events are raised with the owner given at construction
 * as sender, so handlers see the visible workspace rather than this helper. A close runs in a
 * fixed order: RaiseClosing, then the caller's own teardown, then Remove, whose return value picks
 * what to activate next.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Alnonex.Framework.MVP.SmartParts
{
    /// <summary>
    /// 工作区的公共逻辑 (列表、激活、关闭和事件)；具体的显示由 DeckWorkspace / TabWorkspace 完成。
    /// </summary>
    public class WorkspaceCore
    {
        /// <summary>
        /// Kept in insertion order, and Add refuses duplicates, so each part appears at most once.
        /// Remove's fallback depends on this order.
        /// </summary>
        private readonly List<object> smartParts = new List<object>();
        private readonly object owner;
        private object activeSmartPart;

        public WorkspaceCore(object owner)
        {
            this.owner = owner;
        }

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;
        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;
        public event EventHandler SmartPartClosed;

        public object ActiveSmartPart
        {
            get { return activeSmartPart; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return smartParts.AsReadOnly(); }
        }

        public bool Contains(object smartPart)
        {
            return smartParts.Contains(smartPart);
        }

        /// <summary>加入 (如未加入)；返回是否新加入。</summary>
        public bool Add(object smartPart)
        {
            if (smartPart == null) throw new ArgumentNullException("smartPart");
            if (smartParts.Contains(smartPart)) return false;
            smartParts.Add(smartPart);
            return true;
        }

        public void SetActive(object smartPart)
        {
            // Null is allowed and clears the active part. The event is raised even when the part
            // was already active.
            if (smartPart != null && !smartParts.Contains(smartPart))
                throw new ArgumentException("SmartPart 不在此工作区中。", "smartPart");
            activeSmartPart = smartPart;
            EventHandler<WorkspaceEventArgs> h = SmartPartActivated;
            if (h != null) h(owner, new WorkspaceEventArgs(smartPart));
        }

        /// <summary>询问是否可以关闭；被取消时返回 false。</summary>
        public bool RaiseClosing(object smartPart)
        {
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(smartPart);
            EventHandler<WorkspaceCancelEventArgs> h = SmartPartClosing;
            // All handlers share one args object, so the Cancel value left after the last handler
            // decides. With no handlers the close goes ahead.
            if (h != null) h(owner, e);
            return !e.Cancel;
        }

        /// <summary>移出列表并触发 SmartPartClosed；返回下一个应激活的 SmartPart (最后加入的)。</summary>
        public object Remove(object smartPart)
        {
            smartParts.Remove(smartPart);
            if (activeSmartPart == smartPart) activeSmartPart = null;
            EventHandler h = SmartPartClosed;
            // The args are a WorkspaceEventArgs, so handlers can cast e to learn which part
            // closed.
            if (h != null) h(owner, new WorkspaceEventArgs(smartPart));
            // The fallback is the last part in list order, not the previously active one. For
            // example, after adding A, B and C and then removing C, B is returned.
            return smartParts.Count > 0 ? smartParts[smartParts.Count - 1] : null;
        }
    }
}
