/*
 * Shows a grid of pending orders next to an order-entry control, and passes every trading action
 * to delegates that the owner assigns. Rows reach the grid either from the owner, through the
 * exposed grid properties, or from a spreadsheet through the import button. Each row carries a
 * boolean "check" cell: the selection buttons rewrite it, and the delete and confirm buttons read
 * it. Delete and confirm collect the checked rows by index and ask the user to confirm. Delete
 * then either removes rows locally and refreshes, or calls removeMaiDanOprQuery once per row;
 * confirm bundles rows into comma-joined strings for buyOrderThread. Global settings in
 * AddIns_Global_View decide panel visibility, display formatting and which delete path runs.
 */
using DevExpress.XtraGrid.Views.Base;
using Alnonex.Framework.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    public partial class UCPreBuy : UserControl
    {

        #region 从外部引用的dgvMaiDanBuy类型变量
        /// <summary>
        /// Maps an otc_code to its exchange type string; both delete and confirm call it once per
        /// checked row. Like every delegate field here it starts null, so the owner must assign it
        /// before those buttons are used, or Invoke throws NullReferenceException.
        /// </summary>
        public getOtcexchTypeDelegate getOtcexchType = null;

        /// <summary>
        /// Invoked once, with no arguments, after the local delete path has removed entries.
        /// </summary>
        public refreshDelegate refresh = null;

        /// <summary>
        /// Receives the entrust_no and the exchange type of each checked row on the non-local
        /// delete path, in one call per row.
        /// </summary>
        public removeMaiDanOprQueryDelegate removeMaiDanOprQuery = null;

        /// <summary>
        /// Receives the whole batch of comma-joined order strings in a single call from the confirm
        /// button.
        /// </summary>
        public buyOrderThreadDelegate buyOrderThread = null;

        /// <summary>
        /// Receives the grid view and a row handle. It fires from the row's order button and from a
        /// single left click on the column at absolute index 9.
        /// </summary>
        public yuMaiDanOprDelegate yuMaiDanOpr = null;

        /// <summary>
        /// Takes the same arguments as yuMaiDanOpr. It fires from the row's detail button and from
        /// a click on the column at absolute index 10.
        /// </summary>
        public yuMaiDanDetDelegate yuMaiDanDet = null;

        /// <summary>
        /// Exposes the tick panel beside the entry control; PanelFenBiYuMaiBuy wraps the same
        /// field. The setter only swaps the field reference: the control placed in the layout by
        /// InitializeComponent stays where it is.
        /// </summary>
        public Alnonex.Framework.HSControls.hsPanel PnlSplitTransaction
        {
            get
            {
                return this.hsPanelFenBiYuMaiBuy;
            }
            set
            {
                this.hsPanelFenBiYuMaiBuy = value;
            }
        }

        /// <summary>
        /// Exposes the panel between the entry control and the tick panel, which has no child
        /// controls of its own.
        /// </summary>
        public Alnonex.Framework.HSControls.hsPanel PnlQuotation
        {
            get
            {
                return this.hsPanel65;
            }
            set
            {
                this.hsPanel65 = value;
            }
        }

        public Alnonex.Framework.HSControls.hsPanel PanelFenBiYuMaiBuy
        {
            get
            {
                return hsPanelFenBiYuMaiBuy;
            }
            set
            {
                hsPanelFenBiYuMaiBuy = value;
            }
        }

        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdt2
        {
            get
            {
                return repositoryItemCheckEdit2;
            }
            set
            {
                repositoryItemCheckEdit2 = value;
            }
        }
        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdt2
        {
            get
            {
                return repositoryItemButtonEdit2;
            }
            set
            {
                repositoryItemButtonEdit2 = value;
            }
        }
        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdt3
        {
            get
            {
                return repositoryItemButtonEdit3;
            }
            set
            {
                repositoryItemButtonEdit3 = value;
            }
        }
        /// <summary>
        /// Lets the owner bind data and define columns. The handlers below read the fields check,
        /// otc_prop, otc_code, entrust_no, entrust_amount and entrust_price, so any bound table
        /// must supply them.
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvMaiDanBuy
        {
            get
            {
                return dgvMaiDanBuy;
            }
            set
            {
                dgvMaiDanBuy = value;
            }
        }
        public DevExpress.XtraGrid.Views.Grid.GridView DgvMaiDanBuyView
        {
            get
            {
                return dgvMaiDanBuyView;
            }
            set
            {
                dgvMaiDanBuyView = value;
            }
        }

        /// <summary>
        /// Exposes the entry control that fills the leftmost panel.
        /// </summary>
        public UCBuy PreBuy
        {
            get
            {
                return ucBuy1;
            }
            set
            {
                ucBuy1 = value;
            }
        }
        #endregion


        /// <summary>
        /// The flag is read once, here, so changing it later has no effect on an existing instance.
        /// When the tick panel is hidden, the fill-docked grid panel widens into the freed space.
        /// </summary>
        public UCPreBuy()
        {
            InitializeComponent();
            //是否显示成交量明细tick bar
            if (!AddIns_Global_View.tradeSystemPara.isShowTradeDetail)
            {
                this.hsPanelFenBiYuMaiBuy.Visible = false;
            }
            else
            {
                this.hsPanelFenBiYuMaiBuy.Visible = true;
            }
        }




        #region 护套窗口事件响应程序
        private void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts on the first entry of GetSelectedRows, not necessarily on the row whose button was
        /// pressed. An empty grid skips the call.
        /// </summary>
        private void repositoryItemButtonEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //下单
            if (dgvMaiDanBuyView.RowCount > 0)
            {
                yuMaiDanOpr.Invoke(dgvMaiDanBuyView, dgvMaiDanBuyView.GetSelectedRows()[0]);
            }
        }

        /// <summary>
        /// Takes its row the same way as the order button above, through the first selected row.
        /// </summary>
        private void repositoryItemButtonEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //预买明细
            if (dgvMaiDanBuyView.RowCount > 0)
            {
                yuMaiDanDet.Invoke(dgvMaiDanBuyView, dgvMaiDanBuyView.GetSelectedRows()[0]);
            }
        }

        /// <summary>
        /// Runs for each displayed cell and rewrites only four fields; other columns keep the
        /// grid's own text. Date and time are formatted by tradeBizUnity, and otc_prop is replaced
        /// by its label from TradeDataDic.
        /// </summary>
        private void dgvMaiDanBuyView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));

            }

            if (e.Column.FieldName == "otc_prop")
            {
                string value = Convert.ToString(e.Value);
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(value);
            }
            if (e.Column.FieldName == "entrust_price")
            {
                // Convert.ToString returns "" for null and DBNull, so empty cells keep their
                // default text and never reach Convert.ToDecimal below.
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Prices are shown with two decimals; for example, 12.5 shows as "12.50". The
                // text after any currency sign must parse as a decimal or this throws.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }

        private void dgvMaiDanBuyView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative handles belong to group rows and other non-data rows, which have no
            // otc_prop value to read.
            if (e.RowHandle < 0) return;
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // The value is read from the row, not from the cell being drawn, so every cell in a
            // row takes the same colour. For example, otc_prop "0B" paints all cells of that row
            // in RGB(232,54,51).
            string otcProp = ((object)View.GetRowCellValue(e.RowHandle, View.Columns["otc_prop"])).ToString();
            // Both the digit-zero and the letter-O spellings match. The select-buy and select-sell
            // buttons test the same two sets, so the rows they check are exactly the rows drawn
            // red and blue.
            if (otcProp.Equals("0B0") || otcProp.Equals("OBO") || otcProp.Equals("0B") || otcProp.Equals("OB"))
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(232, 54, 51); ;
                e.Appearance.Options.UseForeColor = true;
            }
            else if (otcProp.Equals("0S0") || otcProp.Equals("OSO") || otcProp.Equals("0S") || otcProp.Equals("OS"))
            {
                e.Appearance.ForeColor = Color.Blue; ;
                e.Appearance.Options.UseForeColor = true;
            }
        }

        private void dgvMaiDanBuyView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only single left clicks do anything. Clicks on the header yield a negative row
            // handle and return before any delegate runs.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = dgvMaiDanBuyView.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left & e.Clicks == 1)
            {
                if (info.Column != null)
                {
                    // Columns are matched by AbsoluteIndex, so inserting or reordering columns in
                    // the bound view changes which click fires which delegate. Column moving is
                    // switched off in the designer.
                    if (info.Column.AbsoluteIndex == 9)//预买
                    {
                        if (info.RowHandle < 0) return;
                        yuMaiDanOpr.Invoke(dgvMaiDanBuyView, info.RowHandle);

                    }
                    else if (info.Column.AbsoluteIndex == 10)//预买明细
                    {
                        if (info.RowHandle < 0) return;
                        yuMaiDanDet.Invoke(dgvMaiDanBuyView, info.RowHandle);

                    }
                    else if (info.Column.AbsoluteIndex == 0)//预买选择框
                    {
                        if (info.RowHandle < 0) return;
                    }
                }
            }
        }


        private void btnExcelImport_Click(object sender, EventArgs e)
        {
            //导入excel
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            dlg.FileName = "";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.FileName = dlg.FileName;
            }
            // A cancelled dialog leaves FileName as the empty string set above, so the method
            // returns before reading any file.
            string temFileName = dlg.FileName;
            if (temFileName.Trim() == "") return;

            //1.根据列获取excel数据
            List<string> excelCols = new List<string>() { "check", "entrust_no", "init_date", "entrust_time", "otc_code"
            , "otc_name", "entrust_price", "entrust_amount", "otc_prop"};
            //预买列对应的中文名
            List<string> ColName = new List<string>() { "选择", "订单号", "订单日期", "订单时间", AddIns_Global_View.GlobalData.productName + "代码"
            , AddIns_Global_View.GlobalData.productName + "名称", "下单价格", "下单数量", "交易属性"};

            // excelCols and ColName are built in parallel, nine entries each, with a column's key
            // and its caption at the same index. A change to one list needs the matching change at
            // the same position in the other.
            DataTable tbExcel = AddIns_Global_View.tradeBizUnity.GetDataTable(excelCols, ColName, temFileName);
            //2.导入excel中的数据
            if (this.hsPanelMaiDanBuy.Visible)
            {
                // The table replaces the grid's whole data source instead of appending to it. If
                // the outer panel is hidden, the table read from the file is dropped.
                this.dgvMaiDanBuy.DataSource = tbExcel;
            }
        }

        private void btnMaiDanRemoveBuy_Click(object sender, EventArgs e)
        {
            //删除
            if (dgvMaiDanBuyView.RowCount <= 0) return;
            //1.判断是否有勾选的记录
            List<int> selectindex = new List<int>();
            DataRow datarow = null;
            int existCount;
            //判断是否有勾选的记录
            for (int i = 0; i < dgvMaiDanBuyView.RowCount; i++)
            {
                datarow = dgvMaiDanBuyView.GetDataRow(i);
                // The cast requires every row's check cell to hold a bool. An imported sheet's
                // blank cell comes in as false (tradeBizUnity.GetDataTable).
                bool bool_selected = (bool)datarow["check"];
                if (bool_selected == true)
                {
                    if (!selectindex.Contains(i))
                    {
                        selectindex.Add(i);
                    }
                }
                datarow = null;
            }//end for

            // Indices are collected before any prompt so that the confirmation can state the
            // count; for example, three checked rows produce a message with 3.
            if (selectindex.Count <= 0)
            {
                //1.2提示没有选中的记录
                Alnonex.Framework.HSControls.MessageUtility.ShowTips(@"请先勾选待删除的记录。");
                return;
            }
            existCount = selectindex.Count;
            if (existCount == 0) return;//如果什么都没选，直接返回


            // 2.提示用户是否正确选择
            if (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo(@"您选中了" + existCount + @"条记录，确定要删除吗？") != DialogResult.Yes)
            {
                return;
            }

            // When cresOrJres is "jres", the checked rows are deleted through tradeBizUnity and
            // refresh is invoked. Otherwise a removal request goes out for each row through
            // removeMaiDanOprQuery, and no refresh happens here.
            if (AddIns_Global_View.GlobalData.cresOrJres == "jres")
            {
                //预买
                List<string> delEntrustNos = new List<string>();
                DataRow dr = null;
                for (int j = 0; j < existCount; j++)
                {
                    dr = dgvMaiDanBuyView.GetDataRow(selectindex[j]);
                    string tementrustNo = dr["entrust_no"].ToString();
                    // Duplicates are dropped, so two checked rows that share an entrust_no yield
                    // one entry.
                    if (!delEntrustNos.Contains(tementrustNo))
                    {
                        delEntrustNos.Add(tementrustNo);
                    }
                    dr = null;
                }//end for

                if (delEntrustNos.Count > 0)
                {
                    AddIns_Global_View.tradeBizUnity.deleteYuMaiDanInfosXML(delEntrustNos);
                    AddIns_Global_View.GlobalData.showTip(@"删除成功！");
                    refresh.Invoke();
                }
                return;
            }
            dgvMaiDanBuyView.Focus();

            // Both counters are set before the first request goes out: with 3 checked rows, the
            // request count becomes 3 and the response count 0. This path keeps duplicate
            // entrust_no values, so each checked row is one request.
            AddIns_Global_View.GlobalData.maiDanRequestRemoveCount = existCount;
            AddIns_Global_View.GlobalData.maiDanResponseRemoveCount = 0;

            string temOtcCode = "";
            string temEntrustNo = "";
            string temOtcexchtype = "";
            DataRow drtem = null;
            for (int k = 0; k < existCount; k++)
            {
                drtem = dgvMaiDanBuyView.GetDataRow(selectindex[k]);
                temOtcCode = drtem["otc_code"].ToString();
                temEntrustNo = drtem["entrust_no"].ToString();
                temOtcexchtype = getOtcexchType.Invoke(temOtcCode);
                //去除预买单
                removeMaiDanOprQuery.Invoke(temEntrustNo, temOtcexchtype);

            }//end for
        }

        /// <summary>
        /// Every button in this control uses the same pattern: an RGB(189,66,66) fill while the
        /// pointer hovers, and Transparent again on leave.
        /// </summary>
        private void btnMaiDanRemoveBuy_MouseHover(object sender, EventArgs e)
        {
            btnMaiDanRemoveBuy.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnMaiDanRemoveBuy_MouseLeave(object sender, EventArgs e)
        {
            btnMaiDanRemoveBuy.BackColor = System.Drawing.Color.Transparent;
        }

        private void btnMaiDanHuiXieBuy_Click(object sender, EventArgs e)
        {
            if (dgvMaiDanBuyView.RowCount <= 0)
            {
                return;
            }

            //判断是否有勾选的记录
            List<int> selectindex = new List<int>();
            DataRow dataRow = null;
            int i;
            //判断是否有勾选的记录
            for (i = 0; i < dgvMaiDanBuyView.RowCount; i++)
            {
                dataRow = dgvMaiDanBuyView.GetDataRow(i);
                bool ischecked = (bool)dataRow["check"];
                if (ischecked == true)
                {
                    if (!selectindex.Contains(i))
                    {
                        selectindex.Add(i);
                    }
                }
                dataRow = null;
            }//end for
            if (selectindex.Count <= 0)
            {
                //1.2提示没有选中的记录
                Alnonex.Framework.HSControls.MessageUtility.ShowTips(@"请先勾选待确认下单的记录。");
                return;
            }
            //存在几条记录
            int existCount = selectindex.Count;
            if (existCount == 0) return;//如果什么都没选，直接返回

            // 2.提示用户是否正确选择
            if (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo(@"您选中了" + existCount + @"条记录，确定要下单吗?") != DialogResult.Yes)
            {
                return;
            }
            dgvMaiDanBuyView.Focus();
            // As with delete, both counters are set before sending: the request count to the
            // number of checked rows, the response count to 0.
            AddIns_Global_View.GlobalData.maiDanRequestCount = existCount;
            AddIns_Global_View.GlobalData.maiDanResponseCount = 0;

            string temOtc_code = "";
            string temOtc_exch_type = "";
            string temOtc_prop = "";
            string temEntrust_no = "";
            decimal temEntrust_amount = 0;
            decimal temEntrust_price = 0;
            DataRow dr = null;
            // All checked rows are gathered here and passed to buyOrderThread in one call after
            // the loop, not one call per row.
            List<string> orderListSendData = new List<string>();
            for (int j = 0; j < existCount; j++)
            {
                dr = dgvMaiDanBuyView.GetDataRow(selectindex[j]);
                temOtc_code = dr["otc_code"].ToString();
                temOtc_prop = dr["otc_prop"].ToString();
                temEntrust_no = dr["entrust_no"].ToString();
                // 获取交易品种类型
                temOtc_exch_type = getOtcexchType.Invoke(temOtc_code);
                // A blank amount or price cell leaves the value at 0 for this row.
                temEntrust_amount = 0;
                temEntrust_price = 0;
                if (Convert.ToString(dr["entrust_amount"]) != "")
                {
                    temEntrust_amount = Convert.ToDecimal(dr["entrust_amount"]);
                }
                if (Convert.ToString(dr["entrust_price"]) != "")
                {
                    temEntrust_price = Convert.ToDecimal(Convert.ToString(dr["entrust_price"]).TrimStart('¥'));
                }

                // Fields are joined in the order code, exchange type, amount, price, entrust_no,
                // otc_prop. For example, amount 100 and price "¥12.50" give "...,100,12.50,..."
                // because TrimStart drops the leading currency sign before conversion.
                string orderSendData = temOtc_code + "," + temOtc_exch_type + "," + temEntrust_amount + "," + temEntrust_price + "," + temEntrust_no + "," + temOtc_prop;
                orderListSendData.Add(orderSendData);
            }
            //发送确认下单线程
            buyOrderThread.Invoke(orderListSendData);
        }

        private void btnMaiDanHuiXieBuy_MouseHover(object sender, EventArgs e)
        {
            btnMaiDanHuiXieBuy.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnMaiDanHuiXieBuy_MouseLeave(object sender, EventArgs e)
        {
            btnMaiDanHuiXieBuy.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The write goes to the DataRow of the bound table, so the grid's check column follows it.
        /// </summary>
        private void btnBuyAllCheck_Click(object sender, EventArgs e)//预买全选
        {
            if (dgvMaiDanBuyView.RowCount <= 0) return;
            for (int i = 0; i < dgvMaiDanBuyView.RowCount; i++)
            {
                dgvMaiDanBuyView.GetDataRow(i)["check"] = true;
            }
        }

        private void btnBuyAllCheck_MouseHover(object sender, EventArgs e)
        {
            btnBuyAllCheck.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnBuyAllCheck_MouseLeave(object sender, EventArgs e)
        {
            btnBuyAllCheck.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Replaces the whole selection: matching rows become true and every other row false, so
        /// earlier checks do not survive.
        /// </summary>
        private void btnBuyCheckBuy_Click(object sender, EventArgs e)//选买
        {
            if (dgvMaiDanBuyView.RowCount <= 0) return;
            DataRow dr = null;
            for (int i = 0; i < dgvMaiDanBuyView.RowCount; i++)
            {
                dr = dgvMaiDanBuyView.GetDataRow(i);
                string otcProp = dr["otc_prop"].ToString();
                if (otcProp.Equals("0B0") || otcProp.Equals("OBO") || otcProp.Equals("0B") || otcProp.Equals("OB"))
                {
                    //勾选
                    dr["check"] = true;
                }
                else
                {
                    //不勾选
                    dr["check"] = false;
                }
            }
        }

        private void btnBuyCheckBuy_MouseHover(object sender, EventArgs e)
        {
            btnBuyCheckBuy.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnBuyCheckBuy_MouseLeave(object sender, EventArgs e)
        {
            btnBuyCheckBuy.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Mirrors the select-buy button with the sell set of codes, again clearing every row that
        /// does not match.
        /// </summary>
        private void btnBuyCheckSell_Click(object sender, EventArgs e)
        {
            if (dgvMaiDanBuyView.RowCount <= 0) return;
            DataRow dr = null;
            for (int i = 0; i < dgvMaiDanBuyView.RowCount; i++)
            {
                dr = dgvMaiDanBuyView.GetDataRow(i);
                string otcProp = dr["otc_prop"].ToString();
                if (otcProp.Equals("0S0") || otcProp.Equals("OSO") || otcProp.Equals("0S") || otcProp.Equals("OS"))
                {
                    //勾选
                    dr["check"] = true;
                }
                else
                {
                    //不勾选
                    dr["check"] = false;
                }
            }
        }

        private void btnBuyCheckSell_MouseHover(object sender, EventArgs e)
        {
            btnBuyCheckSell.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnBuyCheckSell_MouseLeave(object sender, EventArgs e)
        {
            btnBuyCheckSell.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Unchecks every row, so delete and confirm find nothing until rows are checked again.
        /// </summary>
        private void btnBuyAllClear_Click(object sender, EventArgs e)
        {
            if (dgvMaiDanBuyView.RowCount <= 0) return;
            DataRow dr = null;
            for (int i = 0; i < dgvMaiDanBuyView.RowCount; i++)
            {
                dr = dgvMaiDanBuyView.GetDataRow(i);
                dr["check"] = false;
            }
        }

        private void btnBuyAllClear_MouseHover(object sender, EventArgs e)
        {
            btnBuyAllClear.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnBuyAllClear_MouseLeave(object sender, EventArgs e)
        {
            btnBuyAllClear.BackColor = System.Drawing.Color.Transparent;
        }
                
        /// <summary>
        /// Uses the same hover highlight as the other buttons.
        /// </summary>
        private void btnExcelImport_MouseHover(object sender, EventArgs e)
        {
            btnExcelImport.BackColor = System.Drawing.Color.FromArgb(189, 66, 66);
        }

        private void btnExcelImport_MouseLeave(object sender, EventArgs e)
        {
            btnExcelImport.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
    }
}
