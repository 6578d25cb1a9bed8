/*
 * Runs the trade login dialog. The click handler validates the input and calls login, then either
 * closes with OK or shows the returned message and clears the password. login gets the connection
 * lazily, sends two requests through request, and turns each reply into an error or success with
 * errorOf. It reads the reply fields with column. On success it updates the shared login list and
 * the global current-account fields, then calls setIdentity, which other code can also call to
 * switch or clear the identity. The t2 field keeps the connection after login so the caller can
 * reuse it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 交易登录对话框：输入资金账号与交易密码，经 T2 校验账号密码（331100），再取客户信息（331150），
    /// 成功后填写 GlobalData 的当前账户（account、password、fundAccount、otcAccount、holderName、branchNo），
    /// 把账户加入 tradeBizUnity.loginAccount、设为通讯服务的身份 (DBFactory.Identity)，返回 DialogResult.OK；所用的 T2 连接由 t2 交给调用方。
    /// 首次登录时从通讯服务取 T2 连接（未连上则先连接）；已登录时用现有连接再登录一个账户。
    /// </summary>
    public class ReFormLogin : Form
    {
        /// <summary>登录所用的 T2 连接</summary>
        public IT2DataHandler t2;

        /// <summary>“登录”按钮：账号、密码都有内容时可用</summary>
        public hsButton hsButton1 = new hsButton();

        /// <summary>
        /// This is null when the connection-only constructor is used. login then cannot fetch a
        /// connection and relies on t2 alone.
        /// </summary>
        private readonly ICommunication communication;
        private readonly hsTextBox tbAccount = new hsTextBox();
        private readonly hsTextBox tbPassword = new hsTextBox();
        private readonly hsButton btnCancel = new hsButton();
        private readonly Label lbInfo = new Label();

        /// <summary>首次登录：T2 连接在登录时从通讯服务取得</summary>
        public ReFormLogin(IAddInContainer addInContainer, ICommunication communication)
            : this()
        {
            this.communication = communication;
            // The dialog is owned by the container and centred on it only when the container is
            // itself a Form. Otherwise it stays centred on the screen.
            Form owner = addInContainer as Form;
            if (owner != null)
            {
                StartPosition = FormStartPosition.CenterParent;
                Owner = owner;
            }
        }

        /// <summary>已有连接时再登录一个账户</summary>
        public ReFormLogin(IT2DataHandler t2)
            : this()
        {
            this.t2 = t2;
        }

        /// <summary>
        /// Both public constructors run this first, so all controls exist before either constructor
        /// sets its own fields.
        /// </summary>
        private ReFormLogin()
        {
            Text = "交易登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 150);

            Controls.Add(new Label { Text = "资金账号:", Location = new Point(20, 22), Size = new Size(70, 20), TextAlign = ContentAlignment.MiddleRight });
            tbAccount.Location = new Point(95, 20);
            tbAccount.Width = 180;
            Controls.Add(tbAccount);
            Controls.Add(new Label { Text = "交易密码:", Location = new Point(20, 54), Size = new Size(70, 20), TextAlign = ContentAlignment.MiddleRight });
            tbPassword.Location = new Point(95, 52);
            tbPassword.Width = 180;
            tbPassword.PasswordChar = '*';
            Controls.Add(tbPassword);

            lbInfo.Location = new Point(20, 80);
            lbInfo.Size = new Size(260, 20);
            lbInfo.ForeColor = Color.Red;
            Controls.Add(lbInfo);

            hsButton1.Name = "hsButton1";
            hsButton1.Text = "登录";
            hsButton1.Location = new Point(120, 110);
            hsButton1.Size = new Size(72, 26);
            hsButton1.Click += new EventHandler(hsButton1_Click);
            Controls.Add(hsButton1);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(203, 110);
            btnCancel.Size = new Size(72, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnCancel);
            AcceptButton = hsButton1;
            CancelButton = btnCancel;

            tbAccount.TextChanged += new EventHandler(input_TextChanged);
            tbPassword.TextChanged += new EventHandler(input_TextChanged);
        }

        private void input_TextChanged(object sender, EventArgs e)
        {
            // The password is not trimmed, so a password made of spaces counts as entered. An
            // account made of spaces does not.
            hsButton1.Enabled = tbAccount.Text.Trim() != "" && tbPassword.Text != "";
        }

        private void hsButton1_Click(object sender, EventArgs e)
        {
            string account = tbAccount.Text.Trim();
            string password = tbPassword.Text;
            // TextChanged has not run before the first edit, so the button can still be pressed
            // while the boxes are empty. Empty input is rejected here.
            if (account == "" || password == "")
            {
                lbInfo.Text = "请输入账号和密码！";
                return;
            }
            hsButton1.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // login never throws. null means success, and any other value is the text to show.
                string error = login(account, password);
                if (error == null)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                lbInfo.Text = error;
                tbPassword.Clear();
                tbPassword.Focus();
            }
            finally
            {
                Cursor = Cursors.Default;
                // This runs on success and on failure. After a failure the password box is empty,
                // so the button stays disabled until a new password is typed.
                input_TextChanged(null, null);
            }
        }

        /// <summary>登录；成功返回 null，否则返回提示文字</summary>
        private string login(string account, string password)
        {
            try
            {
                // The connection is fetched only once. A t2 set by the second constructor or by an
                // earlier attempt is reused.
                if (t2 == null && communication != null)
                {
                    t2 = communication.DBFactory.GetT2Data();
                }
                if (t2 == null)
                {
                    return "没有交易通讯服务！";
                }
                T2DataHandler handler = t2 as T2DataHandler;
                // A disconnected handler is reconnected only if it is a T2DataHandler. Any other
                // implementation that is not connected fails here.
                if (!t2.Connected && (handler == null || !handler.Connect()))
                {
                    return "交易服务器连接失败！";
                }

                // 校验账号密码
                DataTable verify = request(FunctionID.JIAO_YAN_ACCOUNT,
                    new List<string> { "account_content", "password", "input_content", "op_entrust_way" },
                    new List<object> { account, password, "1", "7" });
                // request throws when the reply is empty and carries an error number, and the
                // catch below turns that into its message. An empty reply with no error number
                // reaches errorOf and becomes the timeout text.
                string error = errorOf(verify);
                if (error != null) return error;

                // 客户信息：资金账号、姓名、营业部、OTC 账号
                DataTable info = request(FunctionID.ACCOUNT_ACCOUNT_QUERY,
                    new List<string> { "client_id", "password", "op_branch_no", "op_entrust_way" },
                    new List<object> { account, password, 11, "7" });
                error = errorOf(info);
                if (error != null) return error;
                // errorOf has returned null, so the table has at least one row here.
                DataRow row = info.Rows[0];

                AccountInfo acc = new AccountInfo();
                acc.account = account;
                acc.password = password;
                // column falls back when the field is missing or empty. For example, a reply
                // without fund_account uses the login account itself.
                acc.fundAccount = column(row, "fund_account", account);
                acc.otcAccount = column(row, "otc_account", "");
                acc.holderName = column(row, "client_name", "");
                int branchNo;
                // A missing or non-numeric branch_no keeps the current global branch number. For
                // example, "abc" leaves GlobalData.branchNo unchanged.
                acc.branchNo = int.TryParse(column(row, "branch_no", ""), out branchNo) ? branchNo : GlobalData.branchNo;
                acc.otcexchTypeStr = tradeBizUnity.otcexchTypeStr;
                // For example, account 1001 with holder name N gives "1001 N", and with no name it
                // gives just "1001".
                acc.accountAndName = acc.holderName == "" ? account : account + " " + acc.holderName;

                if (tradeBizUnity.loginAccount == null)
                {
                    tradeBizUnity.loginAccount = new List<AccountInfo>();
                }
                // Logging in the same account again replaces its entry instead of adding a
                // duplicate. The new entry goes to the end of the list.
                tradeBizUnity.loginAccount.RemoveAll(a => a.account == account);
                tradeBizUnity.loginAccount.Add(acc);

                GlobalData.account = acc.account;
                GlobalData.password = acc.password;
                GlobalData.fundAccount = acc.fundAccount;
                GlobalData.otcAccount = acc.otcAccount;
                GlobalData.holderName = acc.holderName;
                GlobalData.branchNo = acc.branchNo;
                GlobalData.isCloseAccount = false;
                // Only the first login sets the global connection. Later logins keep it, even if
                // they used a different t2.
                if (GlobalData.T2 == null)
                {
                    GlobalData.T2 = t2;
                }
                setIdentity(communication, acc.account, acc.holderName);
                return null;
            }
            catch (Exception ex)
            {
                // Every failure, including a T2Exception from request, comes back as its message
                // instead of propagating.
                return ex.Message;
            }
        }

        /// <summary>
        /// 账户成为通讯服务的当前身份，菜单栏的“用户”项显示它：登录时，以及交易界面的账户框切换账户时；
        /// 注销最后一个账户时 account 为空，清除身份。communication 为 null 时取主窗口的通讯服务。
        /// </summary>
        internal static void setIdentity(ICommunication communication, string account, string holderName)
        {
            // When no communication is passed, this falls back to the ICommunication service of
            // the add-in work item. If neither exists, or DBFactory is not a DBFactory, the call
            // does nothing.
            ICommunication comm = communication ?? (Alnonex.Framework.AddIn.WinForms.AddInController.AddInWorkItem == null ? null
                : Alnonex.Framework.AddIn.WinForms.AddInController.AddInWorkItem.Services.Get<ICommunication>());
            DBFactory factory = comm == null ? null : comm.DBFactory as DBFactory;
            if (factory != null) factory.Identity = string.IsNullOrEmpty(account) ? null : new Identity(0, account, holderName);
        }

        private DataTable request(int functionID, List<string> fieldNames, List<object> fieldValues)
        {
            // Each request takes a message from t2 and always hands it back in finally, even when
            // GetDataTable or the error check throws.
            IT2ESBMessage esbmsg = t2.GetT2Esbmsg(0, functionID);
            esbmsg.SystemNo = T2DataHandler.DefaultSystemNo;
            try
            {
                DataTable dt = t2.GetDataTable(esbmsg, fieldNames, fieldValues, 5000);
                // Only an empty reply with a nonzero error number throws. A non-empty reply is
                // returned as it is, and errorOf judges its error_no.
                if ((dt == null || dt.Rows.Count == 0) && esbmsg.ErrorNo != 0)
                {
                    throw new T2Exception(esbmsg.ErrorNo, esbmsg.ErrorInfo);
                }
                return dt;
            }
            finally
            {
                t2.ReleaseT2Esbmsg(esbmsg);
            }
        }

        /// <summary>应答的错误提示；无错误时返回 null</summary>
        private static string errorOf(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return "请求超时，请检查网络是否连接！";
            }
            DataRow row = dt.Rows[0];
            // An error_no of "0" or empty counts as success. For example, "-1" returns error_info
            // if that column exists, and otherwise a generic failure text.
            if (dt.Columns.Contains("error_no") && Convert.ToString(row["error_no"]) != "0" && Convert.ToString(row["error_no"]) != "")
            {
                return dt.Columns.Contains("error_info") ? Convert.ToString(row["error_info"]) : "登录失败！";
            }
            return null;
        }

        private static string column(DataRow row, string name, string defaultValue)
        {
            // A missing column and an empty value both give the default, so callers cannot tell
            // the two cases apart.
            if (!row.Table.Columns.Contains(name)) return defaultValue;
            string value = Convert.ToString(row[name]);
            return value == "" ? defaultValue : value;
        }
    }
}
