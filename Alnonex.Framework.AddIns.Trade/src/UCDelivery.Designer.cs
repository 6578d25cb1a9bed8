using System;
using System.Data;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    public class UCDelivery : System.Windows.Forms.UserControl
    {
        public DeliveryApplyDelegate DeliveryApply;
        public CancleDeliveryApplyDelegate CancleDeliveryApply;
        public DeliveryQueryDelegate DeliveryQuery;
        public GetAddressInfoDelegate GetAddressInfo;
        private Alnonex.Framework.HSControls.hsPanel hsPanelDelivery;
        private Alnonex.Framework.HSControls.hsPanel hsPanel41;
        private Alnonex.Framework.HSControls.hsPanel hsPanel44;
        private DevExpress.XtraGrid.GridControl dgvDelivery;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvDeliveryView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel45;
        private Alnonex.Framework.HSControls.hsButton hsButton29;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox4;
        private Alnonex.Framework.HSControls.hsButton hsButton26;
        private Alnonex.Framework.HSControls.hsPanel hsPanel47;
        private Alnonex.Framework.HSControls.hsButton btnDeliveryCommit;
        private Alnonex.Framework.HSControls.hsButton btnDeliveryReset;
        private Alnonex.Framework.HSControls.hsGroupBox hsGroupBox4;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox6;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox5;
        private Alnonex.Framework.HSControls.hsComboBox cmbAddress;
        private Alnonex.Framework.HSControls.hsLabel hsLabel112;
        private Alnonex.Framework.HSControls.hsRichTextBox hsRichTextBox1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel189;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker hsLabelDateTimePicker3;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton26;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton25;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox3;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox2;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox1;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker hsLabelDateTimePicker1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel panel1;
        private Alnonex.Framework.HSControls.hsRadioButton hsRadioButton1;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox7;
        public Alnonex.Framework.HSControls.hsButton Btn26
        {
            get { return hsButton26; }
            set { hsButton26 = value; }
        }
        public Alnonex.Framework.HSControls.hsPanel Panel47
        {
            get { return hsPanel47; }
            set { hsPanel47 = value; }
        }
        public Alnonex.Framework.HSControls.hsLabelTextBox LblTextBox4
        {
            get { return hsLabelTextBox4; }
            set { hsLabelTextBox4 = value; }
        }
        public Alnonex.Framework.HSControls.hsLabelTextBox LblTextBox3
        {
            get { return hsLabelTextBox3; }
            set { hsLabelTextBox3 = value; }
        }
        public Alnonex.Framework.HSControls.hsLabelTextBox LblTextBox2
        {
            get { return hsLabelTextBox2; }
            set { hsLabelTextBox2 = value; }
        }
        public Alnonex.Framework.HSControls.hsLabelTextBox LblTextBox1
        {
            get { return hsLabelTextBox1; }
            set { hsLabelTextBox1 = value; }
        }
        public Alnonex.Framework.HSControls.hsRadioButton HSRadioButton26
        {
            get { return hsRadioButton26; }
            set { hsRadioButton26 = value; }
        }
        public Alnonex.Framework.HSControls.hsRadioButton HSRadioButton25
        {
            get { return hsRadioButton25; }
            set { hsRadioButton25 = value; }
        }
        public Alnonex.Framework.HSControls.hsPanel PanelDelivery
        {
            get { return hsPanelDelivery; }
            set { hsPanelDelivery = value; }
        }
        public DevExpress.XtraGrid.GridControl DgvDelivery
        {
            get { return dgvDelivery; }
        }
        public DevExpress.XtraGrid.Views.Grid.GridView DgvViewDelivery
        {
            get { return dgvDeliveryView; }
            set { dgvDeliveryView = value; }
        }
        public Alnonex.Framework.HSControls.hsComboBox CmbAddress
        {
            get { return cmbAddress; }
            set { cmbAddress = value; }
        }

        public Alnonex.Framework.HSControls.hsButton Btn29
        {
            get { return hsButton29; }
            set { hsButton29 = value; }
        }

        private System.ComponentModel.IContainer components = null;


        public UCDelivery()
        {
            InitializeComponent();
            this.hsLabelTextBox4.LabelText = string.Format("{0}代码", AddIns_Global_View.GlobalData.productName);
            this.hsLabelTextBox1.LabelText = string.Format("{0}代码", AddIns_Global_View.GlobalData.productName);
            this.hsLabelTextBox1.MaxLength = AddIns_Global_View.GlobalData.codeLength;
            this.hsLabelTextBox2.LabelText = AddIns_Global_View.GlobalData.deliveryHoldStr;

            hsRadioButton1.Visible = AddIns_Global_View.GlobalData.isShowTiBi;
            hsRadioButton1.Text = AddIns_Global_View.GlobalData.tibiText;
        }

        private void dgvDeliveryView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "picking_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getPickingType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "picking_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "sdcpropapply_status")
            {
                if (AddIns_Global_View.GlobalData.cresOrJres.Equals("jres"))
                {
                    e.DisplayText = AddIns_Global_View.TradeDataDic.getSdcpropapplyStatusJR(Convert.ToString(e.Value));


                }
                else
                {
                    e.DisplayText = AddIns_Global_View.TradeDataDic.getSdcpropapplyStatus(Convert.ToString(e.Value));

                }
            }
        }

        private void hsButton29_Click(object sender, EventArgs e)
        {
            DataRow dr = this.dgvDeliveryView.GetFocusedDataRow();
            if (dr == null) return;
            if (Convert.ToString(dr["serial_no"]) == "") return;

            decimal serial_no = Convert.ToDecimal(dr["serial_no"]);
            decimal init_date = Convert.ToDecimal(dr["init_date"]);
            CancleDeliveryApply(serial_no, Convert.ToString(dr["otc_code"]), init_date);

        }

        public void hsButton26_Click(object sender, EventArgs e)
        { 
            DeliveryQuery(this.hsLabelTextBox4.Value);
        }

        private void btnDeliveryCommit_Click(object sender, EventArgs e)
        {
            btnDeliveryCommit.Enabled = false;

            if (this.hsLabelTextBox1.Value.Equals(""))
            {
                AddIns_Global_View.GlobalData.showTip(string.Format("{0}代码不能为空，请重新输入！", AddIns_Global_View.GlobalData.productName));
                btnDeliveryCommit.Enabled = true;
                return;
            }
            if (this.hsLabelTextBox3.Value.Equals(""))
            {
                AddIns_Global_View.GlobalData.showTip("提货数量不能为空，请重新输入！");
                btnDeliveryCommit.Enabled = true;
                return;
            }
            if (!this.hsLabelTextBox2.Value.Equals("") && System.Convert.ToInt64(this.hsLabelTextBox3.Value) > System.Convert.ToInt64(this.hsLabelTextBox2.Value))
            {
                AddIns_Global_View.GlobalData.showTip("提货数量不能大于存货量，请重新输入！");
                btnDeliveryCommit.Enabled = true;
                return;
            }
            if (this.hsRadioButton26.Checked)
            {
                if (this.hsRichTextBox1.Text.Equals(""))
                {
                    AddIns_Global_View.GlobalData.showTip(this.hsLabel189.Text + "不能为空，请重新输入！");
                    btnDeliveryCommit.Enabled = true;
                    return;
                }
                if (this.hsLabelTextBox5.Value.Equals(""))
                {
                    AddIns_Global_View.GlobalData.showTip("联系电话不能为空，请重新输入！");
                    btnDeliveryCommit.Enabled = true;
                    return;
                }
                if (this.hsLabelTextBox6.Value.Equals(""))
                {
                    AddIns_Global_View.GlobalData.showTip("联系人不能为空，请重新输入！");
                    btnDeliveryCommit.Enabled = true;
                    return;
                }
            }
            else if (hsRadioButton1.Checked)
            {
            }
            else 
            {
                if (!this.hsRadioButton25.Checked)
                {
                    AddIns_Global_View.GlobalData.showTip("请选择提货方式！");
                    btnDeliveryCommit.Enabled = true;
                    return;
                }
            }
            try
            {
                string pickType = "01";
                String contactPhones = "";
                String contactPerson = "";

                String pickAddress = hsRichTextBox1.Text;
                String pick_codeno = this.hsLabelTextBox7.Value;

                if (hsRadioButton25.Checked)
                {
                    if (AddIns_Global_View.GlobalData.isNullAddress)
                    {
                        pickAddress = cmbAddress.GetValueToString("picking_address");
                    }
                    else
                    {
                        pickAddress = "";
                    }
                    pickType = "01";
                    pick_codeno = "";
                }
                else if (this.hsRadioButton26.Checked)
                {
                    contactPhones = hsLabelTextBox5.Value;
                    contactPerson = hsLabelTextBox6.Value;
                    pickType = "02";
                    pick_codeno = "";
                }
                else
                {
                    contactPhones = hsLabelTextBox5.Value;
                    contactPerson = hsLabelTextBox6.Value;
                    pickType = AddIns_Global_View.GlobalData.deliveryType;
                }
                AddIns_Global_View.GlobalData.pickType = pickType;

                decimal pickDate = Convert.ToDecimal(this.hsLabelDateTimePicker3.Value.ToString("yyyyMMdd"));
                decimal pickTime = Convert.ToDecimal(this.hsLabelDateTimePicker1.Value.ToString("HHmmss"));

                DeliveryApply(hsLabelTextBox1.Value, Convert.ToDecimal(this.hsLabelTextBox3.Value), pickType, pickAddress, pickDate, contactPhones, contactPerson, pickTime, pick_codeno);
                btnDeliveryCommit.Enabled = true;
            }
            catch (Exception)
            {
                btnDeliveryCommit.Enabled = true;
            }
        }

        public void clearDeliveryPanel()
        {
            hsLabelTextBox1.Clear();
            hsLabelTextBox2.Clear();
            hsLabelTextBox3.Clear();
            hsLabelTextBox5.Clear();
            hsLabelTextBox6.Clear();
            this.hsLabelDateTimePicker3.Value = DateTime.Now.AddDays(AddIns_Global_View.GlobalData.deliveryDate);
            this.hsLabelDateTimePicker3.MinDate = DateTime.Now.AddDays(AddIns_Global_View.GlobalData.deliveryDate);
            this.hsLabelDateTimePicker1.Value = DateTime.Now;
            hsRichTextBox1.Text = "";
            btnDeliveryCommit.Enabled = true;
            btnDeliveryReset.Enabled = true;
            hsButton26.Enabled = true;
            this.hsButton29.Enabled = true;
            this.hsLabelTextBox7.Visible = false;

            if (AddIns_Global_View.GlobalData.isFSDKMenu)
            {
                this.hsLabelTextBox3.LabelText = "交割数量";
                this.hsLabelDateTimePicker3.LabelText = "交割日期";
            }

            richTextBox1.Text = AddIns_Global_View.GlobalData.deliveryTipStr;
        }

        /// <param name="flag">配送"tb"提币</param>
        private void setAddressVisible(bool visible, int heightY, string flag)
        {
            if (flag=="")
            {
                this.hsGroupBox4.Size = new System.Drawing.Size(270, 196);
                this.btnDeliveryCommit.Location = new System.Drawing.Point(92, 200);
                this.btnDeliveryReset.Location = new System.Drawing.Point(193, 200);
            }
            else
            {
                this.hsGroupBox4.Size = new System.Drawing.Size(270, 274);
                this.btnDeliveryCommit.Location = new System.Drawing.Point(92, 278);
                this.btnDeliveryReset.Location = new System.Drawing.Point(193, 278);
            }

            this.hsLabel189.Visible = visible;
            this.hsRichTextBox1.Visible = visible;
            this.hsLabelTextBox5.Visible = visible;
            this.hsLabelTextBox6.Visible = visible;
            this.hsLabel112.Visible = !visible;
            this.cmbAddress.Visible = !visible;

            if (flag=="ps")
            {
                this.hsLabelTextBox7.Visible = false;
                this.hsLabel189.Text = "配送地址:";
                this.hsRichTextBox1.Size = new System.Drawing.Size(174, 60);
                this.hsLabelDateTimePicker1.Visible = true;
                this.hsLabelTextBox5.Visible = true;
                this.hsLabelTextBox6.Visible = true;
                this.hsLabel189.Location = new System.Drawing.Point(0, 207);
                this.hsRichTextBox1.Location = new System.Drawing.Point(81, 204);
                this.hsLabelTextBox7.Location = new System.Drawing.Point(10, 243);
                this.btnDeliveryCommit.Location = new System.Drawing.Point(92, 278);
                this.btnDeliveryReset.Location = new System.Drawing.Point(193, 278);
                this.hsGroupBox4.Size = new System.Drawing.Size(270, 274);
            }
            else if (flag == "tb")
            {
                this.hsLabelTextBox7.Visible = true;
                this.hsLabel189.Text = "应用账号:";
                this.hsRichTextBox1.Size = new System.Drawing.Size(174, 33);
                this.hsLabelDateTimePicker1.Visible = false;
                this.hsLabelTextBox5.Visible = false;
                this.hsLabelTextBox6.Visible = false;
                this.hsLabel189.Location = new System.Drawing.Point(-2, 132);
                this.hsRichTextBox1.Location = new System.Drawing.Point(79, 129);
                this.hsLabelTextBox7.Location = new System.Drawing.Point(8, 168);
                this.btnDeliveryCommit.Location = new System.Drawing.Point(92, 212);
                this.btnDeliveryReset.Location = new System.Drawing.Point(193, 212);
                this.hsGroupBox4.Size = new System.Drawing.Size(270,  209);
                this.hsLabel189.Visible = false;
                this.hsRichTextBox1.Visible = false;
                this.hsLabelTextBox7.Location = new System.Drawing.Point(8, 132);
            }
            else
            {
                this.hsLabelDateTimePicker1.Visible = true;
                this.hsLabelTextBox7.Visible = false;
            }
        }

        private void hsLabelTextBox1_ValueChanged(System.Object sender, System.EventArgs e)
        {

            if (this.hsLabelTextBox1.Value.Length>=3)
            {
                this.hsRadioButton25.Checked = true;
                AddIns_Global_View.GlobalData.pickType = "01";
                GetAddressInfo(this.hsLabelTextBox1.Value);
            }
            else if (this.hsLabelTextBox1.Value.Length <= 0)
            {
                this.hsLabelTextBox2.Clear();
                this.hsLabelTextBox3.Clear();

                if (this.cmbAddress.DataSource != null)
                {
                    this.cmbAddress.Clear();
                }
            }
        }

        private void btnDeliveryReset_Click(object sender, EventArgs e)
        {
            clearDeliveryPanel();
        }

        private void hsLabelTextBox5_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void hsRadioButton26_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.hsRadioButton26.Checked)
            {
                if (!this.hsLabelTextBox5.Visible)
                {
                    setAddressVisible(true,78, "ps");
                }
                AddIns_Global_View.GlobalData.pickType = "02";
                if (this.hsLabelTextBox1.Value.Length >= 3)
                {
                    GetAddressInfo(this.hsLabelTextBox1.Value);
                }
            }
        }

        private void hsRadioButton25_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.hsRadioButton25.Checked)
            {
                if (this.hsRichTextBox1.Visible || this.hsLabelTextBox7.Visible)
                {
                    setAddressVisible(false, -78, "");
                }
                AddIns_Global_View.GlobalData.pickType = "01";
                if (this.hsLabelTextBox1.Value.Length >= 3)
                {
                    GetAddressInfo(this.hsLabelTextBox1.Value);
                }
            }
        }

        private void hsLabelTextBox3_TextBoxKeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int Asc = ((int)(e.KeyChar));

            //判断是否是0到9的数字和退格键.

            if ((Asc < 48 || Asc > 57) && Asc != 8)
            {
                e.Handled = true;
            }
        }

        private void hsLabelTextBox3_Leave(object sender, EventArgs e)
        {
            if (this.hsLabelTextBox2.Text == "" || this.hsLabelTextBox3.Text == "")
            {
                return;
            }

            decimal qty = System.Convert.ToDecimal(this.hsLabelTextBox3.Text);
            decimal draw_weight = System.Convert.ToDecimal(this.hsLabelTextBox2.Text);
            if (qty > draw_weight)
            {
                MessageBox.Show("提货数量不能大于存货量，请重新输入", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void hsRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.hsRadioButton1.Checked)
            {
                if (!this.hsLabelTextBox7.Visible)
                {
                    setAddressVisible(true, 78, "tb");
                }
                AddIns_Global_View.GlobalData.pickType = AddIns_Global_View.GlobalData.deliveryType;
                if (this.hsLabelTextBox1.Value.Length >= 3)
                {
                    GetAddressInfo(this.hsLabelTextBox1.Value);
                }
            }
        }

        private void UCDelivery_Load(object sender, EventArgs e)
        {

        }


        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Designer 支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelDelivery = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel41 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel44 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvDelivery = new DevExpress.XtraGrid.GridControl();
            this.dgvDeliveryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.hsPanel45 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsButton29 = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabelTextBox4 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsButton26 = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel47 = new Alnonex.Framework.HSControls.hsPanel();
            this.btnDeliveryCommit = new Alnonex.Framework.HSControls.hsButton();
            this.btnDeliveryReset = new Alnonex.Framework.HSControls.hsButton();
            this.hsGroupBox4 = new Alnonex.Framework.HSControls.hsGroupBox();
            this.hsLabelTextBox7 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsRadioButton1 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabelDateTimePicker1 = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsLabelTextBox6 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsLabelTextBox5 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.cmbAddress = new Alnonex.Framework.HSControls.hsComboBox();
            this.hsLabel112 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsRichTextBox1 = new Alnonex.Framework.HSControls.hsRichTextBox();
            this.hsLabel189 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabelDateTimePicker3 = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsRadioButton26 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsRadioButton25 = new Alnonex.Framework.HSControls.hsRadioButton();
            this.hsLabelTextBox3 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsLabelTextBox2 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsLabelTextBox1 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsPanelDelivery.SuspendLayout();
            this.hsPanel41.SuspendLayout();
            this.hsPanel44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryView)).BeginInit();
            this.panel1.SuspendLayout();
            this.hsPanel45.SuspendLayout();
            this.hsPanel47.SuspendLayout();
            this.hsGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelDelivery
            // 
            this.hsPanelDelivery.Controls.Add(this.hsPanel41);
            this.hsPanelDelivery.Controls.Add(this.hsPanel47);
            this.hsPanelDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelDelivery.Location = new System.Drawing.Point(0, 0);
            this.hsPanelDelivery.Name = "hsPanelDelivery";
            this.hsPanelDelivery.Size = new System.Drawing.Size(1325, 391);
            this.hsPanelDelivery.TabIndex = 20;
            // 
            // hsPanel41
            // 
            this.hsPanel41.Controls.Add(this.hsPanel44);
            this.hsPanel41.Controls.Add(this.panel1);
            this.hsPanel41.Controls.Add(this.hsPanel45);
            this.hsPanel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel41.Location = new System.Drawing.Point(302, 0);
            this.hsPanel41.Name = "hsPanel41";
            this.hsPanel41.Size = new System.Drawing.Size(1023, 391);
            this.hsPanel41.TabIndex = 1;
            // 
            // hsPanel44
            // 
            this.hsPanel44.Controls.Add(this.dgvDelivery);
            this.hsPanel44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel44.Location = new System.Drawing.Point(0, 42);
            this.hsPanel44.Name = "hsPanel44";
            this.hsPanel44.Size = new System.Drawing.Size(1023, 279);
            this.hsPanel44.TabIndex = 1;
            // 
            // dgvDelivery
            // 
            this.dgvDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDelivery.Location = new System.Drawing.Point(0, 0);
            this.dgvDelivery.MainView = this.dgvDeliveryView;
            this.dgvDelivery.Name = "dgvDelivery";
            this.dgvDelivery.Size = new System.Drawing.Size(1023, 279);
            this.dgvDelivery.TabIndex = 2;
            this.dgvDelivery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvDeliveryView});
            // 
            // dgvDeliveryView
            // 
            this.dgvDeliveryView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvDeliveryView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvDeliveryView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvDeliveryView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvDeliveryView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvDeliveryView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvDeliveryView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvDeliveryView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvDeliveryView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvDeliveryView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvDeliveryView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvDeliveryView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvDeliveryView.ColumnPanelRowHeight = 26;
            this.dgvDeliveryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvDeliveryView.GridControl = this.dgvDelivery;
            this.dgvDeliveryView.GroupRowHeight = 23;
            this.dgvDeliveryView.Name = "dgvDeliveryView";
            this.dgvDeliveryView.OptionsBehavior.Editable = false;
            this.dgvDeliveryView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvDeliveryView.OptionsMenu.EnableColumnMenu = false;
            this.dgvDeliveryView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvDeliveryView.OptionsView.ColumnAutoWidth = false;
            this.dgvDeliveryView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvDeliveryView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvDeliveryView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.dgvDeliveryView.OptionsView.ShowGroupPanel = false;
            this.dgvDeliveryView.OptionsView.ShowIndicator = false;
            this.dgvDeliveryView.RowHeight = 23;
            this.dgvDeliveryView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvDeliveryView_CustomColumnDisplayText);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1023, 70);
            this.panel1.TabIndex = 3;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Red;
            this.richTextBox1.Location = new System.Drawing.Point(3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(270, 64);
            this.richTextBox1.TabIndex = 71;
            this.richTextBox1.Text = "";
            // 
            // hsPanel45
            // 
            this.hsPanel45.Controls.Add(this.hsButton29);
            this.hsPanel45.Controls.Add(this.hsLabelTextBox4);
            this.hsPanel45.Controls.Add(this.hsButton26);
            this.hsPanel45.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel45.Location = new System.Drawing.Point(0, 0);
            this.hsPanel45.Name = "hsPanel45";
            this.hsPanel45.Size = new System.Drawing.Size(1023, 42);
            this.hsPanel45.TabIndex = 0;
            // 
            // hsButton29
            // 
            this.hsButton29.BackColor = System.Drawing.Color.Transparent;
            this.hsButton29.CustomTheme = false;
            this.hsButton29.Location = new System.Drawing.Point(296, 9);
            this.hsButton29.Name = "hsButton29";
            this.hsButton29.Size = new System.Drawing.Size(57, 23);
            this.hsButton29.TabIndex = 62;
            this.hsButton29.Text = "撤销";
            this.hsButton29.UseVisualStyleBackColor = false;
            this.hsButton29.Click += new System.EventHandler(this.hsButton29_Click);
            // 
            // hsLabelTextBox4
            // 
            this.hsLabelTextBox4.LabelText = "hsLabel1";
            this.hsLabelTextBox4.Location = new System.Drawing.Point(21, 10);
            this.hsLabelTextBox4.Name = "hsLabelTextBox4";
            this.hsLabelTextBox4.Size = new System.Drawing.Size(178, 21);
            this.hsLabelTextBox4.TabIndex = 61;
            // 
            // hsButton26
            // 
            this.hsButton26.BackColor = System.Drawing.Color.Transparent;
            this.hsButton26.CustomTheme = false;
            this.hsButton26.Location = new System.Drawing.Point(214, 9);
            this.hsButton26.Name = "hsButton26";
            this.hsButton26.Size = new System.Drawing.Size(57, 23);
            this.hsButton26.TabIndex = 2;
            this.hsButton26.Text = "查询";
            this.hsButton26.UseVisualStyleBackColor = false;
            this.hsButton26.Click += new System.EventHandler(this.hsButton26_Click);
            // 
            // hsPanel47
            // 
            this.hsPanel47.Controls.Add(this.btnDeliveryCommit);
            this.hsPanel47.Controls.Add(this.btnDeliveryReset);
            this.hsPanel47.Controls.Add(this.hsGroupBox4);
            this.hsPanel47.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel47.Location = new System.Drawing.Point(0, 0);
            this.hsPanel47.Name = "hsPanel47";
            this.hsPanel47.Size = new System.Drawing.Size(302, 391);
            this.hsPanel47.TabIndex = 0;
            // 
            // btnDeliveryCommit
            // 
            this.btnDeliveryCommit.BackColor = System.Drawing.Color.Transparent;
            this.btnDeliveryCommit.CustomTheme = false;
            this.btnDeliveryCommit.Location = new System.Drawing.Point(92, 278);
            this.btnDeliveryCommit.Name = "btnDeliveryCommit";
            this.btnDeliveryCommit.Size = new System.Drawing.Size(75, 23);
            this.btnDeliveryCommit.TabIndex = 69;
            this.btnDeliveryCommit.Text = "提交";
            this.btnDeliveryCommit.UseVisualStyleBackColor = false;
            this.btnDeliveryCommit.Click += new System.EventHandler(this.btnDeliveryCommit_Click);
            // 
            // btnDeliveryReset
            // 
            this.btnDeliveryReset.BackColor = System.Drawing.Color.Transparent;
            this.btnDeliveryReset.CustomTheme = false;
            this.btnDeliveryReset.Location = new System.Drawing.Point(193, 278);
            this.btnDeliveryReset.Name = "btnDeliveryReset";
            this.btnDeliveryReset.Size = new System.Drawing.Size(75, 23);
            this.btnDeliveryReset.TabIndex = 70;
            this.btnDeliveryReset.Text = "重置";
            this.btnDeliveryReset.UseVisualStyleBackColor = false;
            this.btnDeliveryReset.Click += new System.EventHandler(this.btnDeliveryReset_Click);
            // 
            // hsGroupBox4
            // 
            this.hsGroupBox4.Controls.Add(this.hsLabelTextBox7);
            this.hsGroupBox4.Controls.Add(this.hsRadioButton1);
            this.hsGroupBox4.Controls.Add(this.hsLabelDateTimePicker1);
            this.hsGroupBox4.Controls.Add(this.hsLabelTextBox6);
            this.hsGroupBox4.Controls.Add(this.hsLabelTextBox5);
            this.hsGroupBox4.Controls.Add(this.cmbAddress);
            this.hsGroupBox4.Controls.Add(this.hsLabel112);
            this.hsGroupBox4.Controls.Add(this.hsRichTextBox1);
            this.hsGroupBox4.Controls.Add(this.hsLabel189);
            this.hsGroupBox4.Controls.Add(this.hsLabelDateTimePicker3);
            this.hsGroupBox4.Controls.Add(this.hsRadioButton26);
            this.hsGroupBox4.Controls.Add(this.hsRadioButton25);
            this.hsGroupBox4.Controls.Add(this.hsLabelTextBox3);
            this.hsGroupBox4.Controls.Add(this.hsLabelTextBox2);
            this.hsGroupBox4.Controls.Add(this.hsLabelTextBox1);
            this.hsGroupBox4.Location = new System.Drawing.Point(12, -3);
            this.hsGroupBox4.Name = "hsGroupBox4";
            this.hsGroupBox4.Size = new System.Drawing.Size(270, 274);
            this.hsGroupBox4.TabIndex = 0;
            this.hsGroupBox4.TabStop = false;
            // 
            // hsLabelTextBox7
            // 
            this.hsLabelTextBox7.LabelText = "备注";
            this.hsLabelTextBox7.Location = new System.Drawing.Point(10, 243);
            this.hsLabelTextBox7.Name = "hsLabelTextBox7";
            this.hsLabelTextBox7.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox7.TabIndex = 72;
            // 
            // hsRadioButton1
            // 
            this.hsRadioButton1.Location = new System.Drawing.Point(166, 81);
            this.hsRadioButton1.Name = "hsRadioButton1";
            this.hsRadioButton1.Size = new System.Drawing.Size(89, 24);
            this.hsRadioButton1.TabIndex = 71;
            this.hsRadioButton1.Text = "提币";
            this.hsRadioButton1.UseVisualStyleBackColor = false;
            this.hsRadioButton1.Visible = false;
            this.hsRadioButton1.CheckedChanged += new System.EventHandler(this.hsRadioButton1_CheckedChanged);
            // 
            // hsLabelDateTimePicker1
            // 
            this.hsLabelDateTimePicker1.CustomFormat = "";
            this.hsLabelDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.hsLabelDateTimePicker1.LabelText = "提货时间";
            this.hsLabelDateTimePicker1.Location = new System.Drawing.Point(10, 130);
            this.hsLabelDateTimePicker1.MinDate = new System.DateTime(2015, 12, 16, 0, 0, 0, 0);
            this.hsLabelDateTimePicker1.Name = "hsLabelDateTimePicker1";
            this.hsLabelDateTimePicker1.ShowUpDown = true;
            this.hsLabelDateTimePicker1.Size = new System.Drawing.Size(245, 21);
            this.hsLabelDateTimePicker1.TabIndex = 70;
            this.hsLabelDateTimePicker1.Value = new System.DateTime(2020, 8, 3, 10, 14, 34, 549);
            // 
            // hsLabelTextBox6
            // 
            this.hsLabelTextBox6.LabelText = "联系人";
            this.hsLabelTextBox6.Location = new System.Drawing.Point(11, 181);
            this.hsLabelTextBox6.Name = "hsLabelTextBox6";
            this.hsLabelTextBox6.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox6.TabIndex = 67;
            // 
            // hsLabelTextBox5
            // 
            this.hsLabelTextBox5.LabelText = "联系电话";
            this.hsLabelTextBox5.Location = new System.Drawing.Point(11, 157);
            this.hsLabelTextBox5.Name = "hsLabelTextBox5";
            this.hsLabelTextBox5.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox5.TabIndex = 66;
            this.hsLabelTextBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hsLabelTextBox5_KeyDown);
            // 
            // cmbAddress
            // 
            this.cmbAddress.DefaultSelect = 0;
            this.cmbAddress.FormattingEnabled = true;
            this.cmbAddress.KeyName = "picking_address";
            this.cmbAddress.Location = new System.Drawing.Point(80, 156);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(175, 20);
            this.cmbAddress.TabIndex = 69;
            this.cmbAddress.VisibleColumnIndexs = "0";
            // 
            // hsLabel112
            // 
            this.hsLabel112.Location = new System.Drawing.Point(35, 155);
            this.hsLabel112.Name = "hsLabel112";
            this.hsLabel112.Size = new System.Drawing.Size(41, 23);
            this.hsLabel112.TabIndex = 68;
            this.hsLabel112.Text = "仓库:";
            this.hsLabel112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsRichTextBox1
            // 
            this.hsRichTextBox1.Location = new System.Drawing.Point(81, 204);
            this.hsRichTextBox1.Name = "hsRichTextBox1";
            this.hsRichTextBox1.Size = new System.Drawing.Size(174, 33);
            this.hsRichTextBox1.TabIndex = 68;
            this.hsRichTextBox1.Text = "";
            // 
            // hsLabel189
            // 
            this.hsLabel189.Location = new System.Drawing.Point(0, 207);
            this.hsLabel189.Name = "hsLabel189";
            this.hsLabel189.Size = new System.Drawing.Size(82, 23);
            this.hsLabel189.TabIndex = 66;
            this.hsLabel189.Text = "配送地址:";
            this.hsLabel189.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabelDateTimePicker3
            // 
            this.hsLabelDateTimePicker3.CustomFormat = "";
            this.hsLabelDateTimePicker3.LabelText = "提货日期";
            this.hsLabelDateTimePicker3.Location = new System.Drawing.Point(10, 106);
            this.hsLabelDateTimePicker3.MinDate = new System.DateTime(2015, 12, 16, 0, 0, 0, 0);
            this.hsLabelDateTimePicker3.Name = "hsLabelDateTimePicker3";
            this.hsLabelDateTimePicker3.Size = new System.Drawing.Size(245, 21);
            this.hsLabelDateTimePicker3.TabIndex = 65;
            this.hsLabelDateTimePicker3.Value = new System.DateTime(2020, 8, 3, 10, 14, 34, 568);
            // 
            // hsRadioButton26
            // 
            this.hsRadioButton26.Location = new System.Drawing.Point(104, 81);
            this.hsRadioButton26.Name = "hsRadioButton26";
            this.hsRadioButton26.Size = new System.Drawing.Size(56, 24);
            this.hsRadioButton26.TabIndex = 64;
            this.hsRadioButton26.Text = "配送";
            this.hsRadioButton26.UseVisualStyleBackColor = false;
            this.hsRadioButton26.CheckedChanged += new System.EventHandler(this.hsRadioButton26_CheckedChanged);
            // 
            // hsRadioButton25
            // 
            this.hsRadioButton25.Location = new System.Drawing.Point(41, 81);
            this.hsRadioButton25.Name = "hsRadioButton25";
            this.hsRadioButton25.Size = new System.Drawing.Size(57, 24);
            this.hsRadioButton25.TabIndex = 63;
            this.hsRadioButton25.Text = "自提";
            this.hsRadioButton25.UseVisualStyleBackColor = false;
            this.hsRadioButton25.CheckedChanged += new System.EventHandler(this.hsRadioButton25_CheckedChanged);
            // 
            // hsLabelTextBox3
            // 
            this.hsLabelTextBox3.LabelText = "提货数量";
            this.hsLabelTextBox3.Location = new System.Drawing.Point(10, 59);
            this.hsLabelTextBox3.Name = "hsLabelTextBox3";
            this.hsLabelTextBox3.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox3.TabIndex = 62;
            this.hsLabelTextBox3.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hsLabelTextBox3_TextBoxKeyPress);
            this.hsLabelTextBox3.Leave += new System.EventHandler(this.hsLabelTextBox3_Leave);
            // 
            // hsLabelTextBox2
            // 
            this.hsLabelTextBox2.Enabled = false;
            this.hsLabelTextBox2.LabelText = "存货量";
            this.hsLabelTextBox2.Location = new System.Drawing.Point(10, 36);
            this.hsLabelTextBox2.Name = "hsLabelTextBox2";
            this.hsLabelTextBox2.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox2.TabIndex = 61;
            // 
            // hsLabelTextBox1
            // 
            this.hsLabelTextBox1.LabelText = "hsLabel1";
            this.hsLabelTextBox1.Location = new System.Drawing.Point(10, 13);
            this.hsLabelTextBox1.Name = "hsLabelTextBox1";
            this.hsLabelTextBox1.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox1.TabIndex = 60;
            this.hsLabelTextBox1.ValueChanged += new System.EventHandler(this.hsLabelTextBox1_ValueChanged);
            // 
            // UCDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelDelivery);
            this.Name = "UCDelivery";
            this.Size = new System.Drawing.Size(1325, 391);
            this.Load += new System.EventHandler(this.UCDelivery_Load);
            this.hsPanelDelivery.ResumeLayout(false);
            this.hsPanel41.ResumeLayout(false);
            this.hsPanel44.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.hsPanel45.ResumeLayout(false);
            this.hsPanel47.ResumeLayout(false);
            this.hsGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
