/*
 * Builds a fixed-size modal tip shown when the chosen bank cannot transfer in through the client.
 * All controls are built in code. The guidance text and the optional link are read from GlobalData
 * once, at construction, so later changes to those values do not reach an open dialog. Clicking
 * the link hands the same value to the shell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 银证转账提示：所选银行不能在客户端直接转入时，告诉用户到哪里办理（GlobalData.BankToExURLTipLocal），
    /// 配置了外部转账页面（GlobalData.OutSideBankToEx）时给出可点击的链接。
    /// </summary>
    public class BankToExTip : Form
    {
        private readonly Label lblTip;
        private readonly LinkLabel lnkUrl;
        private readonly Button btnOK;

        public BankToExTip()
        {
            this.Text = "银证转账提示";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(380, 150);

            lblTip = new Label
            {
                Location = new Point(15, 15),
                Size = new Size(350, 50),
                Text = "该银行暂不支持在客户端直接转入，请通过以下途径办理：\r\n" + GlobalData.BankToExURLTipLocal
            };
            // The link is hidden whenever OutSideBankToEx is null or empty, so the click handler
            // only fires when there is something to open.
            lnkUrl = new LinkLabel
            {
                Location = new Point(15, 72),
                Size = new Size(350, 22),
                Text = GlobalData.OutSideBankToEx,
                Visible = !string.IsNullOrEmpty(GlobalData.OutSideBankToEx)
            };
            lnkUrl.LinkClicked += lnkUrl_LinkClicked;
            btnOK = new Button { Text = "确定", Location = new Point(290, 110), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { lblTip, lnkUrl, btnOK });
            // Both Enter and Esc map to the single OK button, so either key closes the dialog with
            // DialogResult.OK.
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
        }

        /// <summary>
        /// Opens the value through the shell. Any failure is caught and shown as a warning owned by
        /// this dialog, so an exception never escapes the UI event handler.
        /// </summary>
        private void lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(GlobalData.OutSideBankToEx);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "无法打开页面：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
