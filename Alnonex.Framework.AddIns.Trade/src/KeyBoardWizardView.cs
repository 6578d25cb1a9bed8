/*
 * Wraps the keyboard wizard so callers only pass a starting text. Each setStr call creates a new
 * KeyBoardForm, wires the two handlers given at construction to its events, places it at the
 * owner's bottom-right corner and shows it modelessly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 键盘精灵视图：在工作项里登记为 "KeyBoardWizardView"，setStr 以给定的文字打开键盘精灵（KeyBoardForm），
    /// 选中的代码交给创建时给出的处理（aView 的报价盘选码与交易代码框）。
    /// </summary>
    public class KeyBoardWizardView
    {
        private readonly Control owner;
        private readonly EventHandler sendCode;
        private readonly EventHandler sendCodeToBJP;

        /// <param name="owner">精灵窗口停靠的控件（窗口放在它的右下角）</param>
        /// <param name="sendCode">选中代码（KeyBoardForm.keyBoardSendCode）</param>
        /// <param name="sendCodeToBJP">切到报价盘显示该代码（KeyBoardForm.keyBoardSendCodeToBJP）</param>
        public KeyBoardWizardView(Control owner, EventHandler sendCode, EventHandler sendCodeToBJP)
        {
            this.owner = owner;
            this.sendCode = sendCode;
            this.sendCodeToBJP = sendCodeToBJP;
        }

        /// <summary>以 value 为输入打开键盘精灵</summary>
        public void setStr(string value)
        {
            // A null value is replaced with an empty string, so the form always gets a string.
            KeyBoardForm keyBoard = new KeyBoardForm(value ?? "");
            if (sendCode != null) keyBoard.keyBoardSendCode += sendCode;
            if (sendCodeToBJP != null) keyBoard.keyBoardSendCodeToBJP += sendCodeToBJP;
            // The size is set before the location because the position is computed from Width and
            // Height. Example: an owner at screen (100,200) sized 300x400 gives corner (400,600),
            // so the form lands at (260,403).
            keyBoard.StartPosition = FormStartPosition.Manual;
            keyBoard.Size = new Size(140, 197);
            if (owner != null)
            {
                Point corner = owner.PointToScreen(new Point(owner.Width, owner.Height));
                keyBoard.Location = new Point(corner.X - keyBoard.Width, corner.Y - keyBoard.Height);
            }
            // Show is modeless, so setStr returns at once. Repeated calls can leave several wizard
            // forms open.
            keyBoard.Show();
        }
    }
}
