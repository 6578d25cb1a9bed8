/*
 * Handles the custom title bar. Every handler reads hostForm afresh, which takes addInContainer
 * when it is a Form and otherwise the form found by FindForm, and does nothing when neither yields
 * a form. The full-screen button's image follows the window state, with one image pair for hover
 * and another for leave. A click toggles the state and then calls the leave handler to refresh the
 * image.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 顶部标题栏（ucMenu1）：最小化、最大化/还原、关闭按钮与拖动主窗口，作用于承载本视图的主窗口。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        /// <summary>承载本视图的主窗口</summary>
        private Form hostForm
        {
            get { return (addInContainer as Form) ?? this.FindForm(); }
        }

        private void btnTopMin_Click(object sender, EventArgs e)
        {
            Form frm = hostForm;
            if (frm != null) frm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>最大化与还原之间切换，按钮图随之换成“还原”或“最大化”</summary>
        private void btnTopFull_Click(object sender, EventArgs e)
        {
            Form frm = hostForm;
            if (frm == null) return;
            // Any state other than Maximized, Minimized included, switches to Maximized.
            frm.WindowState = frm.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            // The leave handler runs after the state change, so it picks the non-hover image for
            // the new state. For example, 最大化3 is shown right after maximizing.
            btnTopFull_MouseLeave(sender, e);
        }

        private void btnTopFull_MouseHover(object sender, EventArgs e)
        {
            Form frm = hostForm;
            // With no host form, the button counts as not maximized and shows the maximize image.
            bool maximized = frm != null && frm.WindowState == FormWindowState.Maximized;
            ucMenu1.btnTopFull.BackgroundImage = maximized ? Properties.Resources.D最大化4 : Properties.Resources.D最大化2;
        }

        private void btnTopFull_MouseLeave(object sender, EventArgs e)
        {
            Form frm = hostForm;
            bool maximized = frm != null && frm.WindowState == FormWindowState.Maximized;
            ucMenu1.btnTopFull.BackgroundImage = maximized ? Properties.Resources.D最大化3 : Properties.Resources.D最大化1;
        }

        /// <summary>关闭主窗口（退出确认由主窗口的关闭处理负责）</summary>
        private void btnTopClose_Click(object sender, EventArgs e)
        {
            Form frm = hostForm;
            if (frm != null) frm.Close();
        }

        /// <summary>
        /// 按住标题栏拖动主窗口：放开鼠标捕获后发 WM_SYSCOMMAND(SC_MOVE + HTCAPTION)，由系统接管移动。
        /// 没有 user32 的平台上不拖动。
        /// </summary>
        private void dragMainForm()
        {
            Form frm = hostForm;
            // A maximized window is not moved, so no system move command is sent in that state.
            if (frm == null || frm.WindowState == FormWindowState.Maximized) return;
            try
            {
                ReleaseCapture();
                SendMessage(frm.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
            catch (DllNotFoundException)
            {
                // 非 Windows 平台：主窗口保持原位
            }
            catch (EntryPointNotFoundException)
            {
                // 同上
            }
        }
    }
}
