/*
 * Collects a hosting application. The code and name labels take the product name from GlobalData,
 * and the pick-up type list is filled with two fixed choices. The fee box is recalculated as
 * appraisal_fare times the typed count on every edit. Submitting checks required fields, asks for
 * confirmation with the fee, and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using Alnonex.Framework.AddIn.WinForms;


namespace Alnonex.Framework.AddIns
{
    public partial class AppointmentHostingForm1 : Form
    {

        /// <summary>
        /// Per-unit multiplier for the fee shown in trustee_fare; while it stays 0, every valid
        /// count yields a fee of 0.
        /// </summary>
        public decimal appraisal_fare = 0;      // 鉴定费



        public AppointmentHostingForm1()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad so that Load event handlers already see the product-specific
            // label texts.
            hsLabel4.Text = string.Format("{0}代码", GlobalData.productName);
            hsLabel16.Text = string.Format("{0}名称", GlobalData.productName);

            initPackType();

            base.OnLoad(e);
        }

        private void initPackType()
        {
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.DataType=System.Type.GetType("System.String");
            // The column name matches the combo box's KeyName, and its VisibleColumnIndexs of "0"
            // shows this single column.
            dc.ColumnName="picking_type";
            dt.Columns.Add(dc);

            DataRow dr = dt.NewRow();
            dr["picking_type"] = "01-上门交付";
            dt.Rows.Add(dr);

            DataRow dr1 = dt.NewRow();
            dr1["picking_type"] = "02-物流交付";
            dt.Rows.Add(dr1);

            picking_type.DataSource = dt;
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="str"></param>
        private void showTip(string str)
        {
            MessageBox.Show(str, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }



        private void apply_count_KeyPress(object sender, KeyPressEventArgs e)
        {
            int intKey = Convert.ToInt32(e.KeyChar);
            // Accepts only the digits 0–9 (codes 48–57) and backspace (8), so a decimal point or
            // minus sign cannot be typed.
            if ((intKey < 48 || intKey > 57) && intKey != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Only warns and never moves focus back, so the user can still leave a count below the
        /// starting amount.
        /// </summary>
        private void apply_count_Leave(object sender, EventArgs e)
        {
            decimal count=0 ;
            decimal low_count=0; 
            if (apply_count.Text == "")
            {
                showTip("申请数量不能为空！");
            }
            else
            {
                if (!decimal.TryParse(apply_count.Text, out count))
                {
                    showTip("申请数量格式不正确！");
                    return;
                }
                // An empty starting amount leaves low_count at 0, which any count passes; for
                // example, low 100 and count 50 warns.
                if (low_amount.Text != "")
                {
                    low_count = System.Convert.ToDecimal(low_amount.Text);
                }
                if (count < low_count)
                {
                    showTip("申请数量不能小于起始数量！");
                }
            }
        }

        private void apply_count_TextChanged(object sender, EventArgs e)
        {
            decimal apCount = 0;
            if (apply_count.Text=="")
            {
                trustee_fare.Text = "0";
            }
            else if (!decimal.TryParse(apply_count.Text, out apCount))
            {
                // Blanking the fee on unparseable input makes the commit check on trustee_fare
                // stop the submission.
                trustee_fare.Text = "";
            }
            else
            {
                // For example, appraisal_fare 2.5 and count 40 gives "100.0".
                trustee_fare.Text = System.Convert .ToString(appraisal_fare*apCount);
            }
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Checks run in order, and the first empty field warns and stops; non-empty values are
            // not checked for format here.
            if (otc_code.Text == "")
            {
                showTip( string.Format("{0}代码不能为空！",GlobalData.productName));
                return;
            }
            if (otc_name.Text == "")
            {
                showTip(string.Format("{0}名称不能为空！", GlobalData.productName));
                return;
            }
            if (issue_price.Text == "")
            {
                showTip("发行价不能为空！");
                return;
            }
            if (apply_count.Text == "")
            {
                showTip("申请数量不能为空！");
                return;
            }
            if (trustee_fare.Text == "")
            {
                showTip("鉴定费不能为空！");
                return;
            }
            if (Mobile.Text == "")
            {
                showTip("联系电话不能为空！");
                return;
            }
            if (accept_name.Text == "")
            {
                showTip("收货人不能为空！");
                return;
            }
            string strTip = "鉴定费用" + trustee_fare.Text + "元，将从您的交易账户扣除!";

            strTip = strTip + "\n确定要申请托管吗？";
            if (MessageUtility.ShowTipsYesNo(strTip) == DialogResult.Yes)
            {
                // Setting DialogResult before Close lets a ShowDialog caller see OK; choosing No
                // leaves the form open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }
    }
}
