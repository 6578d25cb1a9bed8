/*
 * Keeps a rolling list of at most ten recent trades built from quote snapshots, shows it newest
 * first, colours it and passes a clicked price to the host's buy or sell handler.
 * setSplitTransactionColumn(QuoteData) asks getSendDT for a new row; getSendDT uses the grid's
 * current DataSource as its store, re-sorts it ascending by ID, appends one row and trims the
 * oldest. The result is then re-sorted descending and bound again. Cell colours are applied in
 * RowsAdded, and the values read from GlobalData (volume so far, bid/ask, preCLose, curItemID) are
 * shared state owned outside this class.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{

    public partial class UCSplitTransaction : UserControl
    {
        /// <summary>
        /// Both delegates are assigned by the hosting code; the price-cell click handler calls one
        /// of them, chosen by GlobalData.curItemID.
        /// </summary>
        public SetBuyPriceDelegate setBuyPrice;
        public SetSellPriceDelegate setSellPrice;
        public UCSplitTransaction()
        {
            InitializeComponent();
        }

        //设置价格显示颜色
        private void dgvFenBi_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvFenBi.Rows.Count <= 0) return;
            // Every row is recoloured whenever rows are added, not only the new ones, so rebinding
            // a fresh table recolours all of it.
            for (int i = 0; i < dgvFenBi.Rows.Count ; ++i)
            {
                decimal dCurDealPrice = 0;
                String sDirectionIdx = dgvFenBi.Rows[i].Cells["direction"].Value.ToString(); 
                string first = dgvFenBi.Rows[i].Cells["xiaosanjiao"].Value.ToString();
                // An empty price cell leaves dCurDealPrice at 0, and that 0 is still compared with
                // preCLose below.
                if(!Convert.ToString(dgvFenBi.Rows[i].Cells["price"].Value).Equals(""))
                {
                    dCurDealPrice = Convert.ToDecimal(dgvFenBi.Rows[i].Cells["price"].Value);
                }

                // "B" gives red (231,0,0), "S" gives green (0,130,0), and any other value gives
                // the default grey.
                if (sDirectionIdx.Equals("B"))
                {
                    dgvFenBi.Rows[i].Cells["amount"].Style.ForeColor = Color.FromArgb(231,0,0);
                }
                else if (sDirectionIdx.Equals("S"))
                {
                    dgvFenBi.Rows[i].Cells["amount"].Style.ForeColor = Color.FromArgb(0, 130,0);
                }
                else
                {
                    dgvFenBi.Rows[i].Cells["amount"].Style.ForeColor = Color.FromArgb(102,102,102);
                }

                if (first.Equals("▲"))
                {
                    dgvFenBi.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = Color.FromArgb(231, 0, 0);  
                }
                else if (first.Equals("▼"))
                {
                    dgvFenBi.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = Color.FromArgb(0,130,0);  
                }

                // For example, with preCLose 10.00 a price of 10.05 is red, 9.95 is green and
                // 10.00 is grey.
                if (dCurDealPrice > GlobalData.preCLose)
                {
                    dgvFenBi.Rows[i].Cells["price"].Style.ForeColor = Color.FromArgb(231,0,0);
                }
                else if (dCurDealPrice < GlobalData.preCLose)
                {
                    dgvFenBi.Rows[i].Cells["price"].Style.ForeColor = Color.FromArgb(0,130,0);
                }
                else
                {
                    dgvFenBi.Rows[i].Cells["price"].Style.ForeColor = Color.FromArgb(102,102,102);
                }
            }
        }

        private void dgvFenBi_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvFenBi.RowCount <= 0) return;
            // A RowIndex of -1 means the header was clicked, so it is ignored.
            if (e.RowIndex < 0) return;

            string sName = dgvFenBi.Columns[e.ColumnIndex].Name;
            // Only the price column reacts to a click; empty price cells are skipped before
            // Convert.ToDecimal.
            if (sName.Equals("price"))
            {
                string strVal = dgvFenBi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                if (strVal == "")
                    return;
                decimal dealPrice = Convert.ToDecimal(strVal);
                //买入
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.FastBuy || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.ConditionBuy)
                {
                    // curItemID can match at most one of the two lists, so at most one delegate
                    // runs per click.
                    dgvFenBi.Focus();
                    setBuyPrice(dealPrice);
                }
                //卖出
                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.FastSell)
                {
                    dgvFenBi.Focus();
                    setSellPrice(dealPrice);
                }

            }
        }
        
        private void dgvFenBi_Paint(object sender, PaintEventArgs e)
        {
            Rectangle writ = new Rectangle(0, 0, dgvFenBi.Width, dgvFenBi.Height);
            // Draws a 1-pixel solid border in boardColor on all four sides of the grid.
            ControlPaint.DrawBorder(e.Graphics, writ, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid);  
        }

        private void dgvFenBi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Selected cells would otherwise take the grey SelectionForeColor from the designer
            // style and hide the red and green colours set in RowsAdded.
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        private void hsLabel51_Paint(object sender, PaintEventArgs e)
        {
            Rectangle writ = new Rectangle(0, 0, hsLabel51.Width, hsLabel51.Height);
            ControlPaint.DrawBorder(e.Graphics, writ, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid);                 
        }
        /// <summary>
        /// 设置dgvFenbi的样式和属性
        /// </summary>
        public void setSplitTransactionColumn(QuoteData quoteData)
        {
            // A null result means the snapshot held no new single trade, so the grid is left
            // unchanged.
            DataTable dtSend = getSendDT(quoteData);
            if (dtSend == null)
                return;
            // getSendDT works on ascending IDs, and the table is flipped here so the newest trade
            // is shown at the top.
            dtSend = getSortDT(dtSend);
            setDataTableColumn(dgvFenBi);
            dgvFenBi.DataSource = dtSend;
            dgvFenBi.Refresh();
            // direction and ID are bound only for colouring and ordering, so they are hidden again
            // after each binding.
            if (dgvFenBi.Columns.Contains("direction"))
            {
                dgvFenBi.Columns["direction"].Visible = false;
            }
            if (dgvFenBi.Columns.Contains("ID"))
            {
                dgvFenBi.Columns["ID"].Visible = false;
            }
        }

        /// <summary>
        /// 设置dgvFenbi的样式和属性
        /// </summary>
        public void setSplitTransactionColumn(DataTable fenBiDataTable)
        {
            // The supplied table is bound as it is, without the sorting or the ten-row limit that
            // the QuoteData overload applies.
            setDataTableColumn(dgvFenBi);
            dgvFenBi.DataSource = fenBiDataTable;
            dgvFenBi.Refresh();
            if (dgvFenBi.Columns.Contains("direction"))
            {
                dgvFenBi.Columns["direction"].Visible = false;
            }
            if (dgvFenBi.Columns.Contains("ID"))
            {
                dgvFenBi.Columns["ID"].Visible = false;
            }
        }

        /// <summary>
        /// 对datatable进行ID升排序
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable getRrSortDT(DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0)
                return dt;

            DataTable dtSend = dt.Copy();

            // Setting Sort changes the passed table's DefaultView; ToTable then returns a new
            // table in ascending ID order, so its last row has the largest ID.
            DataView dataView = dt.DefaultView;
            //升序排序 
            dataView.Sort = "ID asc";
            //转成新的datatable 
            dtSend = dataView.ToTable();
            return dtSend;
        }
        /// <summary>
        /// 根据行情数据,获取分时成交明细的数据
        /// </summary>
        /// <returns></returns>
        private DataTable getSendDT(QuoteData quoteData)
        {
            if (quoteData == null)
                return null;
            string strTime = tradeBizUnity.dealQuoteSubTime(quoteData.timestamp.ToString());
            // 当期价
            decimal cur = quoteData.last;
            // 成交价
            string price = String.Format("{0:0.00}", cur);

            // 当期成交量
            string amount;
            // For example, vol 5000 with totalTradedVolumeTrade 4800 and lastVol 200 gives amount
            // "200"; if lastVol is 150, or vol is not above the total, no row is produced.
            if ((quoteData.vol - (decimal)AddIns_Global_View.GlobalData.totalTradedVolumeTrade) <= 0)
            {
                return null;
            }
            else if ((quoteData.vol - (decimal)AddIns_Global_View.GlobalData.totalTradedVolumeTrade) !=quoteData.lastVol)
            {
                return null;
            }
            else
            {
                amount = (quoteData.vol - (decimal)AddIns_Global_View.GlobalData.totalTradedVolumeTrade) .ToString();
            }

            // （实时价 <= 买1）：绿色
            // （实时价 >= 卖1）：红色
            string direction = "S";
            // For example, with GlobalData.buypx 10.00 and sellpx 10.02, a last of 10.00 is "S"
            // and 10.02 is "B"; a last of 10.01 is decided against quoteData.buypx, giving "S" if
            // that is 10.01 or more.
            if (quoteData.last <= AddIns_Global_View.GlobalData.buypx)
            {
                direction = "S";
            }
            else if (quoteData.last >= AddIns_Global_View.GlobalData.sellpx)
            {
                direction = "B";
            }
            else // （买1 < 实时价 < 卖1）
            {
                if (quoteData.last <= quoteData.buypx)
                {
                    direction = "S";
                }
                else
                {
                    direction = "B";
                }
            }

            // The grid's bound table serves as the trade history; on the first call an empty table
            // with the expected schema is created.
            DataTable dt = (DataTable)dgvFenBi.DataSource;
            if (dt == null)
            {
                dt = initFenBiDT();              
            }
            // Ascending order is needed so that the last row gives the previous price and the
            // highest ID, and so that RemoveAt(0) below drops the oldest trade.
            dt = getRrSortDT(dt);

            DataRow dr = null;
            decimal preDealPrice = 0;
            int iMaxRecid = 0;
            if (dt.Rows.Count > 0)
            {
                DataRow drPre = dt.Rows[dt.Rows.Count - 1];
                preDealPrice = Convert.ToDecimal(drPre["price"]);
                iMaxRecid = Convert.ToInt32(drPre["ID"]);
            }
            dr = dt.NewRow();
            dr["ID"] = iMaxRecid + 1;
            dr["time"] = strTime;
            dr["price"] = price;
            dr["amount"] = amount;
            dr["direction"] = direction;

            // The first trade has no previous price and gets no arrow; later rows get ▲ or ▼ when
            // the new unrounded price is above or below the stored previous price.
            if (preDealPrice <= 0)
            {
                dr["xiaosanjiao"] = "";
            }
            else
            {
                if (preDealPrice < cur)
                {
                    dr["xiaosanjiao"] = "▲";
                }
                else if (preDealPrice > cur)
                {
                    dr["xiaosanjiao"] = "▼";
                }
                else
                {
                    dr["xiaosanjiao"] = "";
                }
            }

            // The list is capped at ten rows; for example, with IDs 1..10 present, ID 1 is removed
            // and ID 11 is added, leaving 2..11.
            if (dt.Rows.Count < 10)
            {
                dt.Rows.Add(dr);
            }
            else
            {
                dt.Rows.RemoveAt(0);
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// 对datatable进行ID降排序
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable getSortDT(DataTable dt)
        {
            // Works like getRrSortDT but in descending order, returning a new table built from the
            // sorted view.
            if (dt == null || dt.Rows.Count <= 0)
                return dt;

            DataTable dtSend = dt.Copy();

            DataView dataView = dt.DefaultView;
            //降序排序 
            dataView.Sort = "ID desc";
            //转成新的datatable 
            dtSend = dataView.ToTable();
            return dtSend;
        }


        /// <summary>
        /// 设置分时成交datagridview的column
        /// </summary>
        /// <param name="dgv"></param>
        private void setDataTableColumn(DataGridView dgv)
        {
            // The columns are built only once; later calls keep the existing columns, which match
            // the table through DataPropertyName.
            if (dgv.Columns.Count > 0)
                return;
            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.Name = "time";
            column1.Width = 80;
            column1.DataPropertyName = "time";
            dgv.Columns.Add(column1);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.Name = "price";
            column2.Width = 70;
            column2.DataPropertyName = "price";
            column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns.Add(column2);

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.Name = "xiaosanjiao";
            column3.Width = 20;
            column3.DataPropertyName = "xiaosanjiao";
            column3.DefaultCellStyle.Font = new Font("宋体",9);
            column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv.Columns.Add(column3);

            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            column4.Name = "direction";
            // Zero width and the Visible flag below keep the direction code out of view while
            // RowsAdded can still read it.
            column4.Width = 0;
            column4.DataPropertyName = "direction";
            dgv.Columns.Add(column4);

            DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
            column5.Name = "amount";
            column5.Width = 50;
            column5.DataPropertyName = "amount";
            dgv.Columns.Add(column5);

            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            column6.Name = "ID";
            column6.Width = 50;
            column6.DataPropertyName = "ID";
            dgv.Columns.Add(column6);

            if (dgv.Columns.Contains("direction"))
            {
                dgv.Columns["direction"].Visible = false;
            }
            if (dgv.Columns.Contains("ID"))
            {
                dgv.Columns["ID"].Visible = false;
            }
        }


        /// <summary>
        /// 初始化表结构
        /// </summary>
        /// <returns></returns>
        private DataTable initFenBiDT()
        {
            // The column names must match those in setDataTableColumn and getSendDT. Price and
            // amount are stored as strings and parsed back with Convert.ToDecimal, while ID is an
            // int so that the ID sorts are numeric.
            DataTable dtSend = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "time";
            dtSend.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "price";
            dtSend.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "xiaosanjiao";
            dtSend.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "direction";
            dtSend.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "amount";
            dtSend.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = typeof(int);
            dc.ColumnName = "ID";
            dtSend.Columns.Add(dc);
            return dtSend;
        } 

        /// <summary>
        /// Used by both Paint handlers as the border colour; it is public, so the host can change
        /// it.
        /// </summary>
        public Color boardColor = Color.FromArgb(221, 221, 222);
    }
}
