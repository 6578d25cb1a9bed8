/*
 * Wraps MessageBox.Show with fixed captions and icons: information for tips, error for errors, and
 * question for yes/no prompts. The caption constants are public, so MsgBoxUtility reuses the same
 * titles.
 */
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 统一的提示框
    /// </summary>
    public static class MessageUtility
    {
        public const string TipCaption = "提示";
        public const string ErrorCaption = "错误";
        public const string ConfirmCaption = "确认";

        public static DialogResult ShowTips(string message)
        {
            return MessageBox.Show(message, TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>带"是/否"按钮的提示，返回用户的选择</summary>
        public static DialogResult ShowTipsYesNo(string message)
        {
            // Button2 is the default, so pressing Enter answers No here. ShowConfirmYesNo keeps
            // MessageBox's usual first-button default, Yes.
            return MessageBox.Show(message, TipCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(message, ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowConfirmYesNo(string message)
        {
            return MessageBox.Show(message, ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
