namespace Alnonex.Framework.AddIns
{
    partial class UCDeliveryDY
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
            this.hsPanelDeliveryDYYT = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel91 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel49 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel39 = new Alnonex.Framework.HSControls.hsLabel();
            this.cmbDeFS = new Alnonex.Framework.HSControls.hsComboBox();
            this.btnDeReSet = new System.Windows.Forms.Button();
            this.btnDeCom = new System.Windows.Forms.Button();
            this.cmbDeAdd = new Alnonex.Framework.HSControls.hsComboBox();
            this.hsLabelTextBox7 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsLabelTextBox8 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.hsRichTextBox2 = new Alnonex.Framework.HSControls.hsRichTextBox();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabelDateTimePicker1 = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanel94 = new Alnonex.Framework.HSControls.hsPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvDeliveryCode = new DevExpress.XtraGrid.GridControl();
            this.dgvDeliveryCodeView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDeliveryDel = new System.Windows.Forms.Button();
            this.btnDeliveryAdd = new System.Windows.Forms.Button();
            this.hsLabelDateTimePicker2 = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelDeliveryDYYT.SuspendLayout();
            this.hsPanel91.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeAdd)).BeginInit();
            this.hsPanel94.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryCodeView)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelDeliveryDYYT
            // 
            this.hsPanelDeliveryDYYT.Controls.Add(this.hsPanel91);
            this.hsPanelDeliveryDYYT.Controls.Add(this.hsPanel94);
            this.hsPanelDeliveryDYYT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelDeliveryDYYT.Location = new System.Drawing.Point(0, 0);
            this.hsPanelDeliveryDYYT.Name = "hsPanelDeliveryDYYT";
            this.hsPanelDeliveryDYYT.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelDeliveryDYYT.TabIndex = 34;
            // 
            // hsPanel91
            // 
            this.hsPanel91.Controls.Add(this.hsLabelDateTimePicker2);
            this.hsPanel91.Controls.Add(this.hsLabel49);
            this.hsPanel91.Controls.Add(this.hsLabel39);
            this.hsPanel91.Controls.Add(this.cmbDeFS);
            this.hsPanel91.Controls.Add(this.btnDeReSet);
            this.hsPanel91.Controls.Add(this.btnDeCom);
            this.hsPanel91.Controls.Add(this.cmbDeAdd);
            this.hsPanel91.Controls.Add(this.hsLabelTextBox7);
            this.hsPanel91.Controls.Add(this.hsLabelTextBox8);
            this.hsPanel91.Controls.Add(this.hsRichTextBox2);
            this.hsPanel91.Controls.Add(this.hsLabel1);
            this.hsPanel91.Controls.Add(this.hsLabelDateTimePicker1);
            this.hsPanel91.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel91.Location = new System.Drawing.Point(395, 0);
            this.hsPanel91.Name = "hsPanel91";
            this.hsPanel91.Size = new System.Drawing.Size(930, 227);
            this.hsPanel91.TabIndex = 1;
            // 
            // hsLabel49
            // 
            this.hsLabel49.Location = new System.Drawing.Point(46, 80);
            this.hsLabel49.Name = "hsLabel49";
            this.hsLabel49.Size = new System.Drawing.Size(72, 23);
            this.hsLabel49.TabIndex = 79;
            this.hsLabel49.Text = "仓库:";
            this.hsLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabel39
            // 
            this.hsLabel39.Location = new System.Drawing.Point(46, 48);
            this.hsLabel39.Name = "hsLabel39";
            this.hsLabel39.Size = new System.Drawing.Size(72, 23);
            this.hsLabel39.TabIndex = 78;
            this.hsLabel39.Text = "提货方式:";
            this.hsLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDeFS
            // 
            this.cmbDeFS.DefaultSelect = 0;
            this.cmbDeFS.FormattingEnabled = true;
            this.cmbDeFS.Items.AddRange(new object[] {
            "01|自提",
            "02|配送"});
            this.cmbDeFS.KeyName = "0";
            this.cmbDeFS.Location = new System.Drawing.Point(120, 49);
            this.cmbDeFS.Name = "cmbDeFS";
            this.cmbDeFS.Size = new System.Drawing.Size(175, 20);
            this.cmbDeFS.TabIndex = 77;
            this.cmbDeFS.VisibleColumnIndexs = "1";
            this.cmbDeFS.ValueChanged += new System.EventHandler<Alnonex.Framework.HSControls.ComboBoxValueChangedEventArgs>(this.cmbDeFS_ValueChanged);
            // 
            // btnDeReSet
            // 
            this.btnDeReSet.Location = new System.Drawing.Point(316, 190);
            this.btnDeReSet.Name = "btnDeReSet";
            this.btnDeReSet.Size = new System.Drawing.Size(75, 27);
            this.btnDeReSet.TabIndex = 76;
            this.btnDeReSet.Text = "重置";
            this.btnDeReSet.UseVisualStyleBackColor = true;
            this.btnDeReSet.Click += new System.EventHandler(this.btnDeReSet_Click);
            // 
            // btnDeCom
            // 
            this.btnDeCom.Location = new System.Drawing.Point(142, 190);
            this.btnDeCom.Name = "btnDeCom";
            this.btnDeCom.Size = new System.Drawing.Size(75, 27);
            this.btnDeCom.TabIndex = 75;
            this.btnDeCom.Text = "提交";
            this.btnDeCom.UseVisualStyleBackColor = true;
            this.btnDeCom.Click += new System.EventHandler(this.btnDeCom_Click);
            // 
            // cmbDeAdd
            // 
            this.cmbDeAdd.DefaultSelect = 0;
            this.cmbDeAdd.FormattingEnabled = true;
            this.cmbDeAdd.KeyName = "picking_address";
            this.cmbDeAdd.Location = new System.Drawing.Point(118, 81);
            this.cmbDeAdd.Name = "cmbDeAdd";
            this.cmbDeAdd.Size = new System.Drawing.Size(175, 20);
            this.cmbDeAdd.TabIndex = 74;
            this.cmbDeAdd.VisibleColumnIndexs = "0";
            // 
            // hsLabelTextBox7
            // 
            this.hsLabelTextBox7.LabelText = "联系人";
            this.hsLabelTextBox7.Location = new System.Drawing.Point(324, 80);
            this.hsLabelTextBox7.Name = "hsLabelTextBox7";
            this.hsLabelTextBox7.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox7.TabIndex = 72;
            // 
            // hsLabelTextBox8
            // 
            this.hsLabelTextBox8.LabelText = "联系电话";
            this.hsLabelTextBox8.Location = new System.Drawing.Point(324, 47);
            this.hsLabelTextBox8.Name = "hsLabelTextBox8";
            this.hsLabelTextBox8.Size = new System.Drawing.Size(245, 21);
            this.hsLabelTextBox8.TabIndex = 71;
            // 
            // hsRichTextBox2
            // 
            this.hsRichTextBox2.Location = new System.Drawing.Point(120, 113);
            this.hsRichTextBox2.Name = "hsRichTextBox2";
            this.hsRichTextBox2.Size = new System.Drawing.Size(174, 60);
            this.hsRichTextBox2.TabIndex = 73;
            this.hsRichTextBox2.Text = "";
            // 
            // hsLabel1
            // 
            this.hsLabel1.Location = new System.Drawing.Point(49, 116);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(72, 23);
            this.hsLabel1.TabIndex = 70;
            this.hsLabel1.Text = "配送地址:";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabelDateTimePicker1
            // 
            this.hsLabelDateTimePicker1.LabelText = "提货日期";
            this.hsLabelDateTimePicker1.Location = new System.Drawing.Point(48, 15);
            this.hsLabelDateTimePicker1.MinDate = new System.DateTime(2015, 12, 16, 0, 0, 0, 0);
            this.hsLabelDateTimePicker1.Name = "hsLabelDateTimePicker1";
            this.hsLabelDateTimePicker1.Size = new System.Drawing.Size(245, 21);
            this.hsLabelDateTimePicker1.TabIndex = 69;
            this.hsLabelDateTimePicker1.Value = new System.DateTime(2016, 12, 14, 18, 44, 30, 321);
            // 
            // hsPanel94
            // 
            this.hsPanel94.Controls.Add(this.panel3);
            this.hsPanel94.Controls.Add(this.panel2);
            this.hsPanel94.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel94.Location = new System.Drawing.Point(0, 0);
            this.hsPanel94.Name = "hsPanel94";
            this.hsPanel94.Size = new System.Drawing.Size(395, 227);
            this.hsPanel94.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvDeliveryCode);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(395, 177);
            this.panel3.TabIndex = 1;
            // 
            // dgvDeliveryCode
            // 
            this.dgvDeliveryCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryCode.Location = new System.Drawing.Point(0, 0);
            this.dgvDeliveryCode.MainView = this.dgvDeliveryCodeView;
            this.dgvDeliveryCode.Name = "dgvDeliveryCode";
            this.dgvDeliveryCode.Size = new System.Drawing.Size(395, 177);
            this.dgvDeliveryCode.TabIndex = 3;
            this.dgvDeliveryCode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvDeliveryCodeView});
            // 
            // dgvDeliveryCodeView
            // 
            this.dgvDeliveryCodeView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvDeliveryCodeView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvDeliveryCodeView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvDeliveryCodeView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvDeliveryCodeView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvDeliveryCodeView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvDeliveryCodeView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvDeliveryCodeView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvDeliveryCodeView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvDeliveryCodeView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvDeliveryCodeView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvDeliveryCodeView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvDeliveryCodeView.ColumnPanelRowHeight = 26;
            this.dgvDeliveryCodeView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvDeliveryCodeView.GridControl = this.dgvDeliveryCode;
            this.dgvDeliveryCodeView.GroupRowHeight = 23;
            this.dgvDeliveryCodeView.Name = "dgvDeliveryCodeView";
            this.dgvDeliveryCodeView.OptionsBehavior.Editable = false;
            this.dgvDeliveryCodeView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvDeliveryCodeView.OptionsMenu.EnableColumnMenu = false;
            this.dgvDeliveryCodeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvDeliveryCodeView.OptionsView.ColumnAutoWidth = false;
            this.dgvDeliveryCodeView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvDeliveryCodeView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvDeliveryCodeView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvDeliveryCodeView.OptionsView.ShowGroupPanel = false;
            this.dgvDeliveryCodeView.OptionsView.ShowIndicator = false;
            this.dgvDeliveryCodeView.RowHeight = 23;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDeliveryDel);
            this.panel2.Controls.Add(this.btnDeliveryAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 50);
            this.panel2.TabIndex = 0;
            // 
            // btnDeliveryDel
            // 
            this.btnDeliveryDel.Location = new System.Drawing.Point(109, 14);
            this.btnDeliveryDel.Name = "btnDeliveryDel";
            this.btnDeliveryDel.Size = new System.Drawing.Size(75, 27);
            this.btnDeliveryDel.TabIndex = 1;
            this.btnDeliveryDel.Text = "删除";
            this.btnDeliveryDel.UseVisualStyleBackColor = true;
            this.btnDeliveryDel.Click += new System.EventHandler(this.btnDeliveryDel_Click);
            // 
            // btnDeliveryAdd
            // 
            this.btnDeliveryAdd.Location = new System.Drawing.Point(10, 14);
            this.btnDeliveryAdd.Name = "btnDeliveryAdd";
            this.btnDeliveryAdd.Size = new System.Drawing.Size(75, 27);
            this.btnDeliveryAdd.TabIndex = 0;
            this.btnDeliveryAdd.Text = "添加";
            this.btnDeliveryAdd.UseVisualStyleBackColor = true;
            this.btnDeliveryAdd.Click += new System.EventHandler(this.btnDeliveryAdd_Click);
            // 
            // hsLabelDateTimePicker2
            // 
            this.hsLabelDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.hsLabelDateTimePicker2.LabelText = "提货时间";
            this.hsLabelDateTimePicker2.Location = new System.Drawing.Point(324, 15);
            this.hsLabelDateTimePicker2.MinDate = new System.DateTime(2015, 12, 16, 0, 0, 0, 0);
            this.hsLabelDateTimePicker2.Name = "hsLabelDateTimePicker2";
            this.hsLabelDateTimePicker2.ShowUpDown = true;
            this.hsLabelDateTimePicker2.Size = new System.Drawing.Size(245, 21);
            this.hsLabelDateTimePicker2.TabIndex = 80;
            this.hsLabelDateTimePicker2.Value = new System.DateTime(2016, 12, 14, 18, 47, 38, 915);
            // 
            // UCDeliveryDY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelDeliveryDYYT);
            this.Name = "UCDeliveryDY";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelDeliveryDYYT.ResumeLayout(false);
            this.hsPanel91.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeAdd)).EndInit();
            this.hsPanel94.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryCodeView)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsPanel hsPanelDeliveryDYYT;
        private Alnonex.Framework.HSControls.hsPanel hsPanel91;
        private Alnonex.Framework.HSControls.hsLabel hsLabel49;
        private Alnonex.Framework.HSControls.hsLabel hsLabel39;
        private Alnonex.Framework.HSControls.hsComboBox cmbDeFS;
        private System.Windows.Forms.Button btnDeReSet;
        private System.Windows.Forms.Button btnDeCom;
        private Alnonex.Framework.HSControls.hsComboBox cmbDeAdd;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox7;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox8;
        private Alnonex.Framework.HSControls.hsRichTextBox hsRichTextBox2;
        private Alnonex.Framework.HSControls.hsLabel hsLabel1;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker hsLabelDateTimePicker1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel94;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraGrid.GridControl dgvDeliveryCode;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvDeliveryCodeView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDeliveryDel;
        private System.Windows.Forms.Button btnDeliveryAdd;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker hsLabelDateTimePicker2;
    }
}
