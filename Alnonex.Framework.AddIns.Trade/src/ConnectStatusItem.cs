/*
 * Switches one status-bar item between the connected and disconnected images and tooltip, based on
 * a status string. Only the exact strings "Connect" and "UnConnect" change anything. Updates are
 * marshalled to the owning ToolStrip's thread when the call arrives from another thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 连接状态项：在工作项里登记为 "ConnetStatusItem"，把状态栏上的一个标签按连接状态
    /// （"Connect" / "UnConnect"）换成连接或断开的图，提示文字随之改变；其他状态不改动。
    /// </summary>
    public class ConnectStatusItem
    {
        private readonly ToolStripItem label;

        public ConnectStatusItem(ToolStripItem label)
        {
            this.label = label;
        }

        /// <summary>当前状态文字（“连接”/“断开”，未收到状态时为空）</summary>
        public string StatusText { get; private set; }

        /// <summary>
        /// Comparison is exact and case-sensitive. Any other value, including null, returns before
        /// touching the item, and StatusText keeps its last value.
        /// </summary>
        public void changeConnectStatus(string status)
        {
            Image image;
            if (status == "Connect")
            {
                image = Properties.Resources.lianjie;
                StatusText = "连接";
            }
            else if (status == "UnConnect")
            {
                image = Properties.Resources.duankai;
                StatusText = "断开";
            }
            else
            {
                return;
            }
            // Owner is null while the item is not placed on a strip. In that case there is no
            // handle to marshal to, so the item is updated directly.
            ToolStrip strip = label.Owner;
            if (strip != null && strip.InvokeRequired)
            {
                // BeginInvoke queues the update without waiting. The image and text are captured
                // now, so a later call cannot change what this queued update applies.
                strip.BeginInvoke(new MethodInvoker(() => { label.BackgroundImage = image; label.ToolTipText = StatusText; }));
            }
            else
            {
                label.BackgroundImage = image;
                label.ToolTipText = StatusText;
            }
        }
    }
}
