/*
 * Shows the deposit address for one coin in a read-only, copyable box. The creator passes the coin
 * code and address to the constructor and may then assign sendReflashWallet. The refresh button
 * forwards the stored coin code through that delegate. The form itself never refreshes anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 充币地址窗：显示某币种的充币地址，可复制地址；转入后点“刷新钱包”经 sendReflashWallet 让 aView 发 319215。
    /// </summary>
    public class ChongBiForm : Form
    {
        /// <summary>刷新钱包（参数为币种代码）</summary>
        public sendReflashWalletDelegate sendReflashWallet;

        /// <summary>
        /// Kept from the constructor so the refresh button can pass it back to the delegate.
        /// </summary>
        private readonly string coinCode;
        private readonly TextBox tbAddress;

        public ChongBiForm(string coin_code, string address)
        {
            coinCode = coin_code;
            this.Text = "充币";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 150);

            Label lblCoin = new Label { Location = new Point(15, 15), Size = new Size(430, 20), Text = "币种：" + coin_code };
            Label lblAddress = new Label { Location = new Point(15, 42), Size = new Size(430, 20), Text = "充币地址（请向此地址转入）：" };
            // ReadOnly still allows selecting and copying, so the user can copy part of the
            // address by hand.
            tbAddress = new TextBox { Location = new Point(15, 65), Size = new Size(430, 21), ReadOnly = true, Text = address };
            Button btnCopy = new Button { Text = "复制地址", Location = new Point(190, 108), Size = new Size(80, 28) };
            Button btnRefresh = new Button { Text = "刷新钱包", Location = new Point(278, 108), Size = new Size(80, 28) };
            // The Cancel DialogResult plus CancelButton lets both the button and Esc close the
            // form when it is shown modally.
            Button btnClose = new Button { Text = "关闭", Location = new Point(366, 108), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            btnCopy.Click += btnCopy_Click;
            btnRefresh.Click += btnRefresh_Click;
            this.Controls.AddRange(new Control[] { lblCoin, lblAddress, tbAddress, btnCopy, btnRefresh, btnClose });
            this.CancelButton = btnClose;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so copying is skipped when no address
            // was given.
            if (tbAddress.Text != "")
            {
                Clipboard.SetText(tbAddress.Text);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The field may never have been assigned. In that case the click does nothing.
            if (sendReflashWallet != null)
            {
                sendReflashWallet(coinCode);
            }
        }
    }
}
