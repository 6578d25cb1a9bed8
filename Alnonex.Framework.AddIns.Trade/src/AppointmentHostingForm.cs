/*
 * A Windows Forms dialog for an appointment custody application. The caller fills the disabled
 * code, name, issue price and minimum quantity boxes and sets trustee_fare_unit, since the user
 * cannot type into those boxes. The user enters only a quantity, and each edit recomputes the
 * reference fee. On load the form applies global visibility and product-name settings and fills
 * the custody-method combo, and ButtonDown_SendSuccess shows or hides the address picker. Commit
 * validates the fields in order, asks for confirmation and closes with DialogResult.OK only when
 * the answer is Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;
using System.Data.SqlClient;
using Alnonex.Framework.IoC;
using Alnonex.Framework.Quote;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIn;
using System.Data;
using AddIns_Global_View;


namespace Alnonex.Framework.AddIns
{
	public class AppointmentHostingForm : Form
	{
        public hsComboBox picking_type;
        public hsComboBox picking_address;
        public hsLabel hsLabel2;
        /// <summary>
        /// apply_count is the only text box left enabled in the designer, so it is the user's only
        /// free-text input; the other five boxes are read-only to the user.
        /// </summary>
        public TextBox apply_count;
        public TextBox trustee_fare;
        public TextBox low_amount;
        public TextBox issue_price;
        public TextBox otc_name;
        public TextBox otc_code;
        public hsButton btnCommit;
        public hsLabel hsLabel14;
        public hsLabel hsLabel15;
        public hsLabel hsLabel16;
        public hsLabel hsLabel6;
        public hsLabel hsLabel8;
        public hsLabel hsLabel3;
        public hsLabel hsLabel4;

        public decimal appraisal_fare = 0;
        /// <summary>
        /// The per-unit fee that both the TextChanged handler and the commit multiply by the
        /// quantity. It starts at 0, so every fee shows as 0 until the caller assigns it.
        /// </summary>
        public decimal trustee_fare_unit = 0;

        private System.ComponentModel.IContainer components = null;

		public AppointmentHostingForm()
		{
            // Creates the controls and wires the quantity and commit handlers, which OnLoad and
            // the handlers rely on.
            InitializeComponent();
		}

        protected override void OnLoad(EventArgs e)
        {
            // The fee label and box follow one global switch. A hidden fee box still gets its text
            // from TextChanged, so the commit check on it still passes.
            hsLabel6.Visible = GlobalData.TrusteeFareVisible;
            trustee_fare.Visible = GlobalData.TrusteeFareVisible;
            // Code and name labels are prefixed with the configured product name, so the designer
            // leaves their text empty.
            hsLabel4.Text = string.Format("{0}代码", GlobalData.productName);
            hsLabel16.Text = string.Format("{0}名称", GlobalData.productName);
            // Runs before base.OnLoad raises the Load event, so any Load subscribers already see
            // the combo bound to its one-row table.
            initPackType();
            base.OnLoad(e);
        }
        /// <summary>
        /// The sender carries a bool rather than the control that raised the event. True shows the
        /// delivery address picker and binds it to the shared address table; false hides it. A null
        /// sender returns early and leaves visibility as it was.
        /// </summary>
        public void ButtonDown_SendSuccess(object sender,EventArgs e)
        {
            if (null == sender)
            {
                return;
            }
            // The sender must be a boxed bool; any other type makes this cast throw.
            bool gp = (bool)sender;
            hsLabel2.Visible = gp;
            picking_address.Visible = gp;
            if (gp)
            {
                // The shared table is rebound on every true call. A false call only hides the
                // picker and keeps its last DataSource.
                picking_address.DataSource = GlobalData.addressPackingDT;
            }
        }

        #region 初始化数据

        /// <summary>
        /// Builds a one-column, one-row table, so on-site appraisal is the only custody method
        /// offered. The column name matches the combo's KeyName.
        /// </summary>
        private void initPackType()
        {
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();        
            // Resolves to the same type as typeof(string), so the column holds text.
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "picking_type";
            dt.Columns.Add(dc);
            DataRow newRow = dt.NewRow();
            newRow["picking_type"] = "现场鉴定";      
            dt.Rows.Add(newRow);           
            picking_type.DataSource = dt;
        }

        #endregion 初始化数据

        private void showTip(string str)
        {
            MessageBox.Show(str, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void apply_count_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits 0-9 and backspace (8) are accepted. With MaxLength 9 the count stays
            // within 999,999,999, so no sign or decimal point reaches Convert.ToDecimal.
            int key = e.KeyChar;
            if ((key < 48 || key > 57) && key != 8)
            {
                e.Handled = true;
            }
        }

        private void apply_count_Leave(object sender,EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the reference fee as unit fee times quantity. For example, unit 2.5 and
        /// quantity 40 gives "100.0". Clearing the box shows "0" instead.
        /// </summary>
        private void apply_count_TextChanged(object sender, EventArgs e)
        {
            decimal apply_count1 = 0;
            decimal duichang_price = 0;
            if (issue_price.Text != "")
            {
                duichang_price = Convert.ToDecimal(issue_price.Text);
            }

            if (apply_count.Text == "")
            {
                trustee_fare.Text = "0";
            } else if (!decimal.TryParse(apply_count.Text, out apply_count1)) {
                // Non-numeric text is cleared here. Setting Text raises TextChanged again, which
                // then takes the empty branch, so a rejected entry leaves the fee showing "0".
                apply_count.Text = "";
            } else {
                trustee_fare.Text = Convert.ToString(trustee_fare_unit * apply_count1);                 

            }
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (otc_code.Text == "")
            {
                showTip(string.Format("{0}代码不能为空！", GlobalData.productName));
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
            // Checks run in field order, and the first empty field stops the commit with a
            // warning.
            if (apply_count.Text == "")
            {
                showTip("申请数量不能为空！");
                return;
            }

            decimal apply_count1 = 0;
            decimal low_amount1 = 0;

            // The earlier check guarantees non-empty text here, and KeyPress lets only digits be
            // typed.
            apply_count1 = Convert.ToDecimal(apply_count.Text);
            // An empty minimum quantity counts as 0, so any quantity passes the lower bound.
            if (low_amount.Text != "")
            {
                low_amount1 = Convert.ToDecimal(low_amount.Text);
            }

            // Example: a minimum of 100 and a quantity of 50 stops the commit here, while a
            // quantity of 100 passes because the test is strictly less-than.
            if (apply_count1 < low_amount1)
            {
                showTip("申请数量不能小于起始数量！");
                return;
            }

            // The quantity handler writes "0" or a product into this box, so it is normally filled
            // by the time this check runs.
            if (trustee_fare.Text == "")
            {
                showTip("鉴定费不能为空！");
                return;
            }

            // The fee is taken again from the quantity and the unit fee, not from the displayed
            // fee box.
            decimal withHoldFeeAmount = trustee_fare_unit * Convert.ToDecimal(apply_count.Text);
            String showString = "";

            // A configured tip replaces the default message. Every "code" in it is replaced with
            // the product code, and the fee amount is not inserted.
            if (GlobalData.yuYueTuoGuanTip == "")
            {
                // The decimal is concatenated with its own scale. With unit 2.5 and quantity 40
                // the message starts "挂牌费预计为100.0元".
                showString = "挂牌费预计为" + withHoldFeeAmount + "元，托管鉴定结束后将从您的交易账户扣除，请保证您的帐户内有足够的资金。\n确定要申请托管吗？";
            }
            else
            {
                showString = GlobalData.yuYueTuoGuanTip.Replace("code", otc_code.Text);
            }


            // A No answer leaves the form open with DialogResult unchanged, so the user can edit
            // the quantity and commit again.
            if (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo(showString) == DialogResult.Yes)
            {
                // OK is set before Close, so the caller's ShowDialog returns OK only after a Yes
                // answer.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true. Designer-created controls in
            // Controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picking_type = new Alnonex.Framework.HSControls.hsComboBox();
            this.picking_address = new Alnonex.Framework.HSControls.hsComboBox();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.apply_count = new System.Windows.Forms.TextBox();
            this.trustee_fare = new System.Windows.Forms.TextBox();
            this.low_amount = new System.Windows.Forms.TextBox();
            this.issue_price = new System.Windows.Forms.TextBox();
            this.otc_name = new System.Windows.Forms.TextBox();
            this.otc_code = new System.Windows.Forms.TextBox();
            this.btnCommit = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel14 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel15 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel16 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel6 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel8 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picking_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picking_address)).BeginInit();
            this.SuspendLayout();
            // 
            // picking_type
            // 
            this.picking_type.DefaultSelect = 0;
            this.picking_type.FormattingEnabled = true;
            this.picking_type.KeyName = "picking_type";
            this.picking_type.Location = new System.Drawing.Point(309, 72);
            this.picking_type.Name = "picking_type";
            this.picking_type.Size = new System.Drawing.Size(101, 20);
            this.picking_type.TabIndex = 76;
            this.picking_type.VisibleColumnIndexs = "0";
            // 
            // picking_address
            // 
            this.picking_address.DefaultSelect = 0;
            this.picking_address.FormattingEnabled = true;
            this.picking_address.KeyName = "picking_address";
            this.picking_address.Location = new System.Drawing.Point(97, 101);
            this.picking_address.Name = "picking_address";
            this.picking_address.Size = new System.Drawing.Size(101, 20);
            this.picking_address.TabIndex = 74;
            this.picking_address.VisibleColumnIndexs = "0";
            // 
            // hsLabel2
            // 
            this.hsLabel2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel2.Location = new System.Drawing.Point(12, 100);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(73, 23);
            this.hsLabel2.TabIndex = 73;
            this.hsLabel2.Text = "入库地址";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // apply_count
            // 
            this.apply_count.Location = new System.Drawing.Point(98, 70);
            this.apply_count.MaxLength = 9;
            this.apply_count.Name = "apply_count";
            this.apply_count.Size = new System.Drawing.Size(100, 21);
            this.apply_count.TabIndex = 67;
            this.apply_count.TextChanged += new System.EventHandler(this.apply_count_TextChanged);
            this.apply_count.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.apply_count_KeyPress);
            this.apply_count.Leave += new System.EventHandler(this.apply_count_Leave);
            // 
            // trustee_fare
            // 
            this.trustee_fare.Enabled = false;
            this.trustee_fare.Location = new System.Drawing.Point(309, 100);
            this.trustee_fare.Name = "trustee_fare";
            this.trustee_fare.Size = new System.Drawing.Size(100, 21);
            this.trustee_fare.TabIndex = 68;
            // 
            // low_amount
            // 
            this.low_amount.Enabled = false;
            this.low_amount.Location = new System.Drawing.Point(310, 40);
            this.low_amount.Name = "low_amount";
            this.low_amount.Size = new System.Drawing.Size(100, 21);
            this.low_amount.TabIndex = 66;
            // 
            // issue_price
            // 
            this.issue_price.Enabled = false;
            this.issue_price.Location = new System.Drawing.Point(98, 41);
            this.issue_price.Name = "issue_price";
            this.issue_price.Size = new System.Drawing.Size(100, 21);
            this.issue_price.TabIndex = 65;
            // 
            // otc_name
            // 
            this.otc_name.Enabled = false;
            this.otc_name.Location = new System.Drawing.Point(310, 11);
            this.otc_name.Name = "otc_name";
            this.otc_name.Size = new System.Drawing.Size(100, 21);
            this.otc_name.TabIndex = 64;
            // 
            // otc_code
            // 
            this.otc_code.Enabled = false;
            this.otc_code.Location = new System.Drawing.Point(98, 12);
            this.otc_code.Name = "otc_code";
            this.otc_code.Size = new System.Drawing.Size(100, 21);
            this.otc_code.TabIndex = 63;
            // 
            // btnCommit
            // 
            this.btnCommit.BackColor = System.Drawing.Color.Transparent;
            this.btnCommit.CustomTheme = false;
            this.btnCommit.Location = new System.Drawing.Point(335, 127);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 71;
            this.btnCommit.Text = "申请";
            this.btnCommit.UseVisualStyleBackColor = false;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // hsLabel14
            // 
            this.hsLabel14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel14.Location = new System.Drawing.Point(224, 69);
            this.hsLabel14.Name = "hsLabel14";
            this.hsLabel14.Size = new System.Drawing.Size(72, 23);
            this.hsLabel14.TabIndex = 61;
            this.hsLabel14.Text = "托管方式";
            this.hsLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel15
            // 
            this.hsLabel15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel15.Location = new System.Drawing.Point(224, 40);
            this.hsLabel15.Name = "hsLabel15";
            this.hsLabel15.Size = new System.Drawing.Size(72, 23);
            this.hsLabel15.TabIndex = 60;
            this.hsLabel15.Text = "起始数量";
            this.hsLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel16
            // 
            this.hsLabel16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel16.Location = new System.Drawing.Point(224, 11);
            this.hsLabel16.Name = "hsLabel16";
            this.hsLabel16.Size = new System.Drawing.Size(72, 23);
            this.hsLabel16.TabIndex = 59;
            this.hsLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel6
            // 
            this.hsLabel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel6.Location = new System.Drawing.Point(215, 99);
            this.hsLabel6.Name = "hsLabel6";
            this.hsLabel6.Size = new System.Drawing.Size(90, 23);
            this.hsLabel6.TabIndex = 57;
            this.hsLabel6.Text = "参考鉴定费";
            this.hsLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabel8
            // 
            this.hsLabel8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel8.Location = new System.Drawing.Point(12, 69);
            this.hsLabel8.Name = "hsLabel8";
            this.hsLabel8.Size = new System.Drawing.Size(73, 23);
            this.hsLabel8.TabIndex = 56;
            this.hsLabel8.Text = "申请数量";
            this.hsLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel3
            // 
            this.hsLabel3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel3.Location = new System.Drawing.Point(12, 40);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(73, 23);
            this.hsLabel3.TabIndex = 55;
            this.hsLabel3.Text = "发行价";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel4
            // 
            this.hsLabel4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel4.Location = new System.Drawing.Point(12, 11);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(73, 23);
            this.hsLabel4.TabIndex = 54;
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AppointmentHostingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 157);
            this.Controls.Add(this.picking_type);
            this.Controls.Add(this.picking_address);
            this.Controls.Add(this.hsLabel2);
            this.Controls.Add(this.apply_count);
            this.Controls.Add(this.trustee_fare);
            this.Controls.Add(this.low_amount);
            this.Controls.Add(this.issue_price);
            this.Controls.Add(this.otc_name);
            this.Controls.Add(this.otc_code);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.hsLabel14);
            this.Controls.Add(this.hsLabel15);
            this.Controls.Add(this.hsLabel16);
            this.Controls.Add(this.hsLabel6);
            this.Controls.Add(this.hsLabel8);
            this.Controls.Add(this.hsLabel3);
            this.Controls.Add(this.hsLabel4);
            this.Name = "AppointmentHostingForm";
            this.Text = "预约申请";
            ((System.ComponentModel.ISupportInitialize)(this.picking_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picking_address)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
