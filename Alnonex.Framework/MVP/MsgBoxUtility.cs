using System.Windows.Forms;

namespace Alnonex.Framework.MVP
{
    /// <summary>
    /// 统一的提示框。owner 为 null 时使用当前激活窗体；topMost 为 true 时提示框置于所有窗口之上。
    /// </summary>
    public static class MsgBoxUtility
    {
        private const string TipsCaption = "提示";
        private const string ErrorCaption = "错误";
        private const string ConfirmCaption = "确认";

        public static void ShowTips(string text)
        {
            ShowTips(text, null, false);
        }

        public static void ShowTips(string text, IWin32Window owner, bool topMost)
        {
            Show(text, TipsCaption, MessageBoxButtons.OK, MessageBoxIcon.Information, owner, topMost);
        }

        public static void ShowError(string text)
        {
            ShowError(text, null, false);
        }

        public static void ShowError(string text, IWin32Window owner, bool topMost)
        {
            Show(text, ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, owner, topMost);
        }

        public static bool ShowConfirmYesNo(string text)
        {
            return ShowConfirmYesNo(text, null, false);
        }

        public static bool ShowConfirmYesNo(string text, IWin32Window owner, bool topMost)
        {
            return Show(text, ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, owner, topMost) == DialogResult.Yes;
        }

        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, IWin32Window owner, bool topMost)
        {
            if (owner == null) owner = Form.ActiveForm;
            if (!topMost)
                return owner != null ? MessageBox.Show(owner, text, caption, buttons, icon) : MessageBox.Show(text, caption, buttons, icon);

            using (Form top = new Form())
            {
                top.TopMost = true;
                top.ShowInTaskbar = false;
                top.StartPosition = FormStartPosition.CenterScreen;
                top.Size = new System.Drawing.Size(1, 1);
                top.FormBorderStyle = FormBorderStyle.None;
                top.Show();
                return MessageBox.Show(top, text, caption, buttons, icon);
            }
        }
    }
}
