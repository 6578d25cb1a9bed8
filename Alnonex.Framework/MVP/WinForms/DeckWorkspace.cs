/*
 * A WinForms control that stacks SmartPart controls, each filling it, and brings the active one to
 * the front. It keeps no list of its own: membership, the active part and the events live in a
 * WorkspaceCore, and its events only forward subscriptions there. A part leaves either through
 * Close, which can be vetoed, or by being disposed, which raises no closing event. Either way, if
 * the active part left, the most recently added remaining part is then activated.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Alnonex.Framework.MVP.SmartParts;

namespace Alnonex.Framework.MVP.WinForms
{
    /// <summary>
    /// 叠放式工作区：SmartPart (控件) 充满工作区，只有激活的一个在最上面。
    /// </summary>
    public class DeckWorkspace : Control, IWorkspace
    {
        private readonly WorkspaceCore core;

        public DeckWorkspace()
        {
            core = new WorkspaceCore(this);
        }

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated
        {
            add { core.SmartPartActivated += value; }
            remove { core.SmartPartActivated -= value; }
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing
        {
            add { core.SmartPartClosing += value; }
            remove { core.SmartPartClosing -= value; }
        }

        public event EventHandler SmartPartClosed
        {
            add { core.SmartPartClosed += value; }
            remove { core.SmartPartClosed -= value; }
        }

        public object ActiveSmartPart
        {
            get { return core.ActiveSmartPart; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return core.SmartParts; }
        }

        public void Show(object smartPart)
        {
            Control control = AsControl(smartPart);
            // Only the first Show docks, reparents and hooks the control; showing it again just
            // activates it.
            if (core.Add(smartPart))
            {
                control.Dock = DockStyle.Fill;
                // 顶层窗体 (如 DockPanel 所在的 Form) 不能直接作子控件。
                Form form = control as Form;
                if (form != null) form.TopLevel = false;
                Controls.Add(control);
                // Lets a part that is disposed elsewhere leave the list without a Close call.
                control.Disposed += SmartPart_Disposed;
            }
            Activate(smartPart);
        }

        public void Activate(object smartPart)
        {
            Control control = AsControl(smartPart);
            control.Visible = true;
            // Other parts are not hidden, only covered.
            control.BringToFront();
            core.SetActive(smartPart);
        }

        public void Close(object smartPart)
        {
            if (!core.Contains(smartPart)) return;
            if (!core.RaiseClosing(smartPart)) return;
            Control control = AsControl(smartPart);
            // Unhooked so that this workspace keeps no handler on a control it has released. The
            // control itself is not disposed here.
            control.Disposed -= SmartPart_Disposed;
            Controls.Remove(control);
            object next = core.Remove(smartPart);
            // ActiveSmartPart is null here only when the removed part was the active one or
            // nothing was active. So closing a part in the background leaves the current one in
            // front.
            if (next != null && core.ActiveSmartPart == null)
                Activate(next);
        }

        private void SmartPart_Disposed(object sender, EventArgs e)
        {
            // Parts already removed through Close are ignored. No SmartPartClosing is raised,
            // because a disposal cannot be vetoed.
            if (!core.Contains(sender)) return;
            Controls.Remove((Control)sender);
            object next = core.Remove(sender);
            if (next != null && core.ActiveSmartPart == null)
                Activate(next);
        }

        private static Control AsControl(object smartPart)
        {
            Control control = smartPart as Control;
            if (control == null)
                throw new ArgumentException("DeckWorkspace 只能显示控件。", "smartPart");
            return control;
        }
    }
}
