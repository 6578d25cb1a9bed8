/*
 * Shows orders in a grid and cancels them in batches. Each cancel button builds a list of
 * "entrust_no" strings from the rows it picks: the checked rows, rows whose "otc_prop" matches a
 * buy or a sell code, or every row. When tradeSystemPara.isCancleTip is on, the user must confirm
 * first. The handler then sets GlobalData.isManyCancleReruest and GlobalData.cancleDanRequestCount
 * and passes the list to the public cancleOrderThread delegate. The selection buttons only rewrite
 * the bool "check" column of the bound rows. A left double-click on a row raises
 * dgvRevokeDealView_DoubleClickEventHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.HSControls;
using System.Data;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 撤单控件
    /// </summary>
    public partial class UCRevoke : UserControl
    {
        #region 读写属性
        /// <summary>
        /// Exposes the check editor created in InitializeComponent. The setter only reassigns the
        /// field, so the grid keeps the editor it registered in its RepositoryItems.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemChk4
        {
            get { return repositoryItemCheckEdit4; }
            set { repositoryItemCheckEdit4 = value; }
        }

        /// <summary>
        /// 撤单窗口表格
        /// </summary>
        public DevExpress.XtraGrid.GridControl DgvRevokeDeal
        {
            get { return dgvRevokeDeal; }
            set { dgvRevokeDeal = value; }
        }

        /// <summary>
        /// 撤单窗口表格
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvRevokeDealView
        {
            get { return dgvRevokeDealView; }
            set { dgvRevokeDealView = value; }
        }

	
	#endregion

        #region 成员变量
        /// <summary>
        /// Raised from dgvRevokeDealView_MouseDown with null sender and null args, so handlers get
        /// no row or position and must read the focused row themselves.
        /// </summary>
        public event EventHandler dgvRevokeDealView_DoubleClickEventHandler;
	    #endregion

        #region 构造函数

        public UCRevoke()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 界面数据格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRevokeDealView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Changes only the shown text; the cell values stay raw. Time, status and property
            // columns are rendered through the shared helper and dictionary lookups.
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_status")//委托状态
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getEntrustStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "otc_prop")//委托属性
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
            // Empty values and "-" keep the grid's default text. Any other value has its "¥"
            // removed and is shown with two decimals. For example, "¥12.5" becomes "12.50" and "8"
            // becomes "8.00".
            if (e.Column.FieldName == "entrust_price")
            {
                if (Convert.ToString(e.Value) == "" || Convert.ToString(e.Value) == "-")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));
            }
            if (e.Column.FieldName == "business_price")
            {
                // "-" is passed through unformatted here, as for entrust_price above.
                if (Convert.ToString(e.Value) == "" || Convert.ToString(e.Value) == "-")
                    return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).Replace("¥", "")));
            }
        }

        /// <summary>
        /// 撤单窗口列表双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRevokeDealView_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit test runs on every mouse-down. The event fires only for a left-button press
            // with Clicks == 2 whose point lies inside a row, so clicks on the header or empty
            // space are ignored.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo grdInfo = dgvRevokeDealView.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (grdInfo.InRow)
                {
                    dgvRevokeDealView_DoubleClickEventHandler(null, null);
                }
            }
        }
        #endregion
        
        #region 私有成员
        /// <summary>
        /// 撤单全局变量 
        /// </summary>
        public cancleOrderThreadDelegate cancleOrderThread;

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancleAllCheck_Click(object sender, EventArgs e)
        {
            // Loops over view row handles 0..RowCount-1 and writes true into each underlying
            // DataRow's "check" column, so the column must exist in the bound table.
            if (dgvRevokeDealView.RowCount <= 0)
                return;
            for (int cancleDealRow = 0; cancleDealRow < dgvRevokeDealView.RowCount; cancleDealRow++)
            {
                dgvRevokeDealView.GetDataRow(cancleDealRow)["check"] = true;
            }
           
           
        }

        /// <summary>
        /// Shared by the select-all, invert and clear buttons, which is why it works from sender
        /// instead of a named field; the leave handler below undoes the color.
        /// </summary>
        private void btnCancleAllCheck_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            hsButton btn = sender as hsButton;
            btn.BackColor = Color.FromArgb(189, 66, 66);
        }

        private void btnCancleAllCheck_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            hsButton btn = sender as hsButton;
            btn.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Flips each row's "check" value. The cast assumes every row holds a bool there, so a row
        /// with no value would make the cast throw.
        /// </summary>
        private void btnCancleOppositeCheck_Click(object sender, EventArgs e)
        {
            if (dgvRevokeDealView.RowCount <= 0)
                return;
            bool flag = false;
         for (int cancleDealRow = 0; cancleDealRow < dgvRevokeDealView.RowCount; cancleDealRow++)
            {
                flag = (bool)this.dgvRevokeDealView.GetDataRow(cancleDealRow)["check"];
                if (flag)
                {
                    this.dgvRevokeDealView.GetDataRow(cancleDealRow)["check"] = false;
                }
                else
                {
                    this.dgvRevokeDealView.GetDataRow(cancleDealRow)["check"] = true;
                }
            }
        }

        /// <summary>
        /// Unchecks every row through the same handle loop as select-all.
        /// </summary>
        private void btnCancleAllClear_Click(object sender, EventArgs e)
        {
            if (dgvRevokeDealView.RowCount <= 0)
                return;
            for (int cancleDealRow = 0; cancleDealRow < dgvRevokeDealView.RowCount; cancleDealRow++)
            {
                dgvRevokeDealView.GetDataRow(cancleDealRow)["check"] =false;
            }

        }
        /// <summary>
        /// Collects the handles of checked rows, shows a tip if none are checked, otherwise
        /// confirms and sends their entrust numbers.
        /// </summary>
        private void btnCancleSingle_Click(object sender, EventArgs e)
        {
            if (dgvRevokeDealView.RowCount <= 0)
            {
                return;
            }
            DataRow singleRow = null;
            List<int> cancelist = new List<int>();
            string prop = "";
            // 获取所有勾选的记录
            for (int cancleDealRow = 0; cancleDealRow < dgvRevokeDealView.RowCount; cancleDealRow++)
            {
                singleRow = dgvRevokeDealView.GetDataRow(cancleDealRow);
                bool result = (bool)singleRow["check"];
                if (result)
                {
                    if (!cancelist.Contains(cancleDealRow))
                    {
                        cancelist.Add(cancleDealRow);
                    }
                }
                singleRow = null;
            }
          
            if (cancelist.Count == 0)
            {
                GlobalData.showTip("你没有勾选需要撤单的记录，不能撤单。");
            }
            else
            {
                bool isTip = false;
                if (tradeSystemPara.isCancleTip)
                {
                    isTip = MessageUtility.ShowTipsYesNo("您确定要对该" + cancelist.Count + "条记录进行撤单吗？") == System.Windows.Forms.DialogResult.Yes;
                }
                // Goes ahead when confirmation is off, or when it is on and the user chose Yes.
                // With isCancleTip true and No chosen, isTip is false and nothing is sent.
                if (tradeSystemPara.isCancleTip && isTip || !tradeSystemPara.isCancleTip)
                {
                    //判断并发发送撤单请求的次数
                    GlobalData.isManyCancleReruest = true;
                    // The global flag and request count are set before the delegate runs, so
                    // whatever reads them sees the size of this batch. With 3 checked rows the
                    // count is 3.
                    GlobalData.cancleDanRequestCount = cancelist.Count;

                    List<string> entrustNoList = new List<string>();
                    DataRow dr = null;
                    for (int i = 0; i < cancelist.Count; i++)
                    {
                        try
                        {
                            // Handles are re-read after the dialog. The list keeps the order in
                            // which rows appear in the view.
                            dr = dgvRevokeDealView.GetDataRow(cancelist[i]);
                            entrustNoList.Add(Convert.ToString(dr["entrust_no"]));

                        }
                        catch (Exception Ex)
                        {

                        }
                    }
                    //需要传一个list进去
                    cancleOrderThread(entrustNoList);
                }
            }
            
        }
        /// <summary>
        /// The hover and leave handlers for the four cancel buttons each recolor their own named
        /// button rather than the sender.
        /// </summary>
        private void btnCancleSingle_MouseHover(object sender, EventArgs e)
        {
            btnCancleSingle.BackColor = Color.FromArgb(189, 66, 66);
        }

        private void btnCancleSingle_MouseLeave(object sender, EventArgs e)
        {
            btnCancleSingle.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Picks rows by their raw "otc_prop" code rather than by the check column, so it ignores
        /// what the user has checked.
        /// </summary>
        private void btnCancleAllBuy_Click(object sender, EventArgs e)
        {
            if (dgvRevokeDealView.RowCount <= 0)
                return;
            List<int> cancelAllBuy = new List<int>();
            string prop = "";
            for (int cancleDealRow = 0; cancleDealRow < dgvRevokeDealView.RowCount; cancleDealRow++)
            {
                prop = Convert.ToString(dgvRevokeDealView.GetDataRow(cancleDealRow)["otc_prop"]);
                // The match is an exact, case-sensitive comparison against these four literal
                // codes; any other code, including null converted to "", is skipped.
                if (prop.Equals("0B0") || prop.Equals("OBO") || prop.Equals("0B")||prop.Equals("OB"))
                {
                    cancelAllBuy.Add(cancleDealRow);

                }
            }
            if (cancelAllBuy.Count <= 0)
            {
                GlobalData.showTip("没有任何买入记录！");
            }
            else
            {
                bool isTip = false;
                if (tradeSystemPara.isCancleTip)
                {
                    isTip = MessageUtility.ShowTipsYesNo("您确定要对该" + cancelAllBuy.Count + "条买入记录进行撤单吗？") == System.Windows.Forms.DialogResult.Yes;
                }
                // Same confirmation rule as the checked-row cancel. The prompt shows how many buy
                // rows matched.
                if (tradeSystemPara.isCancleTip && isTip || !tradeSystemPara.isCancleTip)
                {
                    //判断并发发送撤单请求的次数
                    GlobalData.isManyCancleReruest = true;
                    GlobalData.cancleDanRequestCount = cancelAllBuy.Count;
                    DataRow dt = null;
                    List<string> entrustNoList = new List<string>();
                    for (int i = 0; i < cancelAllBuy.Count; i++)
                    {
                        try
                        {
                            dt = dgvRevokeDealView.GetDataRow(cancelAllBuy[i]);
                            entrustNoList.Add(Convert.ToString(dt["entrust_no"]));

                        }
                        catch (Exception Ex)
                        {

                        }
                    }
                    //需要传一个list进去
                    cancleOrderThread(entrustNoList);
                }
            }
          
        }

        private void btnCancleAllBuy_MouseHover(object sender, EventArgs e)
        {
            btnCancleAllBuy.BackColor = Color.FromArgb(189, 66, 66);
        }

        private void btnCancleAllBuy_MouseLeave(object sender, EventArgs e)
        {
            btnCancleAllBuy.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Cancels every row in the view without looking at "check" or "otc_prop". The count sent
        /// to GlobalData is RowCount, and the prompt omits the number.
        /// </summary>
        private void btnCancleAll_Click(object sender, EventArgs e)
        {
            if (dgvRevokeDealView.RowCount <= 0)
                return;
            bool isTip = false;
            if (tradeSystemPara.isCancleTip)
            {
                isTip = MessageUtility.ShowTipsYesNo("您确定要对所有记录进行撤单吗？") == System.Windows.Forms.DialogResult.Yes;
            }
            if (tradeSystemPara.isCancleTip && isTip || !tradeSystemPara.isCancleTip)
            {
                //判断并发发送撤单请求的次数
                AddIns_Global_View.GlobalData.isManyCancleReruest = true;
                AddIns_Global_View.GlobalData.cancleDanRequestCount = dgvRevokeDealView.RowCount;

                List<string> entrustNoList = new List<string>();
                DataRow dr = null;
                for (int i = 0; i < dgvRevokeDealView.RowCount; i++)
                {
                    try
                    {
                        dr = dgvRevokeDealView.GetDataRow(i);
                        entrustNoList.Add(Convert.ToString(dr["entrust_no"]));

                    }
                    catch (Exception Ex)
                    {

                    }
                }
                //需要传一个list进去
                cancleOrderThread(entrustNoList);
            }
        }

        private void btnCancleAll_MouseHover(object sender, EventArgs e)
        {
            btnCancleAll.BackColor = Color.FromArgb(189, 66, 66);
        }

        private void btnCancleAll_MouseLeave(object sender, EventArgs e)
        {
            btnCancleAll.BackColor = Color.Transparent;
        }
        
        /// <summary>
        /// Mirror of the buy handler, using the four sell codes below; no match shows a tip instead
        /// of sending an empty list.
        /// </summary>
        private void btnCancleAllSell_Click(object sender, EventArgs e)
        {
            if (dgvRevokeDealView.RowCount <= 0)
                return;
            List<int> cancelAllSell = new List<int>();
            string prop = "";
            for (int cancleDealRow = 0; cancleDealRow < dgvRevokeDealView.RowCount; cancleDealRow++)
            {
                prop = Convert.ToString(dgvRevokeDealView.GetDataRow(cancleDealRow)["otc_prop"]);
                if (prop.Equals("0S0") || prop.Equals("OSO") || prop.Equals("0S") || prop.Equals("OS"))
                {
                    cancelAllSell.Add(cancleDealRow);

                }
            }
            if (cancelAllSell.Count <= 0)
            {
                GlobalData.showTip("没有任何卖出记录！");
            }
            else
            {
                bool isTip = false;
                if (tradeSystemPara.isCancleTip)
                {
                    isTip = MessageUtility.ShowTipsYesNo("您确定要对该" + cancelAllSell.Count + "条卖出记录进行撤单吗？") == System.Windows.Forms.DialogResult.Yes;
                }
                // Proceeds only when confirmation is off or the user chose Yes, then sends the
                // collected entrust numbers in view order.
                if (tradeSystemPara.isCancleTip && isTip || !tradeSystemPara.isCancleTip)
                {
                    DataRow dt = null;

                    //判断并发发送撤单请求的次数
                    AddIns_Global_View.GlobalData.isManyCancleReruest = true;
                    AddIns_Global_View.GlobalData.cancleDanRequestCount = cancelAllSell.Count;
                    List<string> entrustNoList = new List<string>();
                    for (int i = 0; i < cancelAllSell.Count; i++)
                    {
                        try
                        {
                            dt = dgvRevokeDealView.GetDataRow(cancelAllSell[i]);
                            entrustNoList.Add(Convert.ToString(dt["entrust_no"]));

                        }
                        catch (Exception Ex)
                        {

                        }
                    }
                    //需要传一个list进去
                    cancleOrderThread(entrustNoList);
                }
            }
            
        }

        private void btnCancleAllSell_MouseHover(object sender, EventArgs e)
        {
            btnCancleAllSell.BackColor = Color.FromArgb(189, 66, 66);
        }

        private void btnCancleAllSell_MouseLeave(object sender, EventArgs e)
        {
            btnCancleAllSell.BackColor = Color.Transparent;
        }
        #endregion
        
    }
}
