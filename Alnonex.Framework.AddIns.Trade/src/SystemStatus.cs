/*
 * Shows a small read-only status list for a trade connection. The list is built once in the
 * constructor and rebuilt through RefreshStatus when Refresh is pressed. The connection is fixed
 * at construction, and a null connection is reported as not logged in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 系统状态：显示交易通讯（T2）的服务器地址与连接状态，可刷新。
    /// t2 为 null 表示尚未登录交易。
    /// </summary>
    public class SystemStatus : Form
    {
        private readonly T2DataHandler t2;
        private readonly ListView lvStatus;
        private readonly Button btnRefresh;
        private readonly Button btnClose;

        public SystemStatus(T2DataHandler t2)
        {
            this.t2 = t2;
            this.Text = "系统状态";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 190);

            lvStatus = new ListView { View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable, Location = new Point(10, 10), Size = new Size(400, 130) };
            lvStatus.Columns.Add("项目", 120);
            lvStatus.Columns.Add("状态", 270);
            btnRefresh = new Button { Text = "刷新", Location = new Point(252, 150), Size = new Size(75, 28) };
            btnClose = new Button { Text = "关闭", Location = new Point(335, 150), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            btnRefresh.Click += (s, e) => RefreshStatus();
            this.Controls.AddRange(new Control[] { lvStatus, btnRefresh, btnClose });
            this.AcceptButton = btnClose;
            this.CancelButton = btnClose;
            // The list is filled at once, so the dialog never opens empty.
            RefreshStatus();
        }

        /// <summary>按当前连接重新填写状态列表</summary>
        private void RefreshStatus()
        {
            // Clearing first stops repeated refreshes from stacking rows.
            lvStatus.Items.Clear();
            if (t2 == null)
            {
                lvStatus.Items.Add(new ListViewItem(new[] { "交易服务器", "未登录" }));
                return;
            }
            // Connected is read only at refresh time, so a dropped connection shows only after the
            // next refresh. The time row records when that read happened.
            bool connected = t2.Connected;
            // A null server address is shown as an empty cell instead of failing.
            lvStatus.Items.Add(new ListViewItem(new[] { "交易服务器", t2.ServerAddress ?? "" }));
            lvStatus.Items.Add(new ListViewItem(new[] { "连接状态", connected ? "已连接" : "已断开" }));
            lvStatus.Items.Add(new ListViewItem(new[] { "检查时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }));
        }
    }
}
