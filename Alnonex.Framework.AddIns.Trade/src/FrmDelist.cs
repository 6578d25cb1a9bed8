/*
 * Delist order dialog. The caller fills the public fields, calls initDelistData with name/value
 * rows to describe the listing, then shows the form. On OK, the entered amount is checked against
 * listingAmount. The fields and the amount are packed into a ListingInfo and passed to
 * doDelistEntrustForm before the form closes with OK. Nothing is sent when validation fails or the
 * user cancels.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 摘牌窗：列出所选挂牌的信息（initDelistData 给的 colName/colValue 表），输入摘牌数量，
    /// 确定后把摘牌信息（ListingInfo）交给 doDelistEntrustForm（aView 发 310971）。
    /// </summary>
    public class FrmDelist : Form
    {
        /// <summary>对手营业部</summary>
        public string opp_branch_no = "";
        /// <summary>对手（挂牌）委托号</summary>
        public string opp_entrust_no = "";
        /// <summary>商品代码</summary>
        public string code = "";
        /// <summary>商品名称</summary>
        public string name = "";
        /// <summary>摘牌方向（与挂牌方向相反）</summary>
        public string otc_prop = "";
        /// <summary>挂牌价格</summary>
        public decimal price;
        /// <summary>挂牌数量（摘牌数量的上限）</summary>
        public int listingAmount;
        /// <summary>摘牌委托</summary>
        public DoDelistEntrustDelegate doDelistEntrustForm;

        private readonly ListView lvInfo;
        private readonly TextBox delistAmount;

        public FrmDelist()
        {
            this.Text = "摘牌";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // Manual start position: the caller is expected to set Location before showing the
            // form.
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(360, 300);

            // Headers are hidden and column titles are empty, because the rows themselves carry
            // the labels.
            lvInfo = new ListView { View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None, Location = new Point(10, 10), Size = new Size(340, 200) };
            lvInfo.Columns.Add("", 120);
            lvInfo.Columns.Add("", 210);
            Label lblAmount = new Label { Text = "摘牌数量", Location = new Point(10, 224), Size = new Size(70, 20) };
            delistAmount = new TextBox { Location = new Point(85, 221), Size = new Size(265, 21), Name = "DelistAmount" };
            delistAmount.KeyPress += delistAmount_KeyPress;
            Button btnOK = new Button { Text = "摘牌", Location = new Point(190, 260), Size = new Size(75, 28) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(275, 260), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            this.Controls.AddRange(new Control[] { lvInfo, lblAmount, delistAmount, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>摘牌数量输入框</summary>
        public TextBox DelistAmount
        {
            get { return delistAmount; }
        }

        /// <summary>
        /// 显示挂牌信息：每行 colName（项目）与 colValue（值）。
        /// </summary>
        public void initDelistData(DataTable dtDelist)
        {
            // Clearing first means repeated calls replace the rows instead of appending to them.
            lvInfo.Items.Clear();
            if (dtDelist == null) return;
            foreach (DataRow dr in dtDelist.Rows)
            {
                // Convert.ToString turns DBNull into an empty string, so missing values show as
                // blank cells. A missing colName or colValue column throws.
                lvInfo.Items.Add(new ListViewItem(new[] { Convert.ToString(dr["colName"]), Convert.ToString(dr["colValue"]) }));
            }
        }

        private void delistAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只收数字与退格
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                // Marking the key handled drops it before it reaches the box. Control keys other
                // than Backspace, such as Delete, are handled by the box itself and never arrive
                // here as characters.
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int amount;
            // Text can still reach the box without a KeyPress, for example by pasting, so it is
            // parsed again here. Empty input, non-digits, values beyond int range (such as
            // 99999999999) and 0 all fail and show the same tip.
            if (!int.TryParse(delistAmount.Text.Trim(), out amount) || amount <= 0)
            {
                GlobalData.showTip("摘牌数量必须大于0，请重新输入！");
                return;
            }
            // Example: with listingAmount 500, an input of 500 passes and 600 shows this tip. The
            // dialog stays open for a retry.
            if (amount > listingAmount)
            {
                GlobalData.showTip("摘牌数量不能大于挂牌数量！");
                return;
            }
            ListingInfo info = new ListingInfo();
            info.EntrustNO = opp_entrust_no;
            info.StockCode = code;
            info.StockName = name;
            info.ListingAmount = listingAmount;
            info.DelistAmount = amount;
            info.EntrustDirection = otc_prop;
            // The price is formatted with the current culture's decimal separator.
            info.Price = price.ToString();
            if (doDelistEntrustForm != null)
            {
                // The delegate runs synchronously before the form closes, so an exception thrown
                // by it leaves the dialog open.
                doDelistEntrustForm(info);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
