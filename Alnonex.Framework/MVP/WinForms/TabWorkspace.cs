/*
 * A TabControl that gives each SmartPart control its own TabPage and keeps the selected tab and
 * the WorkspaceCore's active part in step in both directions. Show and Activate select a page from
 * code while the activating flag is set, so the selection-change override does not raise
 * SmartPartActivated a second time. A tab the user picks goes through that override instead. Close
 * asks WorkspaceCore first, then tears down the page, then activates the most recently added part
 * if nothing is active.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Alnonex.Framework.MVP.SmartParts;

namespace Alnonex.Framework.MVP.WinForms
{
    /// <summary>
    /// 页签式工作区：每个 SmartPart 占一页，页标题取控件的 Text (为空时用 Name)。
    /// </summary>
    public class TabWorkspace : TabControl, IWorkspace
    {
        private readonly WorkspaceCore core;
        /// <summary>
        /// True only while Activate changes SelectedTab, which makes OnSelectedIndexChanged skip
        /// its own SetActive.
        /// </summary>
        private bool activating;

        public TabWorkspace()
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
            if (core.Add(smartPart))
            {
                Form form = control as Form;
                if (form != null) form.TopLevel = false;
                // The caption is taken once at Show and is not updated afterwards. For example, a
                // control with an empty Text and the Name "Orders" gets the caption "Orders".
                TabPage page = new TabPage(string.IsNullOrEmpty(control.Text) ? control.Name : control.Text);
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                control.Visible = true;
                TabPages.Add(page);
            }
            Activate(smartPart);
        }

        public void Activate(object smartPart)
        {
            TabPage page = PageOf(AsControl(smartPart));
            activating = true;
            try
            {
                SelectedTab = page;
            }
            finally
            {
                activating = false;
            }
            core.SetActive(smartPart);
        }

        public void Close(object smartPart)
        {
            if (!core.Contains(smartPart)) return;
            if (!core.RaiseClosing(smartPart)) return;
            TabPage page = PageOf(AsControl(smartPart));
            // Detaching the part first means the page's Dispose, which disposes its child
            // controls, leaves the part control alive.
            page.Controls.Clear();
            TabPages.Remove(page);
            page.Dispose();
            // If removing the page selects another tab, the override may activate that tab's part
            // before core.Remove runs. ActiveSmartPart is then not null, and the fallback below is
            // skipped.
            object next = core.Remove(smartPart);
            if (next != null && core.ActiveSmartPart == null)
                Activate(next);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Skips changes made by Activate, a control with no selected tab, and empty pages. The
            // part is taken to be the page's first child control.
            if (activating || SelectedTab == null || SelectedTab.Controls.Count == 0) return;
            object smartPart = SelectedTab.Controls[0];
            if (core.Contains(smartPart) && smartPart != core.ActiveSmartPart)
                core.SetActive(smartPart);
        }

        private TabPage PageOf(Control control)
        {
            TabPage page = control.Parent as TabPage;
            // The page is found through the control's Parent, which Show set to a page of this
            // control. Any other parent throws.
            if (page == null || !TabPages.Contains(page))
                throw new ArgumentException("SmartPart 不在此工作区中。", "smartPart");
            return page;
        }

        private static Control AsControl(object smartPart)
        {
            Control control = smartPart as Control;
            if (control == null)
                throw new ArgumentException("TabWorkspace 只能显示控件。", "smartPart");
            return control;
        }
    }
}
