/*
 * Connects the buy, quotation and split-transaction panels once the designer has built them, and
 * controls how the holdings grid looks and reacts. The constructor subscribes the quotation
 * panel's clearBuyAndSellFive to the buy panel's event and the buy panel's setBuyPrice to the
 * split panel's event. A global setting then decides whether the split panel shows. Grid handlers
 * colour each row by its income_balance sign, rewrite money columns without a leading ¥ at fixed
 * decimals, and raise the public double-click event for left double-clicks on data rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;

namespace Alnonex.Framework.AddIns
{
    public partial class UCBuyView : UserControl
    {
        public UCBuyView()
        {
            // Must run first, because it creates ucBuy1, ucQuotationPanel1 and
            // ucSplitTransaction1, which the event wiring below dereferences.
            InitializeComponent();
            //行情面板中清空买卖盘五档的事件 
            ucBuy1.clearBuyAndSellFive -= new ClearBuyAndSellFiveDelegate(ucQuotationPanel1.clearBuyAndSellFive);
            // Removing the handler before adding it keeps at most one copy subscribed, so a clear
            // request reaches the quotation panel once.
            ucBuy1.clearBuyAndSellFive += new ClearBuyAndSellFiveDelegate(ucQuotationPanel1.clearBuyAndSellFive);

            //拆分交易面板事件 
            ucSplitTransaction1.setBuyPrice -= new SetBuyPriceDelegate(ucBuy1.setBuyPrice);
            ucSplitTransaction1.setBuyPrice += new SetBuyPriceDelegate(ucBuy1.setBuyPrice);

            // Read once at construction; a later change to isShowTradeDetail does not show or hide
            // the panel already built.
            if (!AddIns_Global_View.tradeSystemPara.isShowTradeDetail)
            {
                ucSplitTransaction1.Visible = false;
            }
            else
            {
                ucSplitTransaction1.Visible = true;
            }
            

        }
        #region dgvholdamountView属性设置
        /// <summary>
        /// Runs for every cell drawn and colours the whole row from that row's income_balance, so
        /// all cells in one row share a colour. It does nothing unless holdRowStyle is set.
        /// </summary>
        private void dgvHoldAmountView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            //股票持仓列表不行切换判断
            if (!AddIns_Global_View.GlobalData.holdRowStyle)
                return; 
            // Negative row handles, such as group rows, have no income_balance value and are
            // skipped.
            if (e.RowHandle >= 0)
            {
                GridView View = sender as GridView;
                string Yккbi = View.GetRowCellValue(e.RowHandle, View.Columns["income_balance"]).ToString();
                decimal Ykbi = new decimal();
                Ykbi = 0;
                // An empty cell leaves the value at 0, so the row keeps the default colour.
                if (Yккbi != "")
                {
                    Ykbi = Convert.ToDecimal(Yккbi);
                }


                // Worked example: "15.2" gives the FromArgb colour, "-3" gives blue, and "0" sets
                // neither, leaving the grid's own foreground.
                if (Ykbi > 0)
                {
                    e.Appearance.ForeColor = Color.FromArgb(232, 54, 51);
                    e.Appearance.Options.UseForeColor = true;
                }
                else if (Ykbi < 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                    e.Appearance.Options.UseForeColor = true;
                }                                    
            }
        }

        /// <summary>
        /// Only the six listed fields are rewritten; every other column keeps the text DevExpress
        /// produced. Each branch parses e.Value, not the display text.
        /// </summary>
        private void dgvHoldAmountView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "cost_price")
            {
                // The return leaves the whole method, which is harmless because a call concerns
                // one column and at most one branch can match.
                if (Convert.ToString(e.DisplayText) == "")
                    return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Worked example: value "¥12.3456" trims to "12.3456" and shows as "12.346"; a
                // value that is not numeric after trimming makes ToDecimal throw.
                e.DisplayText = String.Format("{0:0.000}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance_ratio")
            {
                if (Convert.ToString(e.DisplayText) == "")
                    return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Same trim-and-parse as cost_price but at two decimals, so "¥12.3456" shows as
                // "12.35".
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

            if (e.Column.FieldName == "last_price")
            {
                if (Convert.ToString(e.DisplayText) == "")
                    return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "market_value")
            {
                if (Convert.ToString(e.DisplayText) == "")
                    return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

            if (e.Column.FieldName == "income_balance")
            {
                if (Convert.ToString(e.DisplayText) == "")
                    return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

            if (e.Column.FieldName == "YKBI")
            {
                if (Convert.ToString(e.DisplayText) == "")
                    return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

        }
        #endregion

        /// <summary>
        /// dgvHoldAmountView 表格事件
        /// </summary>
        private void dgvHoldAmountView_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit information is computed from the press point so only presses on a row count, not
            // on headers, footer or empty space.
            GridHitInfo gh = dgvHoldAmountView.CalcHitInfo(new Point(e.X, e.Y));

            // Clicks equals 2 picks the second press of a left double-click.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (gh.InRow)
                {
                    // Raises the public event with null sender and null arguments, so handlers
                    // cannot learn the row from them and must read the focused row from the view.
                    dgvHoldAmountView_DoubleClick.Invoke(null, null);
                }
            }
        }
    }
}
