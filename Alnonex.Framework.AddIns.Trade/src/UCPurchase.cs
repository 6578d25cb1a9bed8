/*
 * Hosts three left-docked panels for the host to fill, and a read-only grid that takes the
 * remaining width. A double-click on a grid row goes from dgvShenGouView_MouseDown to
 * dgvShenGouView_DoubleClick. That method reads the focused DataRow, stores applicable_amount in
 * AddIns_Global_View.GlobalData and hands otc_code and issue_price to dgvShenGouViewProce. Date,
 * price and type columns get reformatted display text as cells are drawn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Alnonex.Framework.HSControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 申购界面
    /// </summary>
    public partial class UCPurchase : UserControl
    {
        /// <summary>
        /// Called with otc_code as a string and issue_price as a decimal; it is invoked without a
        /// null check, so the host sets it before rows can be double-clicked.
        /// </summary>
        public dgvShenGouViewProceDelegate dgvShenGouViewProce;

        /// <summary>
        /// PnlSplitTransaction and PanelFenBiBuy both read and write the same hsPanelFenBiBuy
        /// field.
        /// </summary>
        public hsPanel PnlSplitTransaction
        {
            get { return hsPanelFenBiBuy; }
            set { hsPanelFenBiBuy = value; }
        }

        public hsPanel PnlPurchaseBuy
        {
            get { return hsPanel80; }
            set { hsPanel80 = value; }
        }

        public hsPanel PnlPurchaseQuatation
        {
            get { return hsPanel78; }
            set { hsPanel78 = value; }
        }
        public hsPanel PanelFenBiBuy
        {
            get { return hsPanelFenBiBuy; }
            set { hsPanelFenBiBuy = value; }
        }

        #region 申购界面相关

        public GridView DgvShenGouView
        {
            get
            {
                return this.dgvShenGouView;
            }
            set
            {
                this.dgvShenGouView = value;
            }
        }
        public GridControl DgvShenGou
        {
            get { return dgvShenGou; }
            set { dgvShenGou = value; }
        }
        #endregion



        public UCPurchase()
        {
            InitializeComponent();
            // The parameter is read once, at construction; a later change does not show or hide
            // the panel.
            if (!AddIns_Global_View.tradeSystemPara.isShowTradeDetail)
            {
                hsPanelFenBiBuy.Visible = false;
            }
            else
            {
                hsPanelFenBiBuy.Visible = true;
            }
        }

        #region 申购界面方法
        private void dgvShenGouView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {

            if (e.Column.FieldName == "begin_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "issue_price")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    // When the text carries the currency sign, the first character of the raw
                    // value is cut off before formatting, e.g. a value of "¥12.5" becomes "12.50".
                    e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1)));
                    return;
                }
                // Otherwise the value itself is formatted to two places, e.g. 3.456 becomes
                // "3.46".
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));

            }

            if (e.Column.FieldName == "otc_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcType(Convert.ToString(e.Value));
            }
        }

        /// <summary>
        /// 申购界面的鼠标单击事件
        /// </summary>
        private void dgvShenGouView_MouseDown(object sender, MouseEventArgs e)
        {

            GridHitInfo _hitInfo = dgvShenGouView.CalcHitInfo(new Point(e.X, e.Y));

            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (_hitInfo.InRow)
                {
                    dgvShenGouView_DoubleClick(null, null);
                }
            }

        }
        private void dgvShenGouView_DoubleClick(object sender, EventArgs e)
        {
            // Returns early on an empty grid, and below when no DataRow is focused, so neither the
            // global amount nor the delegate is touched.
            if (dgvShenGouView.RowCount <= 0) return;
            DataRow selectedRow = dgvShenGouView.GetFocusedDataRow();

            if (selectedRow == null)
            {
                return;
            }
            else
            {

                clearShenGouPanel();

                // ColumnByName matches the column's Name, not its FieldName; when no such column
                // exists, the global amount keeps its previous value.
                if (dgvShenGouView.Columns.ColumnByName("applicable_amount") != null)
                {
                    AddIns_Global_View.GlobalData.amountShGo = Convert.ToDecimal(selectedRow["applicable_amount"]);
                }

                // Both values come from the raw DataRow, not from the formatted display text.
                dgvShenGouViewProce(Convert.ToString(selectedRow["otc_code"]), Convert.ToDecimal(selectedRow["issue_price"]));
            }
        }

        private void clearShenGouPanel()
        {
        }


        #endregion


    }
}
