/*
 * Displays fund subscription rows in a read-only DevExpress grid, rewrites the display text of
 * time, date, status and money columns as each cell is drawn, and turns user clicks into a row
 * handle passed to the shenGouFund delegate. Three paths lead to that delegate: the button of the
 * repository editor, a left double-click inside a row, and a left single-click whose hit column
 * has handle -1. Outside code must assign shenGouFund before any of them fire, because each path
 * calls Invoke on it directly and a null delegate throws NullReferenceException.
 */
using System;
using System.Drawing;
using System.Linq;
using Alnonex.Framework.HSControls;
using System.Windows.Forms;
using Alnonex.Framework.IoC;
using DevExpress.XtraEditors.Controls;
using AddIns_Global_View;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.Communication;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 申购基金
    /// </summary>
    public partial class UCPurchaseFund : UserControl
    {
        /// <summary>
        /// Receives the grid row handle to act on; nothing in this control assigns it.
        /// </summary>
        public shenGouFundDelegate shenGouFund;

        /// <summary>
        /// These properties expose the grid view, grid control and button editor to outside code; a
        /// setter only swaps the field, so events wired in InitializeComponent stay on the old
        /// instance.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvShenGouFundView
        {
            get { return dgvShenGouFundView; }
            set { dgvShenGouFundView = value; }
        }


        public DevExpress.XtraGrid.GridControl DgvShenGouFund
        {
            get { return dgvShenGouFund; }
            set { dgvShenGouFund = value; }
        }


        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdt6
        {
            get { return repositoryItemButtonEdit6; }
            set { repositoryItemButtonEdit6 = value; }
        }


        public UCPurchaseFund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the handle of the first selected row; the RowCount check skips the call when the
        /// grid is empty.
        /// </summary>
        private void repositoryItemButtonEdit6_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (dgvShenGouFundView.RowCount > 0)
            {
                shenGouFund.Invoke(dgvShenGouFundView.GetSelectedRows()[0]);
            }
        }

        /// <summary>
        /// Runs for every cell drawn and changes only DisplayText, so the bound value itself is
        /// untouched; at most one branch matches a given column.
        /// </summary>
        private void dgvShenGouFundView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)//发生时间
        {
            if (e.Column.FieldName == "curr_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            #region 格式化时间和CAE状态
            if (e.Column.FieldName == "init_date")//初始日期
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "cae_apply_status")//CAE申请状态
            {
                e.DisplayText = TradeDataDic.getCaeApplyStatus(Convert.ToString(e.Value));
            }
            #endregion
            #region 格式化返回委托价格，小数点保留两位
            if (e.Column.FieldName == "entrust_price")//委托价格
            {
                // An empty value returns early and keeps the grid's default text. Otherwise any ¥
                // is removed and the number is shown with two decimals, e.g. "¥12.3" becomes 12.3
                // and then "12.30", and 7.456 becomes "7.46". Convert.ToDecimal parses with the
                // current culture and throws FormatException on text that is not a number.
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));

            }
            // Same stripping and two-decimal formatting as the price column, e.g. "-5" shows as
            // "-5.00".
            if (e.Column.FieldName == "lucky_balance") //盈亏金额
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));

            }

            // Same rule again: "¥3" is shown as "3.00".
            if (e.Column.FieldName == "farex") //费用
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = String.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));

            }
            #endregion
        }



        private void dgvShenGouFundView_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit info is computed once from the mouse position and used by both branches below.
            GridHitInfo info = dgvShenGouFundView.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {              
                // A double-click on a header or empty area does nothing; only a hit inside a row
                // passes on the selected row.
                if (info.InRow)
                {
                    shenGouFund.Invoke(dgvShenGouFundView.GetSelectedRows()[0]);                
                }

            }
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (info.Column != null)
                {
                    // Only a hit on a column with handle -1 counts, and only for a non-negative
                    // row handle, i.e. a data row; group rows and invalid hits have negative
                    // handles. This branch passes the clicked row's handle rather than the
                    // selection.
                    if (info.Column.ColumnHandle == -1)
                    {
                        if (info.RowHandle >= 0)
                        {
                            shenGouFund.Invoke(info.RowHandle);
                        }
                    }
                }
            }
        }
    }
}
