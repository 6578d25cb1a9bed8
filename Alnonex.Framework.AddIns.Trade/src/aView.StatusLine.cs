/*
 * Shows status hints and warning boxes from any thread, and shortens long names for display.
 * sstUserInfo posts asynchronously and drops the hint once the window is gone, while showTip
 * blocks its caller until the box closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 状态栏提示、警告框与过长名称的截断。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// 在底部状态栏右侧（toolStripLabelInfo，红字）显示一条提示；传 "" 清除。
        /// 交易回调线程也会调用，故转到界面线程执行。
        /// </summary>
        /// <param name="str">提示文字</param>
        private void sstUserInfo(string str)
        {
            // Returning early avoids touching a disposed view or a label not yet created.
            if (this.IsDisposed || toolStripLabelInfo == null) return;
            if (this.InvokeRequired)
            {
                try
                {
                    // BeginInvoke does not wait, so a calling callback thread is never blocked.
                    this.BeginInvoke(new sstUserInfoDelegate(sstUserInfo), str);
                }
                catch (InvalidOperationException)
                {
                    // 窗口句柄已销毁，提示无处显示
                }
                return;
            }
            // Null becomes empty, clearing both the text and the tooltip.
            toolStripLabelInfo.Text = str ?? "";
            toolStripLabelInfo.ToolTipText = str ?? "";
        }

        /// <summary>
        /// 弹出警告框（与各交易界面的 showTip 相同）。
        /// </summary>
        /// <param name="str">警告内容</param>
        private void showTip(string str)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits until the user closes the box on the UI thread.
                this.Invoke(new Action<string>(showTip), str);
                return;
            }
            MessageBox.Show(str, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 名称太长，显示前五个字加 "..."；以买入面板的名称标签宽度为准（各交易面板的名称标签同宽）。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string nameMostLeng(string name)
        {
            // Names of five or fewer characters are never cut, even when too wide.
            if (string.IsNullOrEmpty(name) || name.Length <= 5) return name;
            Label label = ucTrade1.PanelBuy.LbStockName;
            // For example, an eight-character name wider than the label becomes its first five
            // characters plus "...".
            if (TextRenderer.MeasureText(name, label.Font).Width > label.Width)
            {
                return name.Substring(0, 5) + "...";
            }
            return name;
        }
    }
}
