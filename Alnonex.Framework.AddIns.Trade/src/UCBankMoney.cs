/*
 * Collects a bank, a currency and a password, checks that each is non-empty, then passes them to
 * the caller-supplied getBankBalance delegate. The query button is disabled on click and
 * re-enabled only when a check fails or either clear method runs, so the owner calls one after a
 * query ends. The properties let the owner fill the bank list and the disabled balance box.
 */
using System;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public partial class UCBankMoney : UserControl
    {

        /// <summary>
        /// 委托定义
        /// </summary>
        public GetBankBalanceDelegate getBankBalance;

        public hsLabelComboBox CombBox3
        {
            get { return hsLabelComboBox3; }
            set { hsLabelComboBox3 = value; }
        }

        public hsTextBox TxtBox4
        {
            get { return hsTextBox4; }
            set { hsTextBox4 = value; }
        }

        public UCBankMoney()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询银行账户余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsButton27_Click(object sender, EventArgs e)
        {
            // Disabling first blocks repeat clicks while a query is pending; each failed check
            // re-enables it.
            hsButton27.Enabled = false;
            if (hsLabelComboBox3.GetValueToString("bank_no").Equals(""))
            {
                GlobalData.showTip("银行名称不能为空，请重新输入！");
                hsButton27.Enabled = true;
            }
            else if (hsLabelComboBox1.GetValueToString(0).Equals(""))
            {
                GlobalData.showTip("交易币种不能为空，请重新输入！");
                hsButton27.Enabled = true;
            }
            else if (txtPwd.Text.Equals(""))
            {
                GlobalData.showTip("银行密码不能为空，请重新输入！");
                hsButton27.Enabled = true;
            }
            else
            {
                // getBankBalance must be assigned before a click that passes all checks. It
                // receives the password, the bank_no value, then the currency code from column 0,
                // e.g. "1" for US dollars.
                getBankBalance(txtPwd.Text, hsLabelComboBox3.GetValueToString("bank_no"), hsLabelComboBox1.GetValueToString(0));
            }
        }

        /// <summary>
        /// 清空银行账户余额界面数据
        /// </summary>
        public void clearBankMoneyPanel1()
        {
            // Leaves the bank, currency and balance as they are, unlike clearBankMoneyPanel.
            txtPwd.Text = "";
            hsButton27.Enabled = true;
        }

        /// <summary>
        /// 清空银行账户余额界面数据
        /// </summary>
        public void clearBankMoneyPanel()
        {
            hsLabelComboBox1.Clear();
            txtPwd.Text = "";
            hsTextBox4.Text = "";
            hsButton27.Enabled = true;
        }
    }
}
