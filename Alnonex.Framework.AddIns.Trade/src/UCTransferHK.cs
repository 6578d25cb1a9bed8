/*
 * Lets the user filter fund transfer history by start date, end date and transaction type, and
 * shows the results in a read-only grid. The control does not fetch data itself. A query button or
 * the Enter key packs the filters into two yyyyMMdd decimals and a type code, then passes them to
 * the host-assigned PaymentHistoryQueryHK delegate, which must be set first. The grid's
 * display-text handler turns raw codes, dates and amounts into readable text. InitView resets the
 * filters to their defaults, applies a stored column layout, sets a shared global flag, and runs a
 * first query.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.HSControls;

using System.Security.Cryptography;
using DevExpress.XtraGrid.Columns;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// <para>文件名: UCTransferHK.cs</para>
    /// <para>版　本: v1.0</para>
    /// <para>日　期: 2013年7月12日</para>
    /// <para>描　述: 查询转账-公共UC</para>
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class UCTransferHK : UserControl
    {
        #region 公共成员变量
        /// <summary>
        /// 查询委托
        /// </summary>
        public PaymentHistoryQueryDelegate PaymentHistoryQueryHK;

        //转账能力查询列表
        public DevExpress.XtraGrid.GridControl DgvPaymentHisToryQueryHK
        {
            // Exposes the designer-created grid so host code can bind or replace it; replacing it
            // does not rewire the view or its events.
            get
            {
                return dgvPaymentHisToryQueryHK;
            }
            set
            {
                dgvPaymentHisToryQueryHK = value;
            }
        }

        //转账能力查询列表
        public DevExpress.XtraGrid.Views.Grid.GridView DgvPaymentHisToryQueryHKView
        {
            get
            {
                return dgvPaymentHisToryQueryHKView;
            }
            set
            {
                dgvPaymentHisToryQueryHKView = value;
            }
        }
        #endregion

        #region 构造函数及成员变量
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCTransferHK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 相关成员变量
        /// </summary>
        private MyColumnLayout xmlLayoutInfo = new MyColumnLayout();
        #endregion

        #region 事件处理相关
        #region private void dgvPaymentHisToryQueryHKView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        /// <summary>
        /// 获取列值，将列值进行自定义显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPaymentHisToryQueryHKView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            //内部转账状态
            if (e.Column.FieldName == "inbktrans_status")
            {
                // Each branch matches one field name and rewrites only that column's text, leaving
                // the raw value untouched for sorting; the conversion is delegated to the shared
                // dictionary.
                e.DisplayText = TradeDataDic.getInbktransStatus(Convert.ToString(e.Value));
            }

            //日期
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            //交易类型，入金/出金
            if (e.Column.FieldName == "trans_type")
            {
                e.DisplayText = TradeDataDic.getMoneyTransType(Convert.ToString(e.Value));
            }

            //转账金额，保留两位小数
            if (e.Column.FieldName == "occur_balance")
            {
                // Forces two decimals regardless of stored scale, e.g. 1234.5 displays as
                // "1234.50" and 7 as "7.00".
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
        }
        #endregion
        #endregion
        
        #region private void cmbTransTypeHK_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 交易类型，回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTransTypeHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Null sender and args are fine because the query handler never reads them.
                this.btnTransQueryHK_Click(null, null);
            }
        }
        #endregion

        #region public void btnTransQueryHK_Click(object sender, EventArgs e)
        /// <summary>
        /// 交易查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnTransQueryHK_Click(object sender, EventArgs e)
        {
            // Zero and empty string are the fallbacks used if a filter yields nothing.
            decimal startDate = 0;
            decimal endDate = 0;
            string occurType = "";

            //起始日期
            if (!this.dtpTransStartDateHK.Value.ToString("yyyyMMdd").Equals(""))
            {
                // A date becomes a number such as 20150615, so numeric comparison matches calendar
                // order.
                startDate = Convert.ToDecimal(this.dtpTransStartDateHK.Value.ToString("yyyyMMdd"));
            }

            //终止日期
            if (!this.dtpTransEndDateHK.Value.ToString("yyyyMMdd").Equals(""))
            {
                endDate = Convert.ToDecimal(this.dtpTransEndDateHK.Value.ToString("yyyyMMdd"));
            }

            //交易类型
            if (!this.cmbTransTypeHK.GetValueToString(0).Equals(""))
            {
                // If the combo returns an empty string, occurType stays empty and that is what the
                // delegate receives.
                occurType = this.cmbTransTypeHK.GetValueToString(0);
            }

            // Same-day ranges pass; e.g. 20150616 > 20150615 is rejected, a tip is shown, and the
            // delegate is not called.
            if (startDate > endDate)
            {
                GlobalData.showTip("起始日期不能大于终止日期，请重新输入！");
                return;
            }

            //查询
            PaymentHistoryQueryHK(startDate, endDate, occurType);
        }
        #endregion

        #region private void dtpTransEndDateHK_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 终止日期Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpTransEndDateHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the end date runs the query, completing the sequence started
                // by Enter in the start date.
                this.btnTransQueryHK_Click(null, null);
            }
        }
        #endregion

        #region private void dtpTransStartDateHK_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 起始日期按Enter键动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpTransStartDateHK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter here only moves focus; with tab indexes 0 to 3, it lands on the
                // end date rather than querying early.
                SendKeys.Send("{Tab}");
            }
        }
        #endregion

        #region public void clearTransHKPanel()
        /// <summary>
        /// 转账能力查询栏位清空
        /// </summary>
        public void clearTransHKPanel()
        {
            //重置交易类型
            this.cmbTransTypeHK.Clear();
            //重置起始日期
            this.dtpTransStartDateHK.Clear();
            //重置终止日期
            this.dtpTransEndDateHK.Clear();
            //查询按钮启用
            this.btnTransQueryHK.Enabled = true;
        }
        #endregion

        #region public void InitView()
        /// <summary>
        /// 集成转账转账能力查询界面初始化
        /// </summary>
        public void InitView()
        {
            //转账能力查询Panel初始化
            this.clearTransHKPanel();

            // "03" matches the first combo item, so the default filter is the all-types entry.
            this.cmbTransTypeHK.Value = "03";
            // The default window runs from seven days back to twenty days ahead, so recent and
            // upcoming dated records are included.
            this.dtpTransStartDateHK.Value = DateTime.Now.AddDays(-7);
            this.dtpTransEndDateHK.Value = DateTime.Now.AddDays(20);
            //列初始化
            string xmlLayoutInfoTradeType = "619710";
            string xmlLayoutInfoGridName = "dgvPaymentHisToryQueryHK";

            // The column layout is looked up by group and grid name in the layout store and then
            // applied to the view.
            MyGrid GridInfo = xmlLayoutInfo.findGroupByName(xmlLayoutInfoTradeType).findGridByName(xmlLayoutInfoGridName);
            CommonFunction.addLayoutToView(this.dgvPaymentHisToryQueryHKView, GridInfo);
            // Sets a shared flag so other code can tell that this grid's layout has been applied.
            GlobalData.InAndOutHKQueryPanelGrid = true;

            // Runs the first query immediately, so the delegate must already be assigned or the
            // call throws NullReferenceException.
            this.btnTransQueryHK_Click(null, null);
        }
        #endregion

        #region 组件设计器生成的代码         
        private Alnonex.Framework.HSControls.hsPanel hsPanelTransferHK;
        private Alnonex.Framework.HSControls.hsPanel hsPanel30;
        private DevExpress.XtraGrid.GridControl dgvPaymentHisToryQueryHK;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPaymentHisToryQueryHKView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel32;
        private Alnonex.Framework.HSControls.hsLabelComboBox cmbTransTypeHK;
        private Alnonex.Framework.HSControls.hsButton btnTransQueryHK;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpTransEndDateHK;
        private Alnonex.Framework.HSControls.hsLabelDateTimePicker dtpTransStartDateHK;

        /// <summary>
        /// 组件设计器成员变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 组件设计器生成的代码
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose; finalizer calls skip
            // managed cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设置控件属性
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelTransferHK = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel30 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvPaymentHisToryQueryHK = new DevExpress.XtraGrid.GridControl();
            this.dgvPaymentHisToryQueryHKView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.hsPanel32 = new Alnonex.Framework.HSControls.hsPanel();
            this.cmbTransTypeHK = new Alnonex.Framework.HSControls.hsLabelComboBox();
            this.btnTransQueryHK = new Alnonex.Framework.HSControls.hsButton();
            this.dtpTransEndDateHK = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.dtpTransStartDateHK = new Alnonex.Framework.HSControls.hsLabelDateTimePicker();
            this.hsPanelTransferHK.SuspendLayout();
            this.hsPanel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQueryHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQueryHKView)).BeginInit();
            this.hsPanel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransTypeHK)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanelTransferHK
            // 
            this.hsPanelTransferHK.Controls.Add(this.hsPanel30);
            this.hsPanelTransferHK.Controls.Add(this.hsPanel32);
            this.hsPanelTransferHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelTransferHK.Location = new System.Drawing.Point(0, 0);
            this.hsPanelTransferHK.Name = "hsPanelTransferHK";
            this.hsPanelTransferHK.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTransferHK.TabIndex = 14;
            // 
            // hsPanel30
            // 
            this.hsPanel30.Controls.Add(this.dgvPaymentHisToryQueryHK);
            this.hsPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel30.Location = new System.Drawing.Point(0, 42);
            this.hsPanel30.Name = "hsPanel30";
            this.hsPanel30.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel30.TabIndex = 3;
            // 
            // dgvPaymentHisToryQueryHK
            // 
            this.dgvPaymentHisToryQueryHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaymentHisToryQueryHK.Location = new System.Drawing.Point(0, 0);
            this.dgvPaymentHisToryQueryHK.MainView = this.dgvPaymentHisToryQueryHKView;
            this.dgvPaymentHisToryQueryHK.Name = "dgvPaymentHisToryQueryHK";
            this.dgvPaymentHisToryQueryHK.Size = new System.Drawing.Size(1325, 185);
            this.dgvPaymentHisToryQueryHK.TabIndex = 8;
            this.dgvPaymentHisToryQueryHK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPaymentHisToryQueryHKView});
            // 
            // dgvPaymentHisToryQueryHKView
            // 
            this.dgvPaymentHisToryQueryHKView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvPaymentHisToryQueryHKView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryHKView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentHisToryQueryHKView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryHKView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvPaymentHisToryQueryHKView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryHKView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentHisToryQueryHKView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryHKView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvPaymentHisToryQueryHKView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryHKView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvPaymentHisToryQueryHKView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvPaymentHisToryQueryHKView.ColumnPanelRowHeight = 26;
            this.dgvPaymentHisToryQueryHKView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvPaymentHisToryQueryHKView.GridControl = this.dgvPaymentHisToryQueryHK;
            this.dgvPaymentHisToryQueryHKView.GroupRowHeight = 23;
            this.dgvPaymentHisToryQueryHKView.Name = "dgvPaymentHisToryQueryHKView";
            this.dgvPaymentHisToryQueryHKView.OptionsBehavior.Editable = false;
            this.dgvPaymentHisToryQueryHKView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvPaymentHisToryQueryHKView.OptionsMenu.EnableColumnMenu = false;
            this.dgvPaymentHisToryQueryHKView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvPaymentHisToryQueryHKView.OptionsView.ColumnAutoWidth = false;
            this.dgvPaymentHisToryQueryHKView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvPaymentHisToryQueryHKView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvPaymentHisToryQueryHKView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvPaymentHisToryQueryHKView.OptionsView.ShowGroupPanel = false;
            this.dgvPaymentHisToryQueryHKView.OptionsView.ShowIndicator = false;
            this.dgvPaymentHisToryQueryHKView.RowHeight = 23;
            this.dgvPaymentHisToryQueryHKView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvPaymentHisToryQueryHKView_CustomColumnDisplayText);
            // 
            // hsPanel32
            // 
            this.hsPanel32.Controls.Add(this.cmbTransTypeHK);
            this.hsPanel32.Controls.Add(this.btnTransQueryHK);
            this.hsPanel32.Controls.Add(this.dtpTransEndDateHK);
            this.hsPanel32.Controls.Add(this.dtpTransStartDateHK);
            this.hsPanel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel32.Location = new System.Drawing.Point(0, 0);
            this.hsPanel32.Name = "hsPanel32";
            this.hsPanel32.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel32.TabIndex = 4;
            // 
            // cmbTransTypeHK
            // 
            this.cmbTransTypeHK.DefaultSelect = 0;
            this.cmbTransTypeHK.EnableLostFocusValidate = true;
            this.cmbTransTypeHK.Items.AddRange(new object[] {
            "03|全部",
            "01|入金",
            "02|出金"});
            this.cmbTransTypeHK.KeyName = "0";
            this.cmbTransTypeHK.LabelText = "交易类型";
            this.cmbTransTypeHK.Location = new System.Drawing.Point(457, 11);
            this.cmbTransTypeHK.Name = "cmbTransTypeHK";
            this.cmbTransTypeHK.Size = new System.Drawing.Size(220, 21);
            this.cmbTransTypeHK.TabIndex = 2;
            this.cmbTransTypeHK.VisibleColumnIndexs = "1";
            this.cmbTransTypeHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTransTypeHK_KeyDown);
            // 
            // btnTransQueryHK
            // 
            this.btnTransQueryHK.BackColor = System.Drawing.Color.Transparent;
            this.btnTransQueryHK.CustomTheme = false;
            this.btnTransQueryHK.Location = new System.Drawing.Point(686, 9);
            this.btnTransQueryHK.Name = "btnTransQueryHK";
            this.btnTransQueryHK.Size = new System.Drawing.Size(57, 23);
            this.btnTransQueryHK.TabIndex = 3;
            this.btnTransQueryHK.Text = "查询";
            this.btnTransQueryHK.UseVisualStyleBackColor = false;
            this.btnTransQueryHK.Click += new System.EventHandler(this.btnTransQueryHK_Click);
            // 
            // dtpTransEndDateHK
            // 
            this.dtpTransEndDateHK.LabelText = "终止日期";
            this.dtpTransEndDateHK.Location = new System.Drawing.Point(231, 11);
            this.dtpTransEndDateHK.Name = "dtpTransEndDateHK";
            this.dtpTransEndDateHK.Size = new System.Drawing.Size(220, 21);
            this.dtpTransEndDateHK.TabIndex = 1;
            this.dtpTransEndDateHK.Value = new System.DateTime(2016, 10, 26, 15, 54, 49, 554);
            this.dtpTransEndDateHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTransEndDateHK_KeyDown);
            // 
            // dtpTransStartDateHK
            // 
            this.dtpTransStartDateHK.LabelText = "起始日期";
            this.dtpTransStartDateHK.LoadTodayEachTime = false;
            this.dtpTransStartDateHK.Location = new System.Drawing.Point(7, 11);
            this.dtpTransStartDateHK.Name = "dtpTransStartDateHK";
            this.dtpTransStartDateHK.Size = new System.Drawing.Size(220, 21);
            this.dtpTransStartDateHK.TabIndex = 0;
            this.dtpTransStartDateHK.Value = new System.DateTime(2015, 6, 15, 16, 58, 9, 53);
            this.dtpTransStartDateHK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTransStartDateHK_KeyDown);
            // 
            // UCTransferHK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelTransferHK);
            this.Name = "UCTransferHK";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTransferHK.ResumeLayout(false);
            this.hsPanel30.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQueryHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentHisToryQueryHKView)).EndInit();
            this.hsPanel32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransTypeHK)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
