namespace Alnonex.Framework.AddIns
{
    partial class AppointmentHostingForm1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.hsLabel4 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel3 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel6 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel8 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel7 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel12 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel14 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel15 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel16 = new Alnonex.Framework.HSControls.hsLabel();
            this.btnCommit = new Alnonex.Framework.HSControls.hsButton();
            this.otc_code = new System.Windows.Forms.TextBox();
            this.otc_name = new System.Windows.Forms.TextBox();
            this.issue_price = new System.Windows.Forms.TextBox();
            this.low_amount = new System.Windows.Forms.TextBox();
            this.trustee_fare = new System.Windows.Forms.TextBox();
            this.apply_count = new System.Windows.Forms.TextBox();
            this.Mobile = new System.Windows.Forms.TextBox();
            this.accept_name = new System.Windows.Forms.TextBox();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.picking_address = new Alnonex.Framework.HSControls.hsComboBox();
            this.addressx = new System.Windows.Forms.TextBox();
            this.picking_type = new Alnonex.Framework.HSControls.hsComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picking_address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picking_type)).BeginInit();
            this.SuspendLayout();
            // 
            // hsLabel4
            // 
            this.hsLabel4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel4.Location = new System.Drawing.Point(22, 9);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(73, 23);
            this.hsLabel4.TabIndex = 12;
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel3
            // 
            this.hsLabel3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel3.Location = new System.Drawing.Point(22, 38);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(73, 23);
            this.hsLabel3.TabIndex = 14;
            this.hsLabel3.Text = "发行价";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel6
            // 
            this.hsLabel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel6.Location = new System.Drawing.Point(22, 96);
            this.hsLabel6.Name = "hsLabel6";
            this.hsLabel6.Size = new System.Drawing.Size(73, 23);
            this.hsLabel6.TabIndex = 18;
            this.hsLabel6.Text = "鉴定费";
            this.hsLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel8
            // 
            this.hsLabel8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel8.Location = new System.Drawing.Point(22, 67);
            this.hsLabel8.Name = "hsLabel8";
            this.hsLabel8.Size = new System.Drawing.Size(73, 23);
            this.hsLabel8.TabIndex = 16;
            this.hsLabel8.Text = "申请数量";
            this.hsLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel7
            // 
            this.hsLabel7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel7.Location = new System.Drawing.Point(22, 154);
            this.hsLabel7.Name = "hsLabel7";
            this.hsLabel7.Size = new System.Drawing.Size(73, 23);
            this.hsLabel7.TabIndex = 19;
            this.hsLabel7.Text = "联系电话";
            this.hsLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel12
            // 
            this.hsLabel12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel12.Location = new System.Drawing.Point(205, 155);
            this.hsLabel12.Name = "hsLabel12";
            this.hsLabel12.Size = new System.Drawing.Size(72, 23);
            this.hsLabel12.TabIndex = 27;
            this.hsLabel12.Text = "收货人";
            this.hsLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel14
            // 
            this.hsLabel14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel14.Location = new System.Drawing.Point(205, 67);
            this.hsLabel14.Name = "hsLabel14";
            this.hsLabel14.Size = new System.Drawing.Size(72, 23);
            this.hsLabel14.TabIndex = 25;
            this.hsLabel14.Text = "托管方式";
            this.hsLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel15
            // 
            this.hsLabel15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel15.Location = new System.Drawing.Point(205, 38);
            this.hsLabel15.Name = "hsLabel15";
            this.hsLabel15.Size = new System.Drawing.Size(72, 23);
            this.hsLabel15.TabIndex = 24;
            this.hsLabel15.Text = "起始数量";
            this.hsLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel16
            // 
            this.hsLabel16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel16.Location = new System.Drawing.Point(205, 9);
            this.hsLabel16.Name = "hsLabel16";
            this.hsLabel16.Size = new System.Drawing.Size(72, 23);
            this.hsLabel16.TabIndex = 23;
            this.hsLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCommit
            // 
            this.btnCommit.BackColor = System.Drawing.Color.Transparent;
            this.btnCommit.CustomTheme = false;
            this.btnCommit.Location = new System.Drawing.Point(308, 193);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 47;
            this.btnCommit.Text = "申请";
            this.btnCommit.UseVisualStyleBackColor = false;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // otc_code
            // 
            this.otc_code.Enabled = false;
            this.otc_code.Location = new System.Drawing.Point(99, 9);
            this.otc_code.Name = "otc_code";
            this.otc_code.Size = new System.Drawing.Size(100, 21);
            this.otc_code.TabIndex = 37;
            // 
            // otc_name
            // 
            this.otc_name.Enabled = false;
            this.otc_name.Location = new System.Drawing.Point(283, 9);
            this.otc_name.Name = "otc_name";
            this.otc_name.Size = new System.Drawing.Size(100, 21);
            this.otc_name.TabIndex = 38;
            // 
            // issue_price
            // 
            this.issue_price.Enabled = false;
            this.issue_price.Location = new System.Drawing.Point(99, 38);
            this.issue_price.Name = "issue_price";
            this.issue_price.Size = new System.Drawing.Size(100, 21);
            this.issue_price.TabIndex = 39;
            // 
            // low_amount
            // 
            this.low_amount.Enabled = false;
            this.low_amount.Location = new System.Drawing.Point(283, 38);
            this.low_amount.Name = "low_amount";
            this.low_amount.Size = new System.Drawing.Size(100, 21);
            this.low_amount.TabIndex = 40;
            // 
            // trustee_fare
            // 
            this.trustee_fare.Enabled = false;
            this.trustee_fare.Location = new System.Drawing.Point(99, 96);
            this.trustee_fare.Name = "trustee_fare";
            this.trustee_fare.Size = new System.Drawing.Size(100, 21);
            this.trustee_fare.TabIndex = 43;
            // 
            // apply_count
            // 
            this.apply_count.Location = new System.Drawing.Point(99, 67);
            this.apply_count.Name = "apply_count";
            this.apply_count.Size = new System.Drawing.Size(100, 21);
            this.apply_count.TabIndex = 41;
            this.apply_count.TextChanged += new System.EventHandler(this.apply_count_TextChanged);
            this.apply_count.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.apply_count_KeyPress);
            this.apply_count.Leave += new System.EventHandler(this.apply_count_Leave);
            // 
            // Mobile
            // 
            this.Mobile.Location = new System.Drawing.Point(99, 154);
            this.Mobile.Name = "Mobile";
            this.Mobile.Size = new System.Drawing.Size(100, 21);
            this.Mobile.TabIndex = 45;
            // 
            // accept_name
            // 
            this.accept_name.Location = new System.Drawing.Point(284, 155);
            this.accept_name.Name = "accept_name";
            this.accept_name.Size = new System.Drawing.Size(100, 21);
            this.accept_name.TabIndex = 46;
            // 
            // hsLabel1
            // 
            this.hsLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel1.Location = new System.Drawing.Point(22, 125);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(73, 23);
            this.hsLabel1.TabIndex = 48;
            this.hsLabel1.Text = "退件地址";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel2
            // 
            this.hsLabel2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel2.Location = new System.Drawing.Point(205, 96);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(73, 23);
            this.hsLabel2.TabIndex = 50;
            this.hsLabel2.Text = "提货地址";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picking_address
            // 
            this.picking_address.DefaultSelect = 0;
            this.picking_address.FormattingEnabled = true;
            this.picking_address.KeyName = "picking_address";
            this.picking_address.Location = new System.Drawing.Point(282, 97);
            this.picking_address.Name = "picking_address";
            this.picking_address.Size = new System.Drawing.Size(101, 20);
            this.picking_address.TabIndex = 51;
            this.picking_address.VisibleColumnIndexs = "0";
            // 
            // addressx
            // 
            this.addressx.Location = new System.Drawing.Point(99, 127);
            this.addressx.Name = "addressx";
            this.addressx.Size = new System.Drawing.Size(285, 21);
            this.addressx.TabIndex = 52;
            // 
            // picking_type
            // 
            this.picking_type.DefaultSelect = 0;
            this.picking_type.FormattingEnabled = true;
            this.picking_type.KeyName = "picking_type";
            this.picking_type.Location = new System.Drawing.Point(282, 70);
            this.picking_type.Name = "picking_type";
            this.picking_type.Size = new System.Drawing.Size(101, 20);
            this.picking_type.TabIndex = 53;
            this.picking_type.VisibleColumnIndexs = "0";
            // 
            // AppointmentHostingForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 228);
            this.Controls.Add(this.picking_type);
            this.Controls.Add(this.addressx);
            this.Controls.Add(this.picking_address);
            this.Controls.Add(this.hsLabel2);
            this.Controls.Add(this.hsLabel1);
            this.Controls.Add(this.accept_name);
            this.Controls.Add(this.Mobile);
            this.Controls.Add(this.apply_count);
            this.Controls.Add(this.trustee_fare);
            this.Controls.Add(this.low_amount);
            this.Controls.Add(this.issue_price);
            this.Controls.Add(this.otc_name);
            this.Controls.Add(this.otc_code);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.hsLabel12);
            this.Controls.Add(this.hsLabel14);
            this.Controls.Add(this.hsLabel15);
            this.Controls.Add(this.hsLabel16);
            this.Controls.Add(this.hsLabel7);
            this.Controls.Add(this.hsLabel6);
            this.Controls.Add(this.hsLabel8);
            this.Controls.Add(this.hsLabel3);
            this.Controls.Add(this.hsLabel4);
            this.Name = "AppointmentHostingForm1";
            this.Text = "预约托管申请";
            ((System.ComponentModel.ISupportInitialize)(this.picking_address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picking_type)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Alnonex.Framework.HSControls.hsLabel hsLabel4;
        public Alnonex.Framework.HSControls.hsLabel hsLabel3;
        public Alnonex.Framework.HSControls.hsLabel hsLabel6;
        public Alnonex.Framework.HSControls.hsLabel hsLabel8;
        public Alnonex.Framework.HSControls.hsLabel hsLabel7;
        public Alnonex.Framework.HSControls.hsLabel hsLabel12;
        public Alnonex.Framework.HSControls.hsLabel hsLabel14;
        public Alnonex.Framework.HSControls.hsLabel hsLabel15;
        public Alnonex.Framework.HSControls.hsLabel hsLabel16;
        public Alnonex.Framework.HSControls.hsButton btnCommit;
        public System.Windows.Forms.TextBox otc_code;
        public System.Windows.Forms.TextBox otc_name;
        public System.Windows.Forms.TextBox issue_price;
        public System.Windows.Forms.TextBox low_amount;
        public System.Windows.Forms.TextBox trustee_fare;
        public System.Windows.Forms.TextBox apply_count;
        public System.Windows.Forms.TextBox Mobile;
        public System.Windows.Forms.TextBox accept_name;
        public Alnonex.Framework.HSControls.hsLabel hsLabel1;
        public Alnonex.Framework.HSControls.hsLabel hsLabel2;
        public Alnonex.Framework.HSControls.hsComboBox picking_address;
        public System.Windows.Forms.TextBox addressx;
        public Alnonex.Framework.HSControls.hsComboBox picking_type;
    }
}
