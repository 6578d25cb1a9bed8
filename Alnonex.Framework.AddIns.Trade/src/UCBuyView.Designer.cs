namespace Alnonex.Framework.AddIns 
{
    partial class UCBuyView 
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() 
        {
            this.ucBuy1 = new Alnonex.Framework.AddIns.UCBuy();
            this.ucQuotationPanel1 = new Alnonex.Framework.AddIns.UCQuotationPanel();
            this.ucSplitTransaction1 = new Alnonex.Framework.AddIns.UCSplitTransaction();
            this.dgvHoldAmount = new DevExpress.XtraGrid.GridControl();
            this.dgvHoldAmountView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlQuotation = new System.Windows.Forms.Panel();
            this.pnlBuy = new System.Windows.Forms.Panel();
            this.pnlSplitTransaction = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmountView)).BeginInit();
            this.pnlQuotation.SuspendLayout();
            this.pnlBuy.SuspendLayout();
            this.pnlSplitTransaction.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucBuy1
            // 
            this.ucBuy1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucBuy1.Location = new System.Drawing.Point(0, 0);
            this.ucBuy1.Name = "ucBuy1";
            this.ucBuy1.Size = new System.Drawing.Size(231, 227);
            this.ucBuy1.StockCodeBuy = "";
            this.ucBuy1.StockCodePurchase = "";
            this.ucBuy1.TabIndex = 0;
            // 
            // ucQuotationPanel1
            // 
            this.ucQuotationPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucQuotationPanel1.Location = new System.Drawing.Point(0, 0);
            this.ucQuotationPanel1.Name = "ucQuotationPanel1";
            this.ucQuotationPanel1.Size = new System.Drawing.Size(231, 227);
            this.ucQuotationPanel1.TabIndex = 1;
            // 
            // ucSplitTransaction1
            // 
            this.ucSplitTransaction1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSplitTransaction1.Location = new System.Drawing.Point(0, 0);
            this.ucSplitTransaction1.Name = "ucSplitTransaction1";
            this.ucSplitTransaction1.Size = new System.Drawing.Size(220, 227);
            this.ucSplitTransaction1.TabIndex = 2;
            // 
            // dgvHoldAmount
            // 
            this.dgvHoldAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldAmount.Location = new System.Drawing.Point(682, 0);
            this.dgvHoldAmount.MainView = this.dgvHoldAmountView;
            this.dgvHoldAmount.Name = "dgvHoldAmount";
            this.dgvHoldAmount.Size = new System.Drawing.Size(643, 227);
            this.dgvHoldAmount.TabIndex = 3;
            this.dgvHoldAmount.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHoldAmountView});
            // 
            // dgvHoldAmountView
            // 
            this.dgvHoldAmountView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvHoldAmountView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHoldAmountView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvHoldAmountView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHoldAmountView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHoldAmountView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvHoldAmountView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHoldAmountView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHoldAmountView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHoldAmountView.ColumnPanelRowHeight = 26;
            this.dgvHoldAmountView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvHoldAmountView.GridControl = this.dgvHoldAmount;
            this.dgvHoldAmountView.GroupRowHeight = 23;
            this.dgvHoldAmountView.Name = "dgvHoldAmountView";
            this.dgvHoldAmountView.OptionsBehavior.Editable = false;
            this.dgvHoldAmountView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHoldAmountView.OptionsMenu.EnableColumnMenu = false;
            this.dgvHoldAmountView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHoldAmountView.OptionsView.ColumnAutoWidth = false;
            this.dgvHoldAmountView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHoldAmountView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHoldAmountView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvHoldAmountView.OptionsView.ShowFooter = true;
            this.dgvHoldAmountView.OptionsView.ShowGroupPanel = false;
            this.dgvHoldAmountView.OptionsView.ShowIndicator = false;
            this.dgvHoldAmountView.RowHeight = 23;
            this.dgvHoldAmountView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dgvHoldAmountView_CustomDrawCell);
            this.dgvHoldAmountView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvHoldAmountView_CustomColumnDisplayText);
            this.dgvHoldAmountView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldAmountView_MouseDown);
            // 
            // pnlQuotation
            // 
            this.pnlQuotation.Controls.Add(this.ucQuotationPanel1);
            this.pnlQuotation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlQuotation.Location = new System.Drawing.Point(231, 0);
            this.pnlQuotation.Name = "pnlQuotation";
            this.pnlQuotation.Size = new System.Drawing.Size(231, 227);
            this.pnlQuotation.TabIndex = 4;
            // 
            // pnlBuy
            // 
            this.pnlBuy.Controls.Add(this.ucBuy1);
            this.pnlBuy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBuy.Location = new System.Drawing.Point(0, 0);
            this.pnlBuy.Name = "pnlBuy";
            this.pnlBuy.Size = new System.Drawing.Size(231, 227);
            this.pnlBuy.TabIndex = 5;
            // 
            // pnlSplitTransaction
            // 
            this.pnlSplitTransaction.Controls.Add(this.ucSplitTransaction1);
            this.pnlSplitTransaction.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSplitTransaction.Location = new System.Drawing.Point(462, 0);
            this.pnlSplitTransaction.Name = "pnlSplitTransaction";
            this.pnlSplitTransaction.Size = new System.Drawing.Size(220, 227);
            this.pnlSplitTransaction.TabIndex = 6;
            // 
            // UCBuyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvHoldAmount);
            this.Controls.Add(this.pnlSplitTransaction);
            this.Controls.Add(this.pnlQuotation);
            this.Controls.Add(this.pnlBuy);
            this.Name = "UCBuyView";
            this.Size = new System.Drawing.Size(1325, 227);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmountView)).EndInit();
            this.pnlQuotation.ResumeLayout(false);
            this.pnlBuy.ResumeLayout(false);
            this.pnlSplitTransaction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UCBuy ucBuy1;

        private UCQuotationPanel ucQuotationPanel1;

        private UCSplitTransaction ucSplitTransaction1;

        /// <summary>
        /// 描述：获取拆分交易面板
        /// </summary>
        public UCSplitTransaction PanelBuySplitTransaction
        {
            get { return ucSplitTransaction1; }
            set { ucSplitTransaction1 = value; }
        }

        /// <summary>
        /// 描述：买入面板容器
        /// </summary>
        public System.Windows.Forms.Panel PnlBuy
        {
            get { return pnlBuy; }
            set { pnlBuy = value; }
        }

        /// <summary>
        /// 描述：拆分交易面板容器
        /// </summary>
        public System.Windows.Forms.Panel PnlSplitTransaction
        {
            get { return pnlSplitTransaction; }
            set { pnlSplitTransaction = value; }
        }

        /// <summary>
        /// 描述：行情面板容器
        /// </summary>
        public System.Windows.Forms.Panel PnlQuotation
        {
            get { return pnlQuotation; }
            set { pnlQuotation = value; }
        }

        /// <summary>
        /// 描述：行情报价专用
        /// </summary>
        public System.Windows.Forms.TextBox TextBoxStockCodeBuy
        {
            get { return ucBuy1.TextBoxStockCodeBuy; }
        }

        /// <summary>
        /// 持仓表格
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvHoldAmount
        {
            get { return dgvHoldAmount; }
            set { dgvHoldAmount = value; }
        }

        /// <summary>
        /// 表格
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView dgvHoldView
        {
            get { return dgvHoldAmountView; }
        }

        /// <summary>
        /// 描述：买入面板
        /// </summary>
        public UCBuy PanelBuy
        {
            get { return ucBuy1; }
        }

        /// <summary>
        /// 描述：行情面板
        /// </summary>
        public UCQuotationPanel PanelQuotation
        {
            get { return ucQuotationPanel1; }
        }
        private DevExpress.XtraGrid.GridControl dgvHoldAmount;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvHoldAmountView;

        /// <summary>
        /// 表格双击事件
        /// </summary>
        public event System.EventHandler dgvHoldAmountView_DoubleClick;
        private System.Windows.Forms.Panel pnlQuotation;
        private System.Windows.Forms.Panel pnlBuy;
        private System.Windows.Forms.Panel pnlSplitTransaction;



    }
}
