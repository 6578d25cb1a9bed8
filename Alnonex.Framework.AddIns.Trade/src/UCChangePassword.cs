/*
 * Holds the password-change screen as two full-size panels, and only the local form starts
 * visible. The owner switches between them through the exposed panel properties. The OK handler
 * checks the inputs in a fixed order and stops with a tip at the first failure. Otherwise it
 * passes the old password, the new password and the type key to the changePassword delegate.
 * Clearing is split so the owner can empty just the password boxes after a reply while the type
 * selection stays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 修改密码：本地面板（PanelChangePassword：密码类型、原密码、新密码、确认新密码）校验后经 changePassword
    /// 交给 aView 发 331101；网页面板（PanelChangePasswordWeb）在网页里修改。两个面板由 aView 切换显示。
    /// 密码类型取值：2 交易密码（成功后同时更新登录密码），1 资金密码。
    /// </summary>
    public class UCChangePassword : UserControl
    {
        /// <summary>确认修改时调用：原密码、新密码、密码类型</summary>
        public changePasswordDelegate changePassword;

        private readonly Panel panelChangePassword;
        private readonly Panel panelChangePasswordWeb;
        private readonly hsLabelComboBox cmbPasswordType;
        private readonly hsLabelTextBox tbOldPassword;
        private readonly hsLabelTextBox tbNewPassword;
        private readonly hsLabelTextBox tbConfirmPassword;
        private readonly hsButton btnChangePasswordOK;
        private readonly hsButton btnChangePasswordCancel;
        private WebBrowser passwordWebBrowser;

        public UCChangePassword()
        {
            panelChangePassword = new Panel { Dock = DockStyle.Fill, Name = "PanelChangePassword" };
            // The web panel starts hidden. Both panels fill the control, so Visible alone decides
            // which one shows.
            panelChangePasswordWeb = new Panel { Dock = DockStyle.Fill, Name = "PanelChangePasswordWeb", Visible = false };

            cmbPasswordType = new hsLabelComboBox { LabelText = "密码类型", Location = new Point(20, 20), Size = new Size(245, 21), Name = "CmbPasswordType" };
            // Items are key|caption pairs. Value works with the key, as clearChangePasswordPanel
            // shows by setting "2", and that key is what changePassword receives.
            cmbPasswordType.Items.AddRange(new object[] { "2|交易密码", "1|资金密码" });
            cmbPasswordType.KeyName = "0";
            cmbPasswordType.VisibleColumnIndexs = "1";
            cmbPasswordType.DefaultSelect = 0;
            tbOldPassword = new hsLabelTextBox { LabelText = "原 密 码", Location = new Point(20, 55), Size = new Size(245, 21), PasswordChar = '*' };
            tbNewPassword = new hsLabelTextBox { LabelText = "新 密 码", Location = new Point(20, 90), Size = new Size(245, 21), PasswordChar = '*' };
            tbConfirmPassword = new hsLabelTextBox { LabelText = "确认密码", Location = new Point(20, 125), Size = new Size(245, 21), PasswordChar = '*' };
            btnChangePasswordOK = new hsButton { Text = "确定", Location = new Point(90, 165), Size = new Size(75, 26) };
            btnChangePasswordCancel = new hsButton { Text = "重置", Location = new Point(190, 165), Size = new Size(75, 26) };
            btnChangePasswordOK.Click += btnChangePasswordOK_Click;
            btnChangePasswordCancel.Click += btnChangePasswordCancel_Click;
            panelChangePassword.Controls.AddRange(new Control[] { cmbPasswordType, tbOldPassword, tbNewPassword, tbConfirmPassword, btnChangePasswordOK, btnChangePasswordCancel });

            this.Controls.Add(panelChangePasswordWeb);
            this.Controls.Add(panelChangePassword);
            this.Name = "UCChangePassword";
            this.Size = new Size(600, 300);
            // The control starts in the cleared state, so the first item is selected before the
            // owner touches it.
            clearChangePasswordPanel();
        }

        public Panel PanelChangePassword
        {
            get { return panelChangePassword; }
        }

        public Panel PanelChangePasswordWeb
        {
            get { return panelChangePasswordWeb; }
        }

        public hsLabelComboBox CmbPasswordType
        {
            get { return cmbPasswordType; }
        }

        public hsLabelTextBox TbNewPassword
        {
            get { return tbNewPassword; }
        }

        /// <summary>网页修改密码用的浏览器，第一次使用时才建在网页面板里</summary>
        public WebBrowser PasswordWebBrowers
        {
            get
            {
                // The browser is created on first access and added to the web panel once. Later
                // calls return the same instance.
                if (passwordWebBrowser == null)
                {
                    passwordWebBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                    panelChangePasswordWeb.Controls.Add(passwordWebBrowser);
                }
                return passwordWebBrowser;
            }
        }

        /// <summary>
        /// 清空输入，密码类型回到第一项（交易密码）并可选。
        /// </summary>
        public void clearChangePasswordPanel()
        {
            cmbPasswordType.Enabled = true;
            cmbPasswordType.Value = "2";
            clearPasswords();
        }

        /// <summary>
        /// 清空三个密码框（aView 在修改应答后调用）。
        /// </summary>
        public void btnChangePasswordCancel_Click(object sender, EventArgs e)
        {
            // This is also the reset button's handler, so it leaves the type selection as it is.
            clearPasswords();
        }

        private void clearPasswords()
        {
            tbOldPassword.Value = "";
            tbNewPassword.Value = "";
            tbConfirmPassword.Value = "";
        }

        private void btnChangePasswordOK_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure. For example, old "a1", new
            // "a1" and confirm "a1" pass the match check and are then rejected as unchanged.
            if (cmbPasswordType.Value == "")
            {
                GlobalData.showTip("请选择密码类型！");
                return;
            }
            if (tbOldPassword.Value == "")
            {
                GlobalData.showTip("原密码不能为空，请重新输入！");
                return;
            }
            if (tbNewPassword.Value == "")
            {
                GlobalData.showTip("新密码不能为空，请重新输入！");
                return;
            }
            // This runs before the same-as-old check, so a mismatched confirmation is reported
            // first even when the new password equals the old one.
            if (tbNewPassword.Value != tbConfirmPassword.Value)
            {
                GlobalData.showTip("两次输入的新密码不一致，请重新输入！");
                return;
            }
            if (tbNewPassword.Value == tbOldPassword.Value)
            {
                GlobalData.showTip("新密码不能与原密码相同！");
                return;
            }
            // With no delegate attached, OK does nothing after validation. The inputs are never
            // cleared here, whatever the outcome.
            if (changePassword != null)
            {
                changePassword(tbOldPassword.Value, tbNewPassword.Value, cmbPasswordType.Value);
            }
        }
    }
}
