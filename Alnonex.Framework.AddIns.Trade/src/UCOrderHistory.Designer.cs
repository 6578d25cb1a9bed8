using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using DevExpress.XtraGrid;
namespace Alnonex.Framework.AddIns
{
    public class UCOrderHistory : UserControl
    {
        public orderQueryHistoryDelegate orderQueryHistory;
        public showMenuStrip3Delegate showMenuStrip3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Alnonex.Framework.HSControls.hsPanel PanelHistoryOrder {
            get { return hsPanelHistoryOrder; }
            set { hsPanelHistoryOrder = value; }
        }

        public Alnonex.Framework.HSControls.hsLabelDateTimePicker DtpHistoryOrderStart
        {
            get { return dtpHistoryOrderStart; }
            set { dtpHistoryOrderStart = value; }
        }

        public GridControl DgvHistoryOrder
        {
            get { return dgvHistoryOrder; }
            set { dgvHistoryOrder = value; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView DgvHistoryOrderView
        {
            get { return dgvHistoryOrderView; }
            set { dgvHistoryOrderView = value; }
        }
       

        public UCOrderHistory()
        {
            InitializeComponent();
        }

        private void dgvHistoryOrderHZView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "business_avg")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                else
                {
                    if (Convert.ToString(e.DisplayText).Contains("¥"))
                    {
                        e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                    }                    
                }

             
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

            if (e.Column.FieldName == "business_balance")
            {
                if (Convert.ToString(e.DisplayText) == "")
                {
                    return;
                }
                else
                {
                    if (Convert.ToString(e.DisplayText).Contains("¥"))
                    {
                        e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                    }
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "operate")
            {
                //操作
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
        }

        private void dgvHistoryOrderView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getEntrustStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "otc_prop")
            {
                //操作
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_price")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
                else
                {
                    if (Convert.ToString(e.Value).Contains("¥"))
                    {
                        e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                    }
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

            if (e.Column.FieldName == "business_price")
            {
                if (Convert.ToString(e.Value) == "")
                {
                    return;
                }
                else
                {
                    if (Convert.ToString(e.Value).Contains("¥"))
                    {
                        e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                    }
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "entrust_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
        }

        private void gather_MouseClick(object sender, MouseEventArgs e)
        {
            if (AddIns_Global_View.GlobalData.gatherFlagOrder != 0)
            {
                AddIns_Global_View.GlobalData.gatherFlagOrder = 0;
                gather.Text = "汇总";

                dgvHistoryOrderHZ.Visible = false;
                dgvHistoryOrder.Visible = true;
            }
            else
            {
                if (e.Button == MouseButtons.Left)//左键单击
                {
                    Point p = new Point(0, gather.Size.Height-2);
                    showMenuStrip3(gather, p);
                }
            }
        }

        public void btnHistoryOrderQuery_Click(object sender, EventArgs e)
        {
            decimal dtbegin = 19000101;
            decimal dtpEnd = Convert.ToDecimal(System.DateTime.Now.ToString("yyyyMMdd"));

            if (!dtpHistoryOrderStart.Value.ToString("yyyyMMdd").Equals(""))
            {
                dtbegin = Convert.ToDecimal(dtpHistoryOrderStart.Value.ToString("yyyyMMdd"));
            }

            if (!dtpHistoryOrderEnd.Value.ToString("yyyyMMdd").Equals(""))
            {
                dtpEnd = Convert.ToDecimal(dtpHistoryOrderEnd.Value.ToString("yyyyMMdd"));
            }
            if (dtbegin > dtpEnd)
            {
                AddIns_Global_View.GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
            }
            else
            {
                TimeSpan time = dtpHistoryOrderEnd.Value.Subtract(dtpHistoryOrderStart.Value).Duration();
                orderQueryHistory(dtbegin, dtpEnd, ref time);
            }
        }

        public void clearHistoryOrderPanel()
        {
            //订单历史
           
            dtpHistoryOrderStart.Clear();
            dtpHistoryOrderEnd.Clear();
            btnHistoryOrderQuery.Enabled = true;
            
        } 
        public void cancelSumHistoryOrder()
        {
            AddIns_Global_View.GlobalData.gatherFlagOrder = 2;
            gather.Text = "取消汇总";

            this.dgvHistoryOrderHZView.Columns[0].Visible = true;
            this.dgvHistoryOrderHZView.Columns[1].Caption = AddIns_Global_View.GlobalData.productName + "代码";
            this.dgvHistoryOrderHZView.Columns[2].Caption = AddIns_Global_View.GlobalData.productName + "名称";

            dgvHistoryOrderHZ.Visible = true;
            dgvHistoryOrder.Visible = false;
            DataTable dataSourceDt = (DataTable)dgvHistoryOrder.DataSource;
            DataTable gatherDt = CommonFunction.getGatherDT(dataSourceDt, "date");//按日期汇总
            dgvHistoryOrderHZ.DataSource = gatherDt;
        }
        public void cancelSummeryHistoryOrder()
        {
            AddIns_Global_View.GlobalData.gatherFlagOrder = 1;
            gather.Text = "取消汇总";

            this.dgvHistoryOrderHZView.Columns[0].Visible = false;
            this.dgvHistoryOrderHZView.Columns[1].Caption = AddIns_Global_View.GlobalData.productName + "代码";
            this.dgvHistoryOrderHZView.Columns[2].Caption = AddIns_Global_View.GlobalData.productName + "名称";

            dgvHistoryOrderHZ.Visible = true;
            dgvHistoryOrder.Visible = false;
            DataTable dataSourceDt = (DataTable)dgvHistoryOrder.DataSource;
            DataTable gatherDt = CommonFunction.getGatherDT(dataSourceDt, "code");//按商品汇总
            dgvHistoryOrderHZ.DataSource = gatherDt;
        }
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelHistoryOrder = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel42 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvHistoryOrderHZ = new DevExpress.XtraGrid.GridControl();
            this.dgvHistoryOrderHZView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.business_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.operate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.entrust_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.business_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.business_avg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.business_balance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvHistoryOrder = new DevExpress.XtraGrid.GridControl();
            this.dgvHistoryOrderView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel43 = new Alnonex.Framework.HSControls.hsPanel();
            this.gather = new Alnonex.Framework.HSControls.hsButton();
            this.btnHistoryOrderQuery = new Alnonex.Framework.HSControls.hsButton();
            this.dtpHistoryOrderEnd = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpHistoryOrderStart = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelHistoryOrder.SuspendLayout();
            this.hsPanel42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrderHZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrderHZView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrderView)).BeginInit();
            this.hsPanel43.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelHistoryOrder
            // 
            this.hsPanelHistoryOrder.Controls.Add(this.hsPanel42);
            this.hsPanelHistoryOrder.Controls.Add(this.hsPanel43);
            this.hsPanelHistoryOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelHistoryOrder.Location = new System.Drawing.Point(0, 0);
            this.hsPanelHistoryOrder.Name = "hsPanelHistoryOrder";
            this.hsPanelHistoryOrder.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelHistoryOrder.TabIndex = 18;
            // 
            // hsPanel42
            // 
            this.hsPanel42.Controls.Add(this.dgvHistoryOrderHZ);
            this.hsPanel42.Controls.Add(this.dgvHistoryOrder);
            this.hsPanel42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel42.Location = new System.Drawing.Point(0, 42);
            this.hsPanel42.Name = "hsPanel42";
            this.hsPanel42.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel42.TabIndex = 3;
            // 
            // dgvHistoryOrderHZ
            // 
            this.dgvHistoryOrderHZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistoryOrderHZ.Location = new System.Drawing.Point(0, 0);
            this.dgvHistoryOrderHZ.MainView = this.dgvHistoryOrderHZView;
            this.dgvHistoryOrderHZ.Name = "dgvHistoryOrderHZ";
            this.dgvHistoryOrderHZ.Size = new System.Drawing.Size(1325, 185);
            this.dgvHistoryOrderHZ.TabIndex = 4;
            this.dgvHistoryOrderHZ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHistoryOrderHZView});
            this.dgvHistoryOrderHZ.Visible = false;
            // 
            // dgvHistoryOrderHZView
            // 
            this.dgvHistoryOrderHZView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvHistoryOrderHZView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHistoryOrderHZView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHistoryOrderHZView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHistoryOrderHZView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvHistoryOrderHZView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHistoryOrderHZView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHistoryOrderHZView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHistoryOrderHZView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvHistoryOrderHZView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHistoryOrderHZView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHistoryOrderHZView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHistoryOrderHZView.ColumnPanelRowHeight = 26;
            this.dgvHistoryOrderHZView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.business_date,
            this.pro_code,
            this.pro_name,
            this.operate,
            this.entrust_amount,
            this.business_amount,
            this.business_avg,
            this.business_balance});
            this.dgvHistoryOrderHZView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvHistoryOrderHZView.GridControl = this.dgvHistoryOrderHZ;
            this.dgvHistoryOrderHZView.GroupRowHeight = 23;
            this.dgvHistoryOrderHZView.Name = "dgvHistoryOrderHZView";
            this.dgvHistoryOrderHZView.OptionsBehavior.Editable = false;
            this.dgvHistoryOrderHZView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHistoryOrderHZView.OptionsMenu.EnableColumnMenu = false;
            this.dgvHistoryOrderHZView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHistoryOrderHZView.OptionsView.ColumnAutoWidth = false;
            this.dgvHistoryOrderHZView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHistoryOrderHZView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHistoryOrderHZView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvHistoryOrderHZView.OptionsView.ShowGroupPanel = false;
            this.dgvHistoryOrderHZView.OptionsView.ShowIndicator = false;
            this.dgvHistoryOrderHZView.RowHeight = 23;
            this.dgvHistoryOrderHZView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvHistoryOrderHZView_CustomColumnDisplayText);
            // 
            // business_date
            // 
            this.business_date.AppearanceCell.Options.UseTextOptions = true;
            this.business_date.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_date.AppearanceHeader.Options.UseTextOptions = true;
            this.business_date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_date.Caption = "成交日期";
            this.business_date.FieldName = "business_date";
            this.business_date.Name = "business_date";
            this.business_date.Visible = true;
            this.business_date.VisibleIndex = 0;
            this.business_date.Width = 105;
            // 
            // pro_code
            // 
            this.pro_code.AppearanceCell.Options.UseTextOptions = true;
            this.pro_code.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pro_code.AppearanceHeader.Options.UseTextOptions = true;
            this.pro_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pro_code.Caption = "商品代码";
            this.pro_code.FieldName = "pro_code";
            this.pro_code.Name = "pro_code";
            this.pro_code.Visible = true;
            this.pro_code.VisibleIndex = 1;
            this.pro_code.Width = 77;
            // 
            // pro_name
            // 
            this.pro_name.AppearanceCell.Options.UseTextOptions = true;
            this.pro_name.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.pro_name.AppearanceHeader.Options.UseTextOptions = true;
            this.pro_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pro_name.Caption = "商品名称";
            this.pro_name.FieldName = "pro_name";
            this.pro_name.Name = "pro_name";
            this.pro_name.Visible = true;
            this.pro_name.VisibleIndex = 2;
            this.pro_name.Width = 100;
            // 
            // operate
            // 
            this.operate.AppearanceCell.Options.UseTextOptions = true;
            this.operate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.operate.AppearanceHeader.Options.UseTextOptions = true;
            this.operate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.operate.Caption = "操作";
            this.operate.FieldName = "operate";
            this.operate.Name = "operate";
            this.operate.Visible = true;
            this.operate.VisibleIndex = 3;
            // 
            // entrust_amount
            // 
            this.entrust_amount.Caption = "委托数量";
            this.entrust_amount.FieldName = "entrust_amount";
            this.entrust_amount.Name = "entrust_amount";
            this.entrust_amount.Visible = true;
            this.entrust_amount.VisibleIndex = 4;
            this.entrust_amount.Width = 77;
            // 
            // business_amount
            // 
            this.business_amount.AppearanceCell.Options.UseTextOptions = true;
            this.business_amount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_amount.AppearanceHeader.Options.UseTextOptions = true;
            this.business_amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_amount.Caption = "成交数量";
            this.business_amount.FieldName = "business_amount";
            this.business_amount.Name = "business_amount";
            this.business_amount.Visible = true;
            this.business_amount.VisibleIndex = 5;
            this.business_amount.Width = 77;
            // 
            // business_avg
            // 
            this.business_avg.AppearanceCell.Options.UseTextOptions = true;
            this.business_avg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_avg.AppearanceHeader.Options.UseTextOptions = true;
            this.business_avg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_avg.Caption = "成交均价";
            this.business_avg.FieldName = "business_avg";
            this.business_avg.Name = "business_avg";
            this.business_avg.Visible = true;
            this.business_avg.VisibleIndex = 6;
            this.business_avg.Width = 100;
            // 
            // business_balance
            // 
            this.business_balance.AppearanceCell.Options.UseTextOptions = true;
            this.business_balance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_balance.AppearanceHeader.Options.UseTextOptions = true;
            this.business_balance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.business_balance.Caption = "成交金额";
            this.business_balance.FieldName = "business_balance";
            this.business_balance.Name = "business_balance";
            this.business_balance.Visible = true;
            this.business_balance.VisibleIndex = 7;
            this.business_balance.Width = 105;
            // 
            // dgvHistoryOrder
            // 
            this.dgvHistoryOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistoryOrder.Location = new System.Drawing.Point(0, 0);
            this.dgvHistoryOrder.MainView = this.dgvHistoryOrderView;
            this.dgvHistoryOrder.Name = "dgvHistoryOrder";
            this.dgvHistoryOrder.Size = new System.Drawing.Size(1325, 185);
            this.dgvHistoryOrder.TabIndex = 3;
            this.dgvHistoryOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHistoryOrderView});
            // 
            // dgvHistoryOrderView
            // 
            this.dgvHistoryOrderView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvHistoryOrderView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvHistoryOrderView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHistoryOrderView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHistoryOrderView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvHistoryOrderView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvHistoryOrderView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHistoryOrderView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvHistoryOrderView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvHistoryOrderView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvHistoryOrderView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvHistoryOrderView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHistoryOrderView.ColumnPanelRowHeight = 26;
            this.dgvHistoryOrderView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvHistoryOrderView.GridControl = this.dgvHistoryOrder;
            this.dgvHistoryOrderView.GroupRowHeight = 23;
            this.dgvHistoryOrderView.Name = "dgvHistoryOrderView";
            this.dgvHistoryOrderView.OptionsBehavior.Editable = false;
            this.dgvHistoryOrderView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvHistoryOrderView.OptionsMenu.EnableColumnMenu = false;
            this.dgvHistoryOrderView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHistoryOrderView.OptionsView.ColumnAutoWidth = false;
            this.dgvHistoryOrderView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvHistoryOrderView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvHistoryOrderView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvHistoryOrderView.OptionsView.ShowGroupPanel = false;
            this.dgvHistoryOrderView.OptionsView.ShowIndicator = false;
            this.dgvHistoryOrderView.RowHeight = 23;
            this.dgvHistoryOrderView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvHistoryOrderView_CustomColumnDisplayText);
            // 
            // hsPanel43
            // 
            this.hsPanel43.Controls.Add(this.gather);
            this.hsPanel43.Controls.Add(this.btnHistoryOrderQuery);
            this.hsPanel43.Controls.Add(this.dtpHistoryOrderEnd);
            this.hsPanel43.Controls.Add(this.dtpHistoryOrderStart);
            this.hsPanel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel43.Location = new System.Drawing.Point(0, 0);
            this.hsPanel43.Name = "hsPanel43";
            this.hsPanel43.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel43.TabIndex = 4;
            // 
            // gather
            // 
            this.gather.BackColor = System.Drawing.Color.Transparent;
            this.gather.CustomTheme = false;
            this.gather.Location = new System.Drawing.Point(535, 9);
            this.gather.Name = "gather";
            this.gather.Size = new System.Drawing.Size(81, 23);
            this.gather.TabIndex = 4;
            this.gather.Text = "汇总";
            this.gather.UseVisualStyleBackColor = false;
            this.gather.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gather_MouseClick);
            // 
            // btnHistoryOrderQuery
            // 
            this.btnHistoryOrderQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnHistoryOrderQuery.CustomTheme = false;
            this.btnHistoryOrderQuery.Location = new System.Drawing.Point(464, 9);
            this.btnHistoryOrderQuery.Name = "btnHistoryOrderQuery";
            this.btnHistoryOrderQuery.Size = new System.Drawing.Size(57, 23);
            this.btnHistoryOrderQuery.TabIndex = 3;
            this.btnHistoryOrderQuery.Text = "查询";
            this.btnHistoryOrderQuery.UseVisualStyleBackColor = false;
            this.btnHistoryOrderQuery.Click += new System.EventHandler(this.btnHistoryOrderQuery_Click);
            // 
            // dtpHistoryOrderEnd
            // 
            this.dtpHistoryOrderEnd.LabelText = "终止日期";
            this.dtpHistoryOrderEnd.Location = new System.Drawing.Point(231, 11);
            this.dtpHistoryOrderEnd.Name = "dtpHistoryOrderEnd";
            this.dtpHistoryOrderEnd.Size = new System.Drawing.Size(220, 21);
            this.dtpHistoryOrderEnd.TabIndex = 1;
            this.dtpHistoryOrderEnd.Value = new System.DateTime(2016, 12, 23, 20, 18, 17, 606);
            // 
            // dtpHistoryOrderStart
            // 
            this.dtpHistoryOrderStart.LabelText = "起始日期";
            this.dtpHistoryOrderStart.LoadTodayEachTime = false;
            this.dtpHistoryOrderStart.Location = new System.Drawing.Point(7, 11);
            this.dtpHistoryOrderStart.Name = "dtpHistoryOrderStart";
            this.dtpHistoryOrderStart.Size = new System.Drawing.Size(220, 21);
            this.dtpHistoryOrderStart.TabIndex = 0;
            this.dtpHistoryOrderStart.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            // 
            // UCOrderHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelHistoryOrder);
            this.Name = "UCOrderHistory";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelHistoryOrder.ResumeLayout(false);
            this.hsPanel42.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrderHZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrderHZView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryOrderView)).EndInit();
            this.hsPanel43.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelHistoryOrder;
        private Alnonex.Framework.HSControls.hsPanel hsPanel42;
        private DevExpress.XtraGrid.GridControl dgvHistoryOrderHZ;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvHistoryOrderHZView;
        private DevExpress.XtraGrid.Columns.GridColumn business_date;
        private DevExpress.XtraGrid.Columns.GridColumn pro_code;
        private DevExpress.XtraGrid.Columns.GridColumn pro_name;
        private DevExpress.XtraGrid.Columns.GridColumn operate;
        private DevExpress.XtraGrid.Columns.GridColumn entrust_amount;
        private DevExpress.XtraGrid.Columns.GridColumn business_amount;
        private DevExpress.XtraGrid.Columns.GridColumn business_avg;
        private DevExpress.XtraGrid.Columns.GridColumn business_balance;
        private DevExpress.XtraGrid.GridControl dgvHistoryOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvHistoryOrderView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel43;
        private Alnonex.Framework.HSControls.hsButton gather;
        private Alnonex.Framework.HSControls.hsButton btnHistoryOrderQuery;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpHistoryOrderEnd;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpHistoryOrderStart;
    }
}
