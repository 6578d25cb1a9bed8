/*
 * Shows the same kinds of prompts as MessageUtility, but lets the caller pass an owner window and
 * ask for a top-most box. Every public overload funnels into the private Show, which picks one of
 * three MessageBox.Show calls. ShowConfirmYesNo turns the result into true only for Yes.
 */
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 提示框（UIFrame 命名空间：调用方以 Alnonex.Framework.UIFrame.MsgBoxUtility 或 using UIFrame 找它）。
    /// owner 为空时以当前活动窗体为父窗体；topMost 为 true 时提示框置顶。
    /// </summary>
    public static class MsgBoxUtility
    {
        public static DialogResult ShowTips(string message)
        {
            return ShowTips(message, null, false);
        }

        public static DialogResult ShowTips(string message, IWin32Window owner, bool topMost)
        {
            return Show(message, MessageUtility.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, owner, topMost);
        }

        public static DialogResult ShowTipsYesNo(string message)
        {
            return Show(message, MessageUtility.TipCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null, false);
        }

        public static DialogResult ShowError(string message, IWin32Window owner, bool topMost)
        {
            return Show(message, MessageUtility.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, owner, topMost);
        }

        public static bool ShowConfirmYesNo(string message)
        {
            return ShowConfirmYesNo(message, null, false);
        }

        /// <summary>确认框，用户选"是"时返回 true</summary>
        public static bool ShowConfirmYesNo(string message, IWin32Window owner, bool topMost)
        {
            return Show(message, MessageUtility.ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, owner, topMost) == DialogResult.Yes;
        }

        private static DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, IWin32Window owner, bool topMost)
        {
            // topMost takes precedence over owner, and the passed owner is ignored in that case. A
            // zero-size TopMost form kept out of the taskbar owns the box so it stays above other
            // windows. The using block disposes that form once the box closes.
            if (topMost)
            {
                using (Form top = new Form { TopMost = true, ShowInTaskbar = false, Width = 0, Height = 0 })
                {
                    return MessageBox.Show(top, message, caption, buttons, icon);
                }
            }
            // Form.ActiveForm is null when none of this application's forms is active, so the
            // ownerless overload is used then.
            if (owner == null)
            {
                owner = Form.ActiveForm;
            }
            return owner != null ? MessageBox.Show(owner, message, caption, buttons, icon) : MessageBox.Show(message, caption, buttons, icon);
        }
    }
}
