/*
 * Handles input on the lock panel and its on-screen password keyboard. Enter in the account box
 * moves focus to the password box, and Enter in the password box runs the login handler. The 47
 * key handlers all pass the clicked button to softKeyBoardInput, which appends that button's label
 * to the password. The caps and shift flags drive refreshSoftKeys, which rewrites the labels from
 * each key's original character. Shift is cleared after one key press, while caps stays on until
 * it is toggled again.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 锁定面板（hsPanel12）的输入：账号框、密码框的回车，以及密码软键盘（hsPanel33：47 个字符键，
    /// 退格 hsButton74、大写 hsButton48、shift hsButton59（只对下一个键有效）、关闭 hsButton80）。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        /// <summary>账号框回车：转到密码框</summary>
        private void tbAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tbPassword.Focus();
                e.Handled = true;
            }
        }

        /// <summary>密码框回车：解锁（同“登录”按钮）</summary>
        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The key is marked handled before login runs. The login handler receives the
                // password box as sender and empty event args.
                e.Handled = true;
                btnLogin_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>“软键盘”按钮：显示或收起软键盘</summary>
        private void btnSoftKeyBoard_Click(object sender, EventArgs e)
        {
            hsPanel33.Visible = !hsPanel33.Visible;
            if (hsPanel33.Visible)
            {
                // Brings the panel in front of its sibling controls so that it is not drawn
                // underneath them.
                hsPanel33.BringToFront();
            }
            // Focus goes back to the password box whichever way the panel was toggled.
            tbPassword.Focus();
        }

        /// <summary>软键盘按键：把键上的字符接到密码末尾；shift 只作用于这一个键</summary>
        private void softKeyBoardInput(object sender)
        {
            Button key = sender as Button;
            // A sender that is not a Button is ignored, and nothing is typed.
            if (key == null) return;
            // The label already reflects caps and shift, so what is shown is what gets typed. The
            // text is always appended at the end, whatever the caret position or selection.
            tbPassword.Text += key.Text;
            tbPassword.Focus();
            // Puts the caret after the last character, because replacing Text does not keep it
            // there.
            tbPassword.SelectionStart = tbPassword.Text.Length;
            // Shift lasts for one key only: it is cleared here and the labels are redrawn without
            // it.
            if (softKeyShift)
            {
                softKeyShift = false;
                refreshSoftKeys();
            }
        }

        private bool softKeyCaps;
        private bool softKeyShift;
        /// <summary>
        /// This string and softKeyShifted must stay the same length and in step, since a
        /// character's index in one selects its shifted form in the other. For example, '1' is at
        /// index 1 and maps to '!', and '[' is at index 13 and maps to '{'.
        /// </summary>
        private const string softKeyPlain = "`1234567890-=[]\\;',./";
        private const string softKeyShifted = "~!@#$%^&*()_+{}|:\"<>?";

        /// <summary>退格</summary>
        private void hsButton74_Click(object sender, EventArgs e)
        {
            // Guards against an empty password, where Substring(0, -1) would throw.
            if (tbPassword.Text.Length > 0)
            {
                tbPassword.Text = tbPassword.Text.Substring(0, tbPassword.Text.Length - 1);
            }
            tbPassword.Focus();
            tbPassword.SelectionStart = tbPassword.Text.Length;
        }

        /// <summary>大写锁定</summary>
        private void hsButton48_Click(object sender, EventArgs e)
        {
            // Caps persists across key presses, unlike shift.
            softKeyCaps = !softKeyCaps;
            refreshSoftKeys();
        }

        /// <summary>shift：下一个键取上档字符（字母则大小写互换）</summary>
        private void hsButton59_Click(object sender, EventArgs e)
        {
            // Pressing shift again before any key cancels it.
            softKeyShift = !softKeyShift;
            refreshSoftKeys();
        }

        /// <summary>关闭软键盘</summary>
        private void hsButton80_Click(object sender, EventArgs e)
        {
            // Caps and shift are left as they are, so the labels look the same when the panel is
            // reopened.
            hsPanel33.Visible = false;
            tbPassword.Focus();
        }

        /// <summary>按大写、shift 状态重写 47 个字符键上的字符（键的本来字符第一次时存进 Tag）</summary>
        private void refreshSoftKeys()
        {
            // The keys are found by the names btnSoftKeyBoard1 to btnSoftKeyBoard47. The true
            // argument also searches nested containers, and a missing name is skipped.
            for (int i = 1; i <= 47; i++)
            {
                Control[] found = hsPanel33.Controls.Find("btnSoftKeyBoard" + i, true);
                if (found.Length == 0) continue;
                // This cast throws if a control with that name is not a Button.
                Button key = (Button)found[0];
                // The first refresh stores the unmodified label in Tag. This is sound because only
                // this method rewrites labels, and it saves Tag before it changes any label. After
                // that, Tag must stay the original one-character string.
                if (key.Tag == null) key.Tag = key.Text;
                string plain = (string)key.Tag;
                // Keys whose original label is not exactly one character are left unchanged.
                if (plain.Length != 1) continue;
                char c = plain[0];
                if (char.IsLetter(c))
                {
                    // XOR makes caps and shift cancel each other. Caps alone turns 'a' into 'A',
                    // and caps with shift gives 'a' again.
                    key.Text = (softKeyCaps ^ softKeyShift) ? plain.ToUpper() : plain.ToLower();
                }
                else
                {
                    int index = softKeyPlain.IndexOf(c);
                    // Caps has no effect on digits and symbols; only shift does. With shift, '1'
                    // becomes '!'. A character that is not in softKeyPlain has index -1 and keeps
                    // its plain label.
                    key.Text = softKeyShift && index >= 0 ? softKeyShifted[index].ToString() : plain;
                }
            }
        }

        /// <summary>
        /// Each handler forwards the clicked button as sender, so the typed character comes from
        /// that button's current label.
        /// </summary>
        private void btnSoftKeyBoard1_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard2_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard3_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard4_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard5_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard6_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard7_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard8_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard9_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard10_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard11_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard12_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard13_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard14_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard15_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard16_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard17_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard18_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard19_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard20_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard21_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard22_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard23_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard24_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard25_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard26_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard27_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard28_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard29_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard30_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard31_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard32_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard33_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard34_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard35_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard36_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard37_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard38_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard39_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard40_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard41_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard42_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard43_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard44_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard45_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard46_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
        private void btnSoftKeyBoard47_Click(object sender, EventArgs e) { softKeyBoardInput(sender); }
    }
}
