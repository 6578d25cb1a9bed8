/*
 * A grid of pending sell orders that the user fills from an Excel file, marks row by row through
 * the bound table's "check" column, and then either deletes or submits. The layout comes from
 * InitializeComponent: a left panel holding ucSell1, two side panels the host can reach through
 * properties, and the grid with its toolbar on the right. The delete and submit handlers read
 * every checked row and pass its fields to the public delegate fields. Those delegates call back
 * into the host, so the host must assign them before the user acts, because the handlers call them
 * directly. Both batch actions set request and response counters on AddIns_Global_View.GlobalData
 * before they issue any request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    public partial class UCPreSell : UserControl
    {
        // 预卖委托代码窗口预卖委托点击事件
        public yuMaiDanOprDelegate yuMaiDanOpr = null;

        // 预卖委托代码窗口刷新事件
        public refreshDelegate refresh = null;

        // 预卖委托代码窗口预卖委托详细事件
        public yuMaiDanDetDelegate yuMaiDanDet = null;

        // 获取OTC品种分类
        public getOtcexchTypeDelegate getOtcexchType = null;

 
        // 预卖委托代码询问事件
        public removeMaiDanOprQueryDelegate removeMaiDanOprQuery = null;

        //预卖委托代码下单事件
        public buyOrderThreadDelegate buyOrderThread = null;


        /// <summary>
        /// Returns the same panel as PanelFenBiYuMaiSell, so setting either property replaces the
        /// field that both of them read.
        /// </summary>
        public hsPanel PnlSplitTransaction
        {
            get { return hsPanelFenBiYuMaiSell; }
            set { hsPanelFenBiYuMaiSell = value; }
        }

        /// <summary>
        /// Exposes hsPanel70, which the designer docks between ucSell1 and the split-detail panel
        /// and leaves without child controls.
        /// </summary>
        public hsPanel PnlQuotation
        {
            get { return hsPanel70; }
            set { hsPanel70 = value; }
        }


        public hsPanel PanelFenBiYuMaiSell
        {
            get { return hsPanelFenBiYuMaiSell; }
            set { hsPanelFenBiYuMaiSell = value; }
        }

        /// <summary>
        /// Like the other properties below, the setter only swaps the private field. The control
        /// tree built by InitializeComponent keeps the old instance, and the designer's event
        /// hookups stay on it.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdt3
        {
            get { return repositoryItemCheckEdit3; }
            set { repositoryItemCheckEdit3 = value; }
        }

        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdt4
        {
            get { return repositoryItemButtonEdit4; }
            set { repositoryItemButtonEdit4 = value; }
        }

        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdt5
        {
            get { return repositoryItemButtonEdit5; }
            set { repositoryItemButtonEdit5 = value; }
        }

        public DevExpress.XtraGrid.GridControl DgvMaiDanSell
        {
            get { return dgvMaiDanSell; }
            set { dgvMaiDanSell = value; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView DgvMaiDanSellView
        {
            get { return dgvMaiDanSellView; }
            set { dgvMaiDanSellView = value; }
        }

        public UCSell PreSell
        {
            get { return ucSell1; }
            set { ucSell1 = value; }
        }

        /// <summary>
        /// 预卖委托构造方法
        /// </summary>
        public UCPreSell()
        {
            // This must run first, because hsPanelFenBiYuMaiSell is created inside
            // InitializeComponent and is null until then.
            InitializeComponent();

            // 根据参数决定是否显示分笔明细面板
            if (!AddIns_Global_View.tradeSystemPara.isShowTradeDetail)
            {
                // The two branches together make the panel's visibility equal to
                // isShowTradeDetail.
                hsPanelFenBiYuMaiSell.Visible = false;
            }
            else
            {
                hsPanelFenBiYuMaiSell.Visible = true;
            }

            


        }

        /// <summary>
        /// This handler serves the in-cell "下单" button. It passes the first selected row handle,
        /// which is not necessarily the row whose button was pressed, and it does nothing when the
        /// view has no rows.
        /// </summary>
        private void repositoryItemButtonEdit4_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (dgvMaiDanSellView.RowCount > 0)
            {
                yuMaiDanOpr(dgvMaiDanSellView, dgvMaiDanSellView.GetSelectedRows()[0]);
            }
        }

        /// <summary>
        /// 自定义明细
        /// </summary>
        private void repositoryItemButtonEdit5_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (dgvMaiDanSellView.RowCount > 0)
            {
                // Gets its row the same way as the "下单" button, from the first entry of
                // GetSelectedRows, and calls the detail delegate instead.
                yuMaiDanDet(dgvMaiDanSellView, dgvMaiDanSellView.GetSelectedRows()[0]);
            }
        }

        #region 数据格式调整
        /// <summary>
        /// 委托时间调整
        /// 委托日期调整
        /// 交易属性调整
        /// 下单价格调整
        /// </summary>
        private void dgvMaiDanSellView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            //委托时间 entrust_time
            if (e.Column.FieldName == "entrust_time")
            {
                // This only changes the displayed text. Sorting, filtering and the values the
                // batch handlers read still use the raw cell value.
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }

            //委托日期 init_date
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            //交易属性 otc_prop
            if (e.Column.FieldName == "otc_prop")
            {
                // Turns the stored attribute code into its readable label through the shared data
                // dictionary.
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }

            //下单价格 entrust_price
            if (e.Column.FieldName == "entrust_price")
            {
                // An empty price keeps the grid's default display text, so no decimal conversion
                // is attempted.
                if (Convert.ToString(e.Value) == "")
                    return;

                string price = Convert.ToString(e.Value);
                // Substring(1) removes only the first character. It assumes the currency sign is
                // at the front, as in "¥12.5", which becomes "12.5".
                if (price.Contains("¥"))
                {
                    price = price.Substring(1, price.Length - 1);
                    e.DisplayText = price;
                }

                // The final format wins over the text set above. For example, "¥12.5" is trimmed
                // to "12.5" and shown as "12.50", and "3" is shown as "3.00".
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(price));
            }

        }
        #endregion

        #region 样式设置
        /// <summary>
        /// 交易属性字体颜色设置
        /// </summary>
        private void dgvMaiDanSellView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative row handles are DevExpress group or special rows and have no data row to
            // colour, so they are skipped.
            if (e.RowHandle < 0)
                return;
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            //交易属性 otc_prop
            string otc_prop = gridView.GetRowCellValue(e.RowHandle, gridView.Columns["otc_prop"]).ToString();
            // Each accepted code appears in two forms, one with the digit zero and one with the
            // letter O. Matching rows get a red foreground. Rows matching neither list keep the
            // default colour.
            if ((otc_prop.Equals("0B0") || otc_prop.Equals("OBO") || otc_prop.Equals("0B") || otc_prop.Equals("OB")))  // 买
            {
                e.Appearance.ForeColor = Color.FromArgb(232, 54, 51);
                e.Appearance.Options.UseForeColor = true;
            }
            else if ((otc_prop.Equals("0S0") || otc_prop.Equals("OSO") || otc_prop.Equals("0S") || otc_prop.Equals("OS")))    // 卖
            {
                // Sell codes get blue, using the same four-spelling pattern that
                // btnSellCheckSell_Click uses to select rows.
                e.Appearance.ForeColor = Color.Blue;
                e.Appearance.Options.UseForeColor = true;
            }
        }
        #endregion

        #region 鼠标操作
        /// <summary>
        /// 针对预买委托
        /// </summary>
        private void dgvMaiDanSellView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This converts the mouse position into the column and row under the cursor, so the
            // handler can route the click by column.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = dgvMaiDanSellView.CalcHitInfo(new Point(e.X, e.Y));

            // Click 为了区分双击
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                if (hitInfo.Column != null)
                {
                    // AbsoluteIndex is the column's position in the view's Columns collection, so
                    // adding columns ahead of this one or reordering that collection changes which
                    // column triggers each action.
                    if (hitInfo.Column.AbsoluteIndex == 9)// 预买委托点击列
                    {
                        // RowHandle is negative when the click lands on a header or on empty
                        // space, and then no delegate is called.
                        if (hitInfo.RowHandle >= 0)
                        {
                            yuMaiDanOpr(dgvMaiDanSellView, hitInfo.RowHandle);
                        }
                    }
                    else if (hitInfo.Column.AbsoluteIndex == 10)// 自定义明细点击列
                    {
                        if (hitInfo.RowHandle >= 0)
                        {
                            yuMaiDanDet(dgvMaiDanSellView, hitInfo.RowHandle);
                        }
                    }
                    else if (hitInfo.Column.AbsoluteIndex == 0)// 选择
                    {
                        if (hitInfo.RowHandle >= 0)
                        {

                        }
                        else
                            return;
                    }
                }
            }
        }
        #endregion

        #region 订单Excel导入
        /// <summary>
        /// 订单Excel导入 按钮事件
        /// </summary>
        private void btnImportSell_Click(object sender, EventArgs e)
        {
            // Delegates to the menu handler. That handler ignores its sender and event arguments,
            // so passing nulls is harmless.
            btnExcelImport_Click(null, null);
        }

        /// <summary>
        /// 订单Excel导入 菜单事件
        /// </summary>
        private void btnExcelImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile1 = new OpenFileDialog();
            openfile1.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            openfile1.FileName = "";
            // If the dialog is cancelled, FileName keeps the empty string set above, and the trim
            // check below ends the import.
            if (openfile1.ShowDialog() == DialogResult.OK)
            {
                openfile1.FileName = openfile1.FileName;
            }
            string tmpDir = openfile1.FileName;
            if (tmpDir.Trim() == "")
                return;

            // 首单调整，增加check列
            List<string> headerName = new List<string> { "check", "entrust_no", "init_date", "entrust_time", "otc_code", "otc_name", "entrust_price", "entrust_amount", "otc_prop" };
            List<string> headerSet = new List<string> { "选择", "订单号", "订单日期", "订单时间", AddIns_Global_View.GlobalData.productName+"代码", AddIns_Global_View.GlobalData.productName+"名称", "下单价格", "下单数量", "交易属性" };

            System.Data.DataTable dt = AddIns_Global_View.tradeBizUnity.GetDataTable(headerName, headerSet, tmpDir);
            // The table is bound only while the outer panel is visible; otherwise the parsed table
            // is discarded.
            if (hsPanelMaiDanSell.Visible)
            {

                dgvMaiDanSell.DataSource = dt;
            }
        }


        #region 样式设置

        /// <summary>
        /// Every toolbar button uses the same hover pair: a dark red background on hover, and
        /// transparent again on leave.
        /// </summary>
        private void btnImportSell_MouseHover(object sender, EventArgs e)
        {
            this.btnImportSell.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnImportSell_MouseLeave(object sender, EventArgs e)
        {
            this.btnImportSell.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion

        #endregion

        #region 批量删除

        /// <summary>
        /// 批量删除
        /// </summary>
        private void btnMaiDanRemoveSell_Click(object sender, EventArgs e)
        {
            // The checkbox scan below treats 0 to RowCount-1 as row handles, which matches data
            // rows only while the view is not grouped. The cast also requires every row's "check"
            // value to be a non-null bool.
            if (dgvMaiDanSellView.RowCount <= 0)
                return;


            List<int> seledFDRows = new List<int>();    // 当前勾选行的list
            DataRow row = null;

            // 收集勾选的行
            for (int i = 0; i < dgvMaiDanSellView.RowCount; i++)
            {
                row = dgvMaiDanSellView.GetDataRow(i);
                bool checkValue = (bool)row["check"];
                if (checkValue)
                {
                    if (!seledFDRows.Contains(i))
                    {
                        seledFDRows.Add(i);
                    }
                }

                row = null;
            }

            if (seledFDRows.Count <= 0)
            {
                MessageUtility.ShowTips("请先勾选待删除的记录。");
                return;
            }

            int count = seledFDRows.Count;
            if (count == 0)
                return;

            // Nothing is deleted unless the user answers Yes. For example, three checked rows
            // produce the prompt text with "3" in it.
            if (MessageUtility.ShowTipsYesNo("您选中了" + count + "条记录，确定要删除吗?") == DialogResult.Yes)
            {
                // 根据选择状态判断本地删除接口
                if (AddIns_Global_View.GlobalData.cresOrJres == "jres")
                {
                    // 批量删除聚源XML文件信息
                    List<string> entrust_noSet1 = new List<string>();//定义一个list，用于以数组形式传递删除委托编号
                    DataRow maiDanRow = null;
                    for (int z = 0; z < count; z++)
                    {
                        maiDanRow = dgvMaiDanSellView.GetDataRow(seledFDRows[z]);
                        string entrust_no = maiDanRow["entrust_no"].ToString();
                        // Rows that share an order number add it only once, so two checked rows
                        // with the same entrust_no lead to a single deletion entry.
                        if (!entrust_noSet1.Contains(entrust_no))
                        {
                            entrust_noSet1.Add(entrust_no);
                        }
                        maiDanRow = null;
                    }

                    if (entrust_noSet1.Count > 0)
                    {
                        AddIns_Global_View.tradeBizUnity.deleteYuMaiDanInfosXML(entrust_noSet1);
                        AddIns_Global_View.GlobalData.showTip("删除成功！");
                        // The grid is reloaded only when at least one order number was collected
                        // and the XML delete has been called.
                        refresh();
                    }

                }
                else//调用删除恒生中间件委托数据
                {
                    dgvMaiDanSellView.Focus();

                    // The expected total is stored and the response tally is zeroed before the
                    // loop issues any removal query.
                    AddIns_Global_View.GlobalData.maiDanRequestRemoveCount = count;
                    AddIns_Global_View.GlobalData.maiDanResponseRemoveCount = 0;

                    string otc_code = "";
                    string otc_exch_id = "";
                    string entrust_no = "";
                    DataRow maiDanRow = null;
                    for (int z = 0; z < count; z++)
                    {
                        maiDanRow = dgvMaiDanSellView.GetDataRow(seledFDRows[z]);

                        otc_code = maiDanRow["otc_code"].ToString();
                        entrust_no = maiDanRow["entrust_no"].ToString();
                        // The exchange type is looked up for each row from its code, and it is
                        // sent together with the order number.
                        otc_exch_id = getOtcexchType(otc_code);


                        // Unlike the XML branch, this loop does not remove duplicates, so every
                        // checked row produces its own query.
                        removeMaiDanOprQuery(entrust_no, otc_exch_id);
                    }

                }
            }
        }

        #region 样式设置

        private void btnMaiDanRemoveSell_MouseHover(object sender, EventArgs e)
        {
            this.btnMaiDanRemoveSell.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnMaiDanRemoveSell_MouseLeave(object sender, EventArgs e)
        {
            this.btnMaiDanRemoveSell.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion

        #endregion

        #region 订单回谢
        /// <summary>
        /// 订单回写
        /// </summary>
        private void btnMaiDanHuiXieSell_Click(object sender, EventArgs e)
        {




            if (dgvMaiDanSellView.RowCount <= 0)
                return;

            List<int> seledFDRows = new List<int>();    // 当前勾选行的list
            DataRow row = null;

            // 收集勾选的行
            for (int i = 0; i < dgvMaiDanSellView.RowCount; i++)
            {
                row = dgvMaiDanSellView.GetDataRow(i);
                bool checkValue = (bool)row["check"];
                if (checkValue)
                {
                    if (!seledFDRows.Contains(i))
                    {
                        seledFDRows.Add(i);
                    }
                }

                row = null;
            }

            if (seledFDRows.Count <= 0)
            {
                MessageUtility.ShowTips("请先勾选待确认下单的记录。");
                return;
            }

            int count = seledFDRows.Count;
            if (count == 0)
                return;

            // Row collection and the empty-selection check work as in the delete handler, but the
            // confirmation asks about placing orders.
            if (MessageUtility.ShowTipsYesNo("您选中了" + count + "条记录，确定要下单吗?") == DialogResult.Yes)
            {
                dgvMaiDanSellView.Focus();

                // As with removal, the request total and the response tally are set before any
                // order data is built or sent.
                AddIns_Global_View.GlobalData.maiDanRequestCount = count;
                AddIns_Global_View.GlobalData.maiDanResponseCount = 0;

                string otc_code = "";
                string otc_exch_id = "";
                string otc_prop = "";
                string entrust_no = "";
                decimal entrust_amoutn = 0;
                decimal entrust_price = 0;

                DataRow maiDan_row = null;
                List<string> dataSet = new List<string>();

                for (int i = 0; i < count; i++)
                {
                    maiDan_row = dgvMaiDanSellView.GetDataRow(seledFDRows[i]);

                    otc_code = maiDan_row["otc_code"].ToString();
                    otc_prop = maiDan_row["otc_prop"].ToString();
                    entrust_no = maiDan_row["entrust_no"].ToString();
                    otc_exch_id = getOtcexchType(otc_code);

                    // These are reset on every row so that an empty amount or price cell becomes 0
                    // instead of keeping the previous row's value.
                    entrust_amoutn = 0;
                    entrust_price = 0;

                    if (Convert.ToString(maiDan_row["entrust_amount"]) != "")
                    {
                        entrust_amoutn = Convert.ToDecimal(maiDan_row["entrust_amount"]);
                    }

                    if (Convert.ToString(maiDan_row["entrust_price"]) != "")
                    {
                        // TrimStart('¥') removes any leading currency signs before conversion, so
                        // "¥12.50" becomes 12.50.
                        entrust_price = Convert.ToDecimal(Convert.ToString(maiDan_row["entrust_price"]).TrimStart('¥'));
                    }

                    // The fields are joined in a fixed order: code, exchange type, amount, price,
                    // order number, attribute. For example, "A1", "X", 100, 12.50, "7", "0B" gives
                    // "A1,X,100,12.50,7,0B".
                    string data = otc_code + "," + otc_exch_id + "," + entrust_amoutn + "," + entrust_price + "," + entrust_no + "," + otc_prop;
                    dataSet.Add(data);
                }                
                // 开启线程进行多请求下单
                buyOrderThread(dataSet);

            }
        }

        #region 样式设置
        private void btnMaiDanHuiXieSell_MouseHover(object sender, EventArgs e)
        {
            this.btnMaiDanHuiXieSell.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnMaiDanHuiXieSell_MouseLeave(object sender, EventArgs e)
        {
            this.btnMaiDanHuiXieSell.BackColor = System.Drawing.Color.Transparent;
        }
        #endregion

        #endregion

        #region 全选 反选 选买 选卖
        /// <summary>
        /// 全选
        /// </summary>
        private void btnSellAllCheck_Click(object sender, EventArgs e)
        {
            // Writing to the DataRow updates the bound table directly, and the grid shows the
            // change through data binding.
            if (dgvMaiDanSellView.RowCount <= 0)
                return;

            for (int i = 0; i < dgvMaiDanSellView.RowCount; i++)
            {
                dgvMaiDanSellView.GetDataRow(i)["check"] = true;
            }
        }

        #region 样式设置
        private void btnSellAllCheck_MouseHover(object sender, EventArgs e)
        {
            this.btnSellAllCheck.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnSellAllCheck_MouseLeave(object sender, EventArgs e)
        {
            this.btnSellAllCheck.BackColor = System.Drawing.Color.Transparent;
        }
        #endregion

        /// <summary>
        /// 选买
        /// </summary>
        private void btnSellCheckBuy_Click(object sender, EventArgs e)
        {
            if (dgvMaiDanSellView.RowCount <= 0)
                return;

            DataRow row = null;

            for (int i = 0; i < dgvMaiDanSellView.RowCount; i++)
            {
                row = dgvMaiDanSellView.GetDataRow(i);

                //交易属性 otc_prop
                string otc_prop = row["otc_prop"].ToString();
                // This replaces the current selection rather than adding to it: buy rows are
                // checked and every other row is unchecked.
                if ((otc_prop.Equals("0B0") || otc_prop.Equals("OBO") || otc_prop.Equals("0B") || otc_prop.Equals("OB")))  // 买
                {
                    row["check"] = true;
                }
                else
                {
                    row["check"] = false;
                }


            }


        }

        #region 样式设置
        private void btnSellCheckBuy_MouseHover(object sender, EventArgs e)
        {
            this.btnSellCheckBuy.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnSellCheckBuy_MouseLeave(object sender, EventArgs e)
        {
            this.btnSellCheckBuy.BackColor = System.Drawing.Color.Transparent;
        }
        #endregion

        /// <summary>
        /// 选卖
        /// </summary>
        private void btnSellCheckSell_Click(object sender, EventArgs e)
        {
            if (dgvMaiDanSellView.RowCount <= 0)
                return;

            DataRow row = null;

            for (int i = 0; i < dgvMaiDanSellView.RowCount; i++)
            {
                row = dgvMaiDanSellView.GetDataRow(i);

                //交易属性 otc_prop
                string otc_prop = row["otc_prop"].ToString();
                // This mirrors the buy filter. Sell-coded rows are checked and all others are
                // cleared, so a previous buy selection is lost.
                if ((otc_prop.Equals("0S0") || otc_prop.Equals("OSO") || otc_prop.Equals("0S") || otc_prop.Equals("OS")))  // 卖
                {
                    row["check"] = true;
                }
                else
                {
                    row["check"] = false;
                }


            }


        }

        #region 样式设置
        private void btnSellCheckSell_MouseHover(object sender, EventArgs e)
        {
            this.btnSellCheckSell.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnSellCheckSell_MouseLeave(object sender, EventArgs e)
        {
            this.btnSellCheckSell.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
        /// <summary>
        /// 清空
        /// </summary>
        private void btnSellAllClear_Click(object sender, EventArgs e)
        {
            if (dgvMaiDanSellView.RowCount <= 0)
                return;

            DataRow row = null;

            for (int i = 0; i < dgvMaiDanSellView.RowCount; i++)
            {
                row = dgvMaiDanSellView.GetDataRow(i);

                // Every row is set to false, which leaves the delete and submit handlers with
                // nothing to act on until rows are checked again.
                row["check"] = false;
            }
        }

        #region 样式设置

        private void btnSellAllClear_MouseHover(object sender, EventArgs e)
        {
            this.btnSellAllClear.BackColor = System.Drawing.Color.FromArgb(0xbd, 0x42, 0x42);
        }

        private void btnSellAllClear_MouseLeave(object sender, EventArgs e)
        {
            this.btnSellAllClear.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
        #endregion

    }
}
