/*
 * Takes every query result and shows it in the grid for its kind. ShowData clears the status line
 * and passes the table through dealCodeTypeDT. The functionID field then picks a result kind, and
 * for many kinds GlobalData.curItemID plus a grid-built flag pick the view. Most branches repeat
 * one pattern on the UI thread: compare the new table with the grid's current DataSource, rebind
 * only when they differ, and restore the focus from indexCount. Worker-thread calls are marshalled
 * with BeginInvoke, a few kinds call ShowData again synchronously through Invoke, and several
 * branches also set wait handles or GlobalData flags.
 */
using AddIns_Global_View;
using DevExpress.Utils;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Quote;
using Alnonex.Framework.UIFrame;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Linq;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// 回调获取数据
        /// </summary>
        /// <param name="dt"></param>
        private void ShowData(DataTable dt)
        {
            // Entry point for every query result: the status line is cleared first, so it is reset
            // even when the result is null and nothing else happens. After that, functionID picks
            // the grid, and GlobalData.curItemID or a panel flag picks which of several views gets
            // the rows.
            sstUserInfo("");
            // A null table stops here, so every branch below may read dt.Rows without its own null
            // check.
            if (dt == null)
            {
                // This return comes before the try, so a null result skips everything else.
                // dealCodeTypeDT is not called, no wait handle such as isBuyHoldReturnEvent or
                // historyOrderEvent is set, no GlobalData flag changes and no button is
                // re-enabled. A thread waiting on one of those events is therefore not released by
                // a null result; only the status line was cleared.
                return;
            }
            // Any exception thrown below, from a helper, a cast or ToTable, is caught by the empty
            // catch at the end. The rest of that branch is then skipped with no message.
            // Exceptions inside a BeginInvoke delegate run later on the UI thread, outside this
            // try.
            try
            {
                // Every function ID gets the dealCodeTypeDT pass before dispatch, so each grid
                // below receives the processed table rather than the raw response.
                dt = dealCodeTypeDT(dt);
                // Holdings result. The same rows feed the buy, sell, buy-and-sell and holdings
                // views and the two investor panels; only the first matching view is updated.
                if (functionID == 619008)//持仓查询
                {
                    // dataT is a field, not a local. The queued delegates below read it when they
                    // run on the UI thread, not when they are queued. A later holdings result that
                    // arrives before they run is the one they bind.
                    dataT = returnDealDt(dt);
                    // The buy view is refreshed only when its grid has been built, which
                    // buyPanelGrid records. Otherwise the result falls through to the later
                    // conditions.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy && buyPanelGrid) //买入
                    {
                        // The event is signalled as soon as the data arrives, before the grid is
                        // bound. With BeginInvoke the binding happens later, so a waiter released
                        // here cannot rely on the grid already showing the new rows.
                        isBuyHoldReturnEvent.Set();
                        // Query results can arrive on a worker thread. Control properties are only
                        // touched on the UI thread, through BeginInvoke.
                        if (this.ucTrade1.DgvHoldAmount.InvokeRequired == true)
                        {
                            // BeginInvoke only queues the work, so ShowData returns before the
                            // grid changes.
                            BeginInvoke(new Action(() =>
                            {
                                // The table now bound to the grid is the one compared against the
                                // new result.
                                DataTable schema = (DataTable)this.ucTrade1.DgvHoldAmount.DataSource;

                                // flag stays false when the grid has no table yet, so the first
                                // result is always bound.
                                bool flag = false;
                                // The delegate reads the grid's DataSource when it runs, not when
                                // it was queued. If two holdings results are queued back to back,
                                // the second is compared with the table the first one bound. Both
                                // delegates read the same dataT field, which by then may already
                                // hold the second result.
                                if (schema != null)
                                {
                                    // A true result means the new rows match what is shown. The
                                    // grid keeps its table, and with it the user's selection and
                                    // scroll position.
                                    flag = CompareTwoDataTable(schema, (DataTable)dataT);
                                }
                                // Worked case: the grid shows a table equal to the new dataT, so
                                // CompareTwoDataTable returns true, flag is true and this block is
                                // skipped. Nothing is rebound and indexCount is not applied, so a
                                // row the user moved to since the last rebind stays focused. Only
                                // a changed result moves the focus back to indexCount.
                                if (!flag)
                                {
                                    // The grid is rebound only when the data differ, which resets
                                    // its focus. The next lines restore the remembered row.
                                    this.ucTrade1.DgvHoldAmount.DataSource = dataT;
                                    // The saved row is reselected only if it still exists. For
                                    // example, indexCount 5 needs at least 6 rows; with fewer, the
                                    // focus is left where the rebind put it.
                                    if (dataT.Rows.Count > indexCount)
                                    {
                                        // SelectRow and FocusedRowHandle both take indexCount, so
                                        // that number is used as a row handle of dgvHoldViewBuy.
                                        // With indexCount 2 and a 5-row table, 5 > 2 holds and row
                                        // handle 2 is selected and focused. With a 2-row table, 2
                                        // > 2 fails and neither call is made.
                                        this.ucTrade1.dgvHoldViewBuy.SelectRow(indexCount);
                                        this.ucTrade1.dgvHoldViewBuy.FocusedRowHandle = indexCount;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            // Same compare-then-bind steps as the queued path, run directly
                            // because this is already the UI thread.
                            DataTable schema = (DataTable)this.ucTrade1.DgvHoldAmount.DataSource;

                            // On this path schema, flag and dataT are all read in one pass on the
                            // calling thread, so the comparison sees exactly the table
                            // returnDealDt has just produced.
                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, (DataTable)dataT);
                            }
                            if (!flag)
                            {
                                // Here dataT is cast to DataTable before binding, while the queued
                                // path assigns the field directly. Either way the grid receives
                                // the object held in dataT at that moment.
                                this.ucTrade1.DgvHoldAmount.DataSource = (DataTable)dataT;
                                if (dataT.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.dgvHoldViewBuy.SelectRow(indexCount);
                                    this.ucTrade1.dgvHoldViewBuy.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)//卖出
                    {
                        // Signalled before the binding, as in the buy branch.
                        isSellHoldReturnEvent.Set();
                        // This condition has no grid-built test, unlike the buy, buy-and-sell and
                        // holdings views. A holdings result is handled here whenever the sell item
                        // is current, so from this item it never reaches the investor-panel tests.
                        // The wait handle is set even before the sell grid exists.
                        if (this.ucTrade1.UcSellView1.DgvHoldAmount.InvokeRequired == true)
                        {
                            this.BeginInvoke(new System.Action(() =>
                                {
                                    // The sell holdings grid is created lazily, on the UI thread,
                                    // before its DataSource is read. The flag records that it now
                                    // exists.
                                    if (this.sellPanelGrid == false)//如果持仓表格没有创建
                                    {
                                        // sellPanelGrid takes initSellGridView's return value. If
                                        // that call returns false, the next holdings result calls
                                        // initSellGridView again before it reads the DataSource.
                                        this.sellPanelGrid = initSellGridView();
                                    }
                                    DataTable schema = (DataTable)this.ucTrade1.UcSellView1.DgvHoldAmount.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, (DataTable)dataT);
                                    }
                                    if (!flag)
                                    {
                                        // dataT is read from the field at the moment this delegate
                                        // runs.
                                        this.ucTrade1.UcSellView1.DgvHoldAmount.DataSource = this.dataT;
                                        //■ 选中当前行
                                        if (dataT.Rows.Count > indexCount)
                                        {
                                            // The sell view restores focus on
                                            // UcSellView1.dgvHoldView with the same rule as the
                                            // buy view. For example, 3 holding rows and indexCount
                                            // 3 give 3 > 3, which is false, so no row is selected
                                            // and the focus stays where the new binding put it.
                                            this.ucTrade1.UcSellView1.dgvHoldView.SelectRow(indexCount);
                                            this.ucTrade1.UcSellView1.dgvHoldView.FocusedRowHandle = indexCount;
                                        }
                                    }
                                }));
                        }
                        else
                        {
                            // Same lazy creation on the direct path, so the sell grid always
                            // exists before it is compared or bound.
                            if (this.sellPanelGrid == false)//如果持仓表格没有创建
                            {
                                sellPanelGrid = initSellGridView();
                            }
                            // The DataSource is read only after the lazy creation above, so the
                            // comparison always looks at the grid this branch is about to bind.
                            DataTable schema = (DataTable)this.ucTrade1.UcSellView1.DgvHoldAmount.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, (DataTable)dataT);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcSellView1.DgvHoldAmount.DataSource = this.dataT;
                                //■ 选中当前行
                                if (dataT.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcSellView1.dgvHoldView.SelectRow(indexCount);
                                    this.ucTrade1.UcSellView1.dgvHoldView.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell && buyAndSellPanelGrid)//买卖
                    {
                        // This branch sets no wait handle, so a result shown in the buy-and-sell
                        // view releases nothing. Without buyAndSellPanelGrid the result falls
                        // through. The holdings test below then fails on curItemID, so only a
                        // visible investor panel can still take the rows.
                        if (this.ucTrade1.UcBuyAndSell1.DgvHoldAmount9.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcBuyAndSell1.DgvHoldAmount9.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, (DataTable)dataT);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcBuyAndSell1.DgvHoldAmount9.DataSource = dataT;
                                    if (dataT.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcBuyAndSell1.DgvHoldAmountView9.SelectRow(indexCount);
                                        this.ucTrade1.UcBuyAndSell1.DgvHoldAmountView9.FocusedRowHandle = indexCount;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            // The direct path repeats the compare, bind and focus steps in the
                            // same order as the queued path above. A change to one path has to be
                            // made in the other too, or results arriving on different threads will
                            // be shown differently.
                            DataTable schema = (DataTable)this.ucTrade1.UcBuyAndSell1.DgvHoldAmount9.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, (DataTable)dataT);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcBuyAndSell1.DgvHoldAmount9.DataSource = (DataTable)dataT;
                                if (dataT.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcBuyAndSell1.DgvHoldAmountView9.SelectRow(indexCount);
                                    this.ucTrade1.UcBuyAndSell1.DgvHoldAmountView9.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHold && holdPanelGrid)//持仓
                    {
                        // Signalled before binding, like the buy and sell views.
                        isHoldReturnEvent.Set();
                        // holdPanelGrid is part of the condition. Before the holdings grid exists,
                        // the result is therefore not dropped but goes on to the investor-panel
                        // tests, and isHoldReturnEvent stays unset.
                        if (this.ucTrade1.UcHold1.DgvHoldAmount2.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcHold1.DgvHoldAmount2.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, (DataTable)dataT);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcHold1.DgvHoldAmount2.DataSource = dataT;
                                    if (dataT.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcHold1.DgvHoldAmountView2.SelectRow(indexCount);
                                        this.ucTrade1.UcHold1.DgvHoldAmountView2.FocusedRowHandle = indexCount;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcHold1.DgvHoldAmount2.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, (DataTable)dataT);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcHold1.DgvHoldAmount2.DataSource = (DataTable)dataT;
                                if (dataT.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcHold1.DgvHoldAmountView2.SelectRow(indexCount);
                                    this.ucTrade1.UcHold1.DgvHoldAmountView2.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }
                    else if (this.hsPanelInvestorBuy.Visible)
                    {
                        // The investor panels are reached only when no menu view above took the
                        // result, including when the current menu view's grid is not built yet.
                        // They are picked by Visible, not by curItemID. For example, a visible buy
                        // investor panel receives holdings rows while the buy-and-sell item is
                        // current but buyAndSellPanelGrid is still false.
                        if (this.dgvHoldAmount4.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                                {
                                    // There is no comparison here, so every holdings result
                                    // rebinds dgvHoldAmount4. The row is restored by setSelectRow
                                    // instead of the indexCount lines used by the menu views.
                                    this.dgvHoldAmount4.DataSource = dataT;
                                    setSelectRow(dgvHoldAmount4);
                                }));
                        }
                        else
                        {
                            this.dgvHoldAmount4.DataSource = dataT;
                            setSelectRow(dgvHoldAmount4);
                        }

                    }
                    else if (this.hsPanelInvestorSell.Visible)
                    {
                        // Tested after the buy panel. When both investor panels are visible, only
                        // dgvHoldAmount4 receives the rows and dgvHoldAmount5 keeps its old table.
                        if (this.dgvHoldAmount5.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                this.dgvHoldAmount5.DataSource = dataT;
                                setSelectRow(dgvHoldAmount5);
                            }));
                        }
                        else
                        {
                            this.dgvHoldAmount5.DataSource = dataT;
                            setSelectRow(dgvHoldAmount5);
                        }
                    }
                }
                else if (functionID == 619022)//打新
                {
                    // The new-issue rows pass through addRowCheck, and the result is compared with
                    // CompareTwoDataTableCheck instead of CompareTwoDataTable.
                    DataTable checkTable = addRowCheck(dt);
                    // Only the view matching the current menu item is updated; a result for any
                    // other item is dropped.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)//买入申报
                    {
                        // checkTable is built by addRowCheck before this test. With
                        // buyMaiPanelGrid false it is built and then discarded. A result that
                        // arrives while any other menu item is current is also dropped, because
                        // neither new-issue condition matches.
                        if (buyMaiPanelGrid)
                        {
                            // Worked case for the row test below: dt has 4 rows and indexCount is
                            // 4. When the data differ the grid is still rebound to checkTable, but
                            // 4 > 4 is false, so no row is selected or focused.
                            if (this.ucTrade1.UcPreBuy1.DgvMaiDanBuy.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcPreBuy1.DgvMaiDanBuy.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTableCheck(schema, (DataTable)checkTable);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcPreBuy1.DgvMaiDanBuy.DataSource = checkTable;
                                        // The row bound is checked against dt, the table before
                                        // addRowCheck, while the grid holds checkTable.
                                        if (dt.Rows.Count > indexCount)
                                        {
                                            this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView.SelectRow(indexCount);
                                            this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView.FocusedRowHandle = indexCount;
                                        }
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcPreBuy1.DgvMaiDanBuy.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTableCheck(schema, (DataTable)checkTable);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcPreBuy1.DgvMaiDanBuy.DataSource = checkTable;
                                    if (dt.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView.SelectRow(indexCount);
                                        this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView.FocusedRowHandle = indexCount;
                                    }
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)//卖出申报
                    {
                        // Same guard and steps as the buy list, on UcPreSell1's grid. A result for
                        // this item while sellMaiPanelGrid is false is dropped after addRowCheck
                        // has already run.
                        if (sellMaiPanelGrid)
                        {
                            if (this.ucTrade1.UcPreSell1.DgvMaiDanSell.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcPreSell1.DgvMaiDanSell.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTableCheck(schema, (DataTable)checkTable);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcPreSell1.DgvMaiDanSell.DataSource = checkTable;
                                        // As in the buy list, the row count comes from dt, not the
                                        // bound checkTable.
                                        if (dt.Rows.Count > indexCount)
                                        {
                                            this.ucTrade1.UcPreSell1.DgvMaiDanSellView.SelectRow(indexCount);
                                            this.ucTrade1.UcPreSell1.DgvMaiDanSellView.FocusedRowHandle = indexCount;
                                        }
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcPreSell1.DgvMaiDanSell.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTableCheck(schema, (DataTable)checkTable);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcPreSell1.DgvMaiDanSell.DataSource = checkTable;
                                    if (dt.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcPreSell1.DgvMaiDanSellView.SelectRow(indexCount);
                                        this.ucTrade1.UcPreSell1.DgvMaiDanSellView.FocusedRowHandle = indexCount;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619903)//历史委托
                {
                    // History results are ignored until the history grid has been built.
                    if (this.historyOrderPanelGrid)
                    {
                        // The order times are converted before comparing, so the comparison sees
                        // the same form that is displayed.
                        DataTable dTabel = changeOrderTimeNoCan(dt);
                        // dTabel is a local captured by the delegate below. Unlike dataT in the
                        // holdings branch, it stays the table converted for this very result, even
                        // if another history result arrives before the delegate runs.
                        if (this.ucTrade1.UcOrderHistory1.DgvHistoryOrder.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcOrderHistory1.DgvHistoryOrder.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dTabel);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcOrderHistory1.DgvHistoryOrder.DataSource = dTabel;
                                    // The focus test uses dTabel, the table actually bound. For
                                    // example, an empty history with indexCount 0 gives 0 > 0,
                                    // which is false, so nothing is selected.
                                    if (dTabel.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcOrderHistory1.DgvHistoryOrderView.SelectRow(indexCount);
                                        this.ucTrade1.UcOrderHistory1.DgvHistoryOrderView.FocusedRowHandle = indexCount;
                                    }

                                    // gatherFlagOrder 1 or 2 reapplies the matching grouping after
                                    // a rebind, because the new table replaces the grouped one.
                                    // Any other value leaves the plain list.
                                    if (GlobalData.gatherFlagOrder == 1)
                                    {
                                        // Both handlers are called with a null sender and null
                                        // event arguments, so anything they read from those
                                        // parameters is null on this path.
                                        codeOperate_Click(null, null);
                                    }
                                    // This is a second if rather than an else-if, but
                                    // gatherFlagOrder holds one value, so at most one handler
                                    // runs. For example, 2 skips codeOperate_Click and calls
                                    // dateCodeOperate_Click, and 0 calls neither.
                                    if (GlobalData.gatherFlagOrder == 2)
                                    {
                                        dateCodeOperate_Click(null, null);
                                    }
                                    // Only the table that is no longer bound is cleared: the old
                                    // one after a replacement, or the new one when nothing
                                    // changed. The grid's current source is never cleared here.
                                    clearDT(schema);
                                }
                                else
                                {
                                    clearDT(dTabel);
                                }
                                // On this path the waiter is released only after the grid has been
                                // updated. isInitHisTory is set to 2 whether the data changed or
                                // not.
                                historyOrderEvent.Set();
                                // The event is set before the flag, both on the UI thread after
                                // binding. A thread waiting on historyOrderEvent can wake before
                                // this line runs, so it may still read the earlier value of
                                // isInitHisTory.
                                GlobalData.isInitHisTory = 2;

                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcOrderHistory1.DgvHistoryOrder.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dTabel);
                            }
                            if (!flag)
                            {
                                // Neither codeOperate_Click nor dateCodeOperate_Click is called on
                                // this path, whatever gatherFlagOrder holds.
                                this.ucTrade1.UcOrderHistory1.DgvHistoryOrder.DataSource = dTabel;
                                if (dTabel.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcOrderHistory1.DgvHistoryOrderView.SelectRow(indexCount);
                                    this.ucTrade1.UcOrderHistory1.DgvHistoryOrderView.FocusedRowHandle = indexCount;
                                }
                            }
                            // The direct path sets isInitHisTory but neither clears the unused
                            // table nor signals historyOrderEvent.
                            GlobalData.isInitHisTory = 2;
                        }
                    }
                }
                else if (functionID == 310976)//银证转账分账户可取
                {
                    // The verification number is taken only from the first row. An empty result
                    // leaves it empty.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only row 0 is read, so any further rows in the response have no effect
                        // on vcodeNum.
                        DataRow dataR = dt.Rows[0];
                        // A non-zero error_no clears the stored number. A response without an
                        // error_no column counts as success.
                        if (dataR.Table.Columns.Contains("error_no") && Convert.ToString(dataR["error_no"]) != "0")
                        {
                            // Success is the text "0". A numeric 0 converts to "0" as well, so it
                            // counts as success too. A DBNull error_no does not convert to "0", so
                            // it clears vcodeNum just as an error code such as -1 does.
                            GlobalData.vcodeNum = "";
                        }
                        else
                        {
                            // When that column is absent, the stored number is set to empty rather
                            // than left as before.
                            if (dataR.Table.Columns.Contains("vcode_num"))
                            {
                                // The stored number is the text of row 0's vcode_num; for example,
                                // a cell holding 123456 is stored as "123456".
                                GlobalData.vcodeNum = dataR["vcode_num"].ToString();
                            }
                            else
                            {
                                GlobalData.vcodeNum = "";
                            }
                        }
                    }
                    else
                    {
                        GlobalData.vcodeNum = "";
                    }
                    // The transfer button is enabled again whatever the outcome, including an
                    // error response or an empty result.
                    if (this.ucTrade1.UcBankToEx1.hsButton1.InvokeRequired == true)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            this.ucTrade1.UcBankToEx1.hsButton1.Enabled = true;
                        }));
                    }
                    else
                    {
                        this.ucTrade1.UcBankToEx1.hsButton1.Enabled = true;
                    }
                }
                else if (functionID == 619503)//交割单
                {
                    // The delivery grid updates only when built. dt is bound as is, with no extra
                    // column pass.
                    if (DeliveryPanelGrid)
                    {
                        // dt is compared and bound exactly as dealCodeTypeDT returned it, so the
                        // grid holds that same object. clearDT is not used in this branch, so
                        // neither the replaced table nor an unchanged result is cleared.
                        if (this.ucTrade1.UcDelivery1.DgvDelivery.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcDelivery1.DgvDelivery.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, ((DataTable)dt));
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcDelivery1.DgvDelivery.DataSource = dt;
                                    if (dt.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcDelivery1.DgvViewDelivery.SelectRow(indexCount);
                                        this.ucTrade1.UcDelivery1.DgvViewDelivery.FocusedRowHandle = indexCount;
                                    }
                                    // The export button follows the row count of the new data:
                                    // enabled with rows, disabled when the result is empty. It
                                    // changes only when the data differ.
                                    if (dt.Rows.Count > 0)
                                    {
                                        this.ucTrade1.UcDelivery1.Btn29.Enabled = true;

                                    }
                                    else
                                    {
                                        this.ucTrade1.UcDelivery1.Btn29.Enabled = false;
                                    }
                                }
                            }));
                        }
                        else
                        {

                            DataTable schema = (DataTable)this.ucTrade1.UcDelivery1.DgvDelivery.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, ((DataTable)dt));
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcDelivery1.DgvDelivery.DataSource = (DataTable)dt;
                                if (dt.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcDelivery1.DgvViewDelivery.SelectRow(indexCount);
                                    this.ucTrade1.UcDelivery1.DgvViewDelivery.FocusedRowHandle = indexCount;
                                }
                                // As on the queued path, Btn29 changes only inside the !flag
                                // block. For example, an empty result when the grid already shows
                                // an equal empty table leaves the button as it was.
                                if (dt.Rows.Count > 0)
                                {
                                    this.ucTrade1.UcDelivery1.Btn29.Enabled = true;

                                }
                                else
                                {
                                    this.ucTrade1.UcDelivery1.Btn29.Enabled = false;
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619904)//历史成交
                {
                    // Without historyDealPanelGrid, the deal history is dropped before
                    // changeHisDealTime runs, and neither historyDealEvent nor isInitHisToryDeal
                    // changes.
                    if (historyDealPanelGrid)
                    {
                        // Deal times are converted before the comparison, as with the order
                        // history.
                        DataTable dTabel = changeHisDealTime(dt);
                        if (this.ucTrade1.UcTransactionHistory1.DgvHistoryDeal.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcTransactionHistory1.DgvHistoryDeal.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dTabel);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcTransactionHistory1.DgvHistoryDeal.DataSource = dTabel;
                                    if (dTabel.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal.SelectRow(indexCount);
                                        this.ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal.FocusedRowHandle = indexCount;
                                    }
                                    // As in the order history, the table that is not bound is the
                                    // one cleared.
                                    clearDT(schema);
                                }
                                else
                                {
                                    clearDT(dTabel);
                                }
                                // Signalled only on the queued path, after the binding.
                                historyDealEvent.Set();
                                // The flag is set after the event, so a thread woken by
                                // historyDealEvent may still read the earlier value of
                                // isInitHisToryDeal.
                                GlobalData.isInitHisToryDeal = 2;
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcTransactionHistory1.DgvHistoryDeal.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dTabel);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcTransactionHistory1.DgvHistoryDeal.DataSource = dTabel;
                                if (dTabel.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal.SelectRow(indexCount);
                                    this.ucTrade1.UcTransactionHistory1.DgvViewHistoryDeal.FocusedRowHandle = indexCount;
                                }
                            }
                            // On this path neither the replaced table nor an unchanged dTabel is
                            // passed to clearDT. Apart from the grid, only this flag changes.
                            GlobalData.isInitHisToryDeal = 2;
                        }
                    }
                }
                else if (functionID == 619005)//可撤单
                {
                    // The wait handle is inside this guard. While canclePanelGrid is false, a
                    // cancellable-order result sets nothing, so isCancleReturnEvent is not
                    // released by it.
                    if (canclePanelGrid)
                    {
                        // Signalled before the cancellable orders are converted or bound.
                        isCancleReturnEvent.Set();
                        // changeOrderTime is used here, while today's orders and the order history
                        // use changeOrderTimeNoCan. The two kinds of order list therefore go
                        // through different conversions before they are compared.
                        DataTable dOrderT = changeOrderTime(dt);
                        if (this.ucTrade1.UcRevoke1.DgvRevokeDeal.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcRevoke1.DgvRevokeDeal.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    // Cancellable orders use the Check comparison, unlike today's
                                    // orders below.
                                    flag = CompareTwoDataTableCheck(schema, dOrderT);
                                }
                                if (!flag)
                                {

                                    // No table is passed to clearDT in this branch. Both the
                                    // replaced table and an unchanged new table are left as they
                                    // are, unlike in the history and today's-order grids.
                                    this.ucTrade1.UcRevoke1.DgvRevokeDeal.DataSource = dOrderT;
                                    // With an empty cancellable list, 0 > indexCount is false for
                                    // any indexCount of 0 or more, so no row is selected after the
                                    // rebind.
                                    if (dOrderT.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcRevoke1.DgvRevokeDealView.SelectRow(indexCount);
                                        this.ucTrade1.UcRevoke1.DgvRevokeDealView.FocusedRowHandle = indexCount;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcRevoke1.DgvRevokeDeal.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTableCheck(schema, dOrderT);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcRevoke1.DgvRevokeDeal.DataSource = dOrderT;
                                if (dOrderT.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcRevoke1.DgvRevokeDealView.SelectRow(indexCount);
                                    this.ucTrade1.UcRevoke1.DgvRevokeDealView.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619006)//当日委托表
                {
                    // Signalled for every today-orders result, before the menu and grid checks, so
                    // waiters are released even when nothing is shown.
                    isOrderReturnEvent.Set();
                    // The menu and grid checks come after the event. With another item current, or
                    // with orderPanelGrid false, the rows are neither converted by
                    // changeOrderTimeNoCan nor shown.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftOrder)//当日委托表菜单
                    {
                        if (orderPanelGrid)
                        {
                            // changeOrderTimeNoCan is the same conversion used for the order
                            // history.
                            DataTable dCancleT = changeOrderTimeNoCan(dt);
                            if (this.ucTrade1.UcOrder1.DgvRevokeDealOrder.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcOrder1.DgvRevokeDealOrder.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dCancleT);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcOrder1.DgvRevokeDealOrder.DataSource = dCancleT;

                                        if (dCancleT.Rows.Count > indexCount)
                                        {
                                            this.ucTrade1.UcOrder1.DgvRevokeDealViewOrder.SelectRow(indexCount);
                                            this.ucTrade1.UcOrder1.DgvRevokeDealViewOrder.FocusedRowHandle = indexCount;
                                        }
                                        // Only the table that is no longer bound is cleared, as in
                                        // the history grids.
                                        clearDT(schema);
                                    }
                                    else
                                    {
                                        clearDT(dCancleT);
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcOrder1.DgvRevokeDealOrder.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dCancleT);
                                }
                                if (!flag)
                                {
                                    // The direct path passes neither table to clearDT, so the
                                    // table this rebind replaces is left as it is.
                                    this.ucTrade1.UcOrder1.DgvRevokeDealOrder.DataSource = dCancleT;

                                    if (dCancleT.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcOrder1.DgvRevokeDealViewOrder.SelectRow(indexCount);
                                        this.ucTrade1.UcOrder1.DgvRevokeDealViewOrder.FocusedRowHandle = indexCount;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619031 || functionID == 619052)//申购可查询
                {
                    // Either of the two function IDs reaches this branch, and either of the two
                    // subscription menu items lets it through. Both items therefore share
                    // UcPurchaseFund1's grid and its shenGouQueryPanelGrid flag, and a result of
                    // one query can replace the other's rows.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFund || GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGouFund)//申购
                    {
                        if (shenGouQueryPanelGrid)
                        {
                            // Subscription rows go through changeOrderTimeSG before the
                            // comparison.
                            DataTable dat = changeOrderTimeSG(dt);
                            if (this.ucTrade1.UcPurchaseFund1.DgvShenGouFund.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcPurchaseFund1.DgvShenGouFund.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dat);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcPurchaseFund1.DgvShenGouFund.DataSource = dat;

                                        // The queued path checks the row bound against dt, while
                                        // the direct path checks dat.
                                        if (dt.Rows.Count > indexCount)
                                        {
                                            this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView.SelectRow(indexCount);
                                            this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView.FocusedRowHandle = indexCount;
                                        }
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcPurchaseFund1.DgvShenGouFund.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dat);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcPurchaseFund1.DgvShenGouFund.DataSource = dat;

                                    if (dat.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView.SelectRow(indexCount);
                                        this.ucTrade1.UcPurchaseFund1.DgvShenGouFundView.FocusedRowHandle = indexCount;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619909)//申购历史
                {
                    // This grid's built flag is held in GlobalData rather than in a field of this
                    // class. Only the history menu item lets the result through.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGouFundHistory)//申购历史
                    {
                        if (GlobalData.shenGouHistoryQueryPanelGrid)
                        {
                            DataTable dat = changeOrderTimeSG(dt);
                            if (this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundHistory.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundHistory.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dat);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundHistory.DataSource = dat;

                                        // Both paths of this history view use dat for the focus
                                        // test, and no table is passed to clearDT.
                                        if (dat.Rows.Count > indexCount)
                                        {
                                            this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundViewHistory.SelectRow(indexCount);
                                            this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundViewHistory.FocusedRowHandle = indexCount;
                                        }
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundHistory.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dat);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundHistory.DataSource = dat;

                                    if (dat.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundViewHistory.SelectRow(indexCount);
                                        this.ucTrade1.UcPurchaseFundHistory1.DgvShenGouFundViewHistory.FocusedRowHandle = indexCount;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (functionID == 310972)//当日成交
                {
                    // Today's deals need only dealPanelGrid and have no menu-item test, so the
                    // grid updates whichever item is current. isDealReturnEvent is set only when
                    // the grid exists.
                    if (dealPanelGrid)
                    {
                        // Signalled before the conversion and binding.
                        isDealReturnEvent.Set();
                        // The conversion runs after the event has been set. A waiter released here
                        // can run before dDaleT exists or is bound.
                        DataTable dDaleT = changeDealTime(dt);

                        if (this.ucTrade1.UcTransaction1.DgvNowDayDeal.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcTransaction1.DgvNowDayDeal.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, (DataTable)dDaleT);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcTransaction1.DgvNowDayDeal.DataSource = dDaleT;
                                    if (dDaleT.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcTransaction1.DgvNowDayDealView.SelectRow(indexCount);
                                        this.ucTrade1.UcTransaction1.DgvNowDayDealView.FocusedRowHandle = indexCount;
                                    }
                                    // The replaced table is cleared after the new one is bound; an
                                    // unchanged result clears the new table instead.
                                    clearDT(schema);
                                }
                                else
                                {
                                    clearDT(dDaleT);
                                }

                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcTransaction1.DgvNowDayDeal.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, (DataTable)dDaleT);
                            }
                            if (!flag)
                            {
                                // The direct path passes neither the replaced nor the unchanged
                                // table to clearDT, unlike the queued path above.
                                this.ucTrade1.UcTransaction1.DgvNowDayDeal.DataSource = dDaleT;
                                if (dDaleT.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcTransaction1.DgvNowDayDealView.SelectRow(indexCount);
                                    this.ucTrade1.UcTransaction1.DgvNowDayDealView.FocusedRowHandle = indexCount;
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619014)//资产查询
                {
                    // The asset table goes to UcHold1 like the holdings view, but it is guarded by
                    // assertPanelGrid alone, with no menu-item test and no wait handle.
                    if (assertPanelGrid)
                    {
                        // The asset grid has no focus handling; only the table is replaced.
                        if (this.ucTrade1.UcHold1.DgvAssetsInfo.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcHold1.DgvAssetsInfo.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    // dt is compared and bound as dealCodeTypeDT returned it. No
                                    // time conversion or row numbering applies to the asset list.
                                    flag = CompareTwoDataTable(schema, dt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcHold1.DgvAssetsInfo.DataSource = dt;

                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcHold1.DgvAssetsInfo.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dt);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcHold1.DgvAssetsInfo.DataSource = dt;

                            }
                        }
                    }
                }
                else if (functionID == 619710 && GlobalData.InAndOutHKQueryPanelGrid)//港股转账历史查询
                {
                    // The function ID and GlobalData.InAndOutHKQueryPanelGrid are tested together.
                    // When the flag is false, a 619710 result does not stop here. It falls to the
                    // later 619710 branch, which binds UcTransfer1's history grid instead of
                    // UcTransferHK1's.
                    if (this.ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.InvokeRequired == true)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dt);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.DataSource = (DataTable)dt;

                            }
                        }));
                    }
                    else
                    {
                        DataTable schema = (DataTable)this.ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.DataSource;

                        bool flag = false;
                        if (schema != null)
                        {
                            flag = CompareTwoDataTable(schema, dt);
                        }
                        if (!flag)
                        {
                            this.ucTrade1.UcTransferHK1.DgvPaymentHisToryQueryHK.DataSource = dt;

                        }
                    }
                }
                else if (functionID == 332250)//银证转账
                {
                    // Row numbers are added before the comparison, so both tables carry the same
                    // added column when they are compared.
                    DataTable dbt = addRowNumber(dt);
                    // Which transfer grid is updated depends on the current direction menu item;
                    // results for other items are dropped.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBankToEx)//银->期
                    {
                        // InPanelGrid guards the first direction's grid. addRowNumber has already
                        // run, so when the flag is false the numbered table is built and then
                        // discarded.
                        if (InPanelGrid)
                        {
                            if (this.ucTrade1.UcBankToEx1.DgvPaymentQuery1.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcBankToEx1.DgvPaymentQuery1.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dbt);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcBankToEx1.DgvPaymentQuery1.DataSource = (DataTable)dbt;
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcBankToEx1.DgvPaymentQuery1.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dbt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcBankToEx1.DgvPaymentQuery1.DataSource = (DataTable)dbt;
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftExToBank)//期->银
                    {
                        // OutPanelGrid guards the second direction's grid in the same way. The two
                        // grids keep separate sources, so each holds the last differing result
                        // received while its own item was current.
                        if (OutPanelGrid)
                        {
                            if (this.ucTrade1.UcExToBank1.DgvPaymentQuery2.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.UcExToBank1.DgvPaymentQuery2.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dbt);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.UcExToBank1.DgvPaymentQuery2.DataSource = (DataTable)dbt;
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcExToBank1.DgvPaymentQuery2.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dbt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcExToBank1.DgvPaymentQuery2.DataSource = (DataTable)dbt;
                                }
                            }
                        }
                    }
                }
                else if (functionID == 333001)//银证转账历史查询
                {
                    // Row numbers are added even when the grid does not exist yet.
                    DataTable dbt = addRowNumber(dt);
                    // GlobalData.InAndOutQueryPanelGrid guards this grid. It is the same
                    // UcTransfer1 grid that the later 619710 branch binds, so results of both
                    // queries can replace each other there.
                    if (GlobalData.InAndOutQueryPanelGrid)
                    {
                        if (this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dbt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource = (DataTable)dbt;

                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dbt);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource = (DataTable)dbt;

                            }
                        }
                    }
                }
                else if (functionID == 619710)//转账历史查询
                {
                    // Reached for a 619710 result only when GlobalData.InAndOutHKQueryPanelGrid is
                    // false. No grid-built flag is tested. dt is bound without row numbers, unlike
                    // the other result shown in this grid, which is numbered first.
                    if (this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.InvokeRequired == true)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dt);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource = (DataTable)dt;
                            }
                        }));
                    }
                    else
                    {
                        DataTable schema = (DataTable)this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource;

                        bool flag = false;
                        if (schema != null)
                        {
                            flag = CompareTwoDataTable(schema, dt);
                        }
                        if (!flag)
                        {
                            this.ucTrade1.UcTransfer1.DgvPaymentHisToryQuery.DataSource = (DataTable)dt;
                        }
                    }
                }
                else if (functionID == 619901)//配号查询
                {
                    // GlobalData.peiHaoPanelGrid is tested before addRowNumber runs, so no
                    // numbered table is built while this grid does not exist, unlike in the
                    // transfer history above.
                    if (GlobalData.peiHaoPanelGrid)
                    {
                        // Row numbers are added before the comparison, as with the transfer lists.
                        DataTable dat = addRowNumber(dt);
                        if (this.ucTrade1.UcDistribution1.DgvPeiHao.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcDistribution1.DgvPeiHao.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dat);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcDistribution1.DgvPeiHao.DataSource = (DataTable)dat;

                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcDistribution1.DgvPeiHao.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dat);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcDistribution1.DgvPeiHao.DataSource = (DataTable)dat;

                            }
                        }
                    }
                }
                else if (functionID == 619515)//投票表决
                {
                    // VotePanelGrid is tested first and the rows are numbered only after it. With
                    // the flag false, the result is dropped without building a table.
                    if (VotePanelGrid)
                    {
                        // Rows are numbered before being compared and bound.
                        DataTable dat = addRowNumber(dt);
                        if (this.ucTrade1.UcVote1.DgvTouPiaoBiaoJue.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcVote1.DgvTouPiaoBiaoJue.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dat);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcVote1.DgvTouPiaoBiaoJue.DataSource = (DataTable)dat;

                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcVote1.DgvTouPiaoBiaoJue.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dat);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcVote1.DgvTouPiaoBiaoJue.DataSource = (DataTable)dat;

                            }
                        }
                    }
                }
                else if (functionID == 619516)//可撤投票表决
                {
                    // VoteCanclePanelGrid is separate from VotePanelGrid, so each voting grid
                    // updates only once its own grid exists.
                    if (VoteCanclePanelGrid)
                    {
                        // Same numbering and comparison as the voting list.
                        DataTable dat = addRowNumber(dt);
                        if (this.ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQuery.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQuery.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dat);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQuery.DataSource = (DataTable)dat;

                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQuery.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dat);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcVoteQuery1.DgvTouPiaoBiaoQuery.DataSource = (DataTable)dat;

                            }
                        }
                    }
                }
                else if (functionID == 619910)//代收缴费查询
                {
                    // The fee query binds dt unchanged, guarded only by its grid flag.
                    if (GlobalData.SpaySkfarePanelGrid)
                    {
                        // The guard is GlobalData.SpaySkfarePanelGrid. The grid compares and binds
                        // the same dt object, and no focus is restored.
                        if (this.ucTrade1.ucSpayFare1.spaySkfareGridQuery.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.ucSpayFare1.spaySkfareGridQuery.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.ucSpayFare1.spaySkfareGridQuery.DataSource = (DataTable)dt;
                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.ucSpayFare1.spaySkfareGridQuery.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dt);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.ucSpayFare1.spaySkfareGridQuery.DataSource = (DataTable)dt;
                            }
                        }
                    }
                }
                else if (functionID == 619527)//退市整理期信息查询
                {
                    // One function ID serves two menu items, each with its own grid and grid-built
                    // flag.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfo)
                    {
                        // quitInfoPanelGrid and quitInfoQYPanelGrid are separate flags, so
                        // building one of the two grids does not let results reach the other. With
                        // any third menu item current, the result is dropped.
                        if (quitInfoPanelGrid)
                        {
                            if (this.ucTrade1.ucQuitFunc1.DgvQuitInfo.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.ucQuitFunc1.DgvQuitInfo.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dt);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.ucQuitFunc1.DgvQuitInfo.DataSource = (DataTable)dt;
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.ucQuitFunc1.DgvQuitInfo.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.ucQuitFunc1.DgvQuitInfo.DataSource = (DataTable)dt;
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitInfoQY)
                    {
                        if (quitInfoQYPanelGrid)
                        {
                            if (this.ucTrade1.ucQuitFuncQY1.DgvQuitInfo.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.ucQuitFuncQY1.DgvQuitInfo.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dt);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.ucQuitFuncQY1.DgvQuitInfo.DataSource = (DataTable)dt;
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.ucQuitFuncQY1.DgvQuitInfo.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.ucQuitFuncQY1.DgvQuitInfo.DataSource = (DataTable)dt;
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619530)//退市整理期操作查询
                {
                    // One function ID serves two operation views, chosen by the current menu item.
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfo)
                    {
                        // As with the quit-info results, each operation view has its own flag and
                        // grid. dt is bound unchanged, with no focus restore.
                        if (quitOprInfoPanelGrid)
                        {
                            if (this.ucTrade1.ucQuitOprInfo1.DgvQuitOprInfo.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.ucQuitOprInfo1.DgvQuitOprInfo.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dt);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.ucQuitOprInfo1.DgvQuitOprInfo.DataSource = (DataTable)dt;
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.ucQuitOprInfo1.DgvQuitOprInfo.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.ucQuitOprInfo1.DgvQuitOprInfo.DataSource = (DataTable)dt;
                                }
                            }
                        }
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftQuitOprInfoQY)
                    {
                        if (quitOprInfoQYPanelGrid)
                        {
                            if (this.ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfo.InvokeRequired == true)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    DataTable schema = (DataTable)this.ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfo.DataSource;

                                    bool flag = false;
                                    if (schema != null)
                                    {
                                        flag = CompareTwoDataTable(schema, dt);
                                    }
                                    if (!flag)
                                    {
                                        this.ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfo.DataSource = (DataTable)dt;
                                    }
                                }));
                            }
                            else
                            {
                                DataTable schema = (DataTable)this.ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfo.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dt);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.ucQuitOprInfoQY1.DgvQuitOprInfo.DataSource = (DataTable)dt;
                                }
                            }
                        }
                    }
                }
                else if (functionID == 619902 || functionID == 619054)//中签查询
                {
                    // Two function IDs feed the same lottery grid. Whenever the numbered tables
                    // differ, a result of either query replaces what the other bound.
                    if (zhongQianPanelGrid)
                    {
                        // Lottery rows are numbered before being compared and bound.
                        DataTable dat = addRowNumber(dt);
                        if (this.ucTrade1.UcLottery1.DgvZhongQian.InvokeRequired == true)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                DataTable schema = (DataTable)this.ucTrade1.UcLottery1.DgvZhongQian.DataSource;

                                bool flag = false;
                                if (schema != null)
                                {
                                    flag = CompareTwoDataTable(schema, dat);
                                }
                                if (!flag)
                                {
                                    this.ucTrade1.UcLottery1.DgvZhongQian.DataSource = (DataTable)dat;

                                }
                            }));
                        }
                        else
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcLottery1.DgvZhongQian.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dat);
                            }
                            if (!flag)
                            {
                                this.ucTrade1.UcLottery1.DgvZhongQian.DataSource = (DataTable)dat;

                            }
                        }
                    }
                }
                else if (functionID == 619900)//交易查询（交割单查询）
                {
                    // Guarded only by jiaoGePanelGrid. With that flag false, the result is dropped
                    // before addRowNumberAndAccount runs.
                    if (jiaoGePanelGrid)
                    {
                        // This branch binds without comparison, so every result replaces the grid
                        // source.
                        DataTable dtb = addRowNumberAndAccount(dt);
                        // The re-entered call reads functionID and jiaoGePanelGrid again when it
                        // runs, so it reaches this grid only if both still select this branch. It
                        // also clears the status line a second time, and exceptions inside its try
                        // are swallowed by its own catch.
                        if (this.ucTrade1.UcDeliveryQuery1.DgvJiaoGe.InvokeRequired == true)
                        {
                            // Invoke waits for the UI thread and calls ShowData again with the
                            // processed table. On that call InvokeRequired is false, and dtb
                            // passes through dealCodeTypeDT and addRowNumberAndAccount once more
                            // before binding.
                            ucTrade1.UcDeliveryQuery1.DgvJiaoGe.Invoke(new Action<DataTable>(ShowData), dtb);
                        }
                        else
                        {
                            // On the re-entered call, this line binds the table from the second
                            // pass. There is no comparison, no focus restore and no clearDT for
                            // the table it replaces.
                            this.ucTrade1.UcDeliveryQuery1.DgvJiaoGe.DataSource = (DataTable)dtb;
                        }
                    }
                }
                else if (functionID == 319213)//冲币记录
                {
                    // No grid-built flag guards the record list; the grid is bound on every
                    // result.
                    DataTable dtb = addRowNumber(dt);
                    // Invoke blocks the calling thread until the UI thread has run the nested
                    // ShowData, so this call returns only after that nested call has bound the
                    // grid or failed.
                    if (this.ucTrade1.UcChongBiRecord.dgvChongBiRecord.InvokeRequired == true)
                    {
                        // Re-enters ShowData on the UI thread with the already numbered table,
                        // which is then numbered again before binding.
                        ucTrade1.UcChongBiRecord.dgvChongBiRecord.Invoke(new Action<DataTable>(ShowData), dtb);
                    }
                    else
                    {
                        // Every record result reaches this binding, whether or not it matches the
                        // table already shown, because this grid has no comparison.
                        this.ucTrade1.UcChongBiRecord.dgvChongBiRecord.DataSource = (DataTable)dtb;
                    }
                }
                else if (functionID == 319214)//冲币
                {
                    DataTable dtb = addRowNumber(dt);
                    // This grid works like the record list above: no grid-built flag, synchronous
                    // re-entry from a worker thread, and a plain rebind once on the UI thread.
                    if (this.ucTrade1.UcChongBi.dgvChongBi.InvokeRequired == true)
                    {
                        // Same synchronous re-entry as the record list.
                        ucTrade1.UcChongBi.dgvChongBi.Invoke(new Action<DataTable>(ShowData), dtb);
                    }
                    else
                    {
                        this.ucTrade1.UcChongBi.dgvChongBi.DataSource = (DataTable)dtb;
                    }
                }
                else if (functionID == 619039)//申购业务可申购产品查询
                {
                    // Row numbers are added even when shenGouPanelGrid is false, because the
                    // purchase-code combo below is filled from the same table whether or not the
                    // grid exists.
                    DataTable dtb = addRowNumber(dt);
                    // Built inside the delegate; it stays null when the required columns are
                    // missing.
                    DataTable cmbDT = null;
                    // cmbDT is captured by the delegate and assigned only inside it. On this path
                    // it is therefore set on the UI thread when the delegate runs, after ShowData
                    // has already returned.
                    if (this.ucTrade1.UcPurchase1.DgvShenGou.InvokeRequired == true)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            DataTable schema = (DataTable)this.ucTrade1.UcPurchase1.DgvShenGou.DataSource;

                            bool flag = false;
                            if (schema != null)
                            {
                                flag = CompareTwoDataTable(schema, dtb);
                            }
                            //申购下单处"申购代码"筛选复选框绑定数据源

                            if (dtb != null)
                            {
                                // The combo needs both code and name columns. Without them it
                                // keeps its previous source.
                                if (dtb.Columns.Contains("otc_code") && dtb.Columns.Contains("otc_name"))
                                {
                                    if (dtb.Columns.Contains("applicable_amount"))
                                    {
                                        // This flag is only ever set to true here. A later result
                                        // without applicable_amount does not reset it.
                                        GlobalData.isContainMaxSG = true;
                                        // ToTable(true, ...) keeps one row per distinct
                                        // combination of the listed columns. issue_price must
                                        // exist, because only code and name are checked. If it is
                                        // missing, ToTable throws and the grid update below is
                                        // skipped.
                                        cmbDT = dtb.DefaultView.ToTable(true, "otc_code", "otc_name", "issue_price", "applicable_amount");
                                    }
                                    else
                                    {
                                        cmbDT = dtb.DefaultView.ToTable(true, "otc_code", "otc_name", "issue_price");
                                    }
                                    // The visible column setting is the column count as text: "4"
                                    // with applicable_amount, "3" without.
                                    ucTrade1.PanelBuy.CmbPurchaseCode.VisibleColumnIndexs = cmbDT.Columns.Count.ToString();
                                    // addCodeAndName receives cmbDT after ToTable has dropped
                                    // duplicate rows. For example, two product rows with the same
                                    // otc_code, otc_name, issue_price and applicable_amount become
                                    // one combo entry, while rows that differ in any of these stay
                                    // separate.
                                    ucTrade1.PanelBuy.CmbPurchaseCode.DataSource = addCodeAndName(cmbDT);
                                }
                            }
                            // The grid is bound only when the data differ and the grid has been
                            // built. The combo above is updated either way.
                            if (!flag)
                            {
                                if (shenGouPanelGrid)
                                {
                                    // dtb, not cmbDT, is bound to the grid. The grid keeps every
                                    // numbered row, while the combo shows only distinct
                                    // combinations.
                                    this.ucTrade1.UcPurchase1.DgvShenGou.DataSource = dtb;
                                    // For example, 10 products and indexCount 9 give 10 > 9, so
                                    // row handle 9 is selected and focused. indexCount 10 leaves
                                    // the focus as the rebind set it.
                                    if (dtb.Rows.Count > indexCount)
                                    {
                                        this.ucTrade1.UcPurchase1.DgvShenGouView.SelectRow(indexCount);
                                        this.ucTrade1.UcPurchase1.DgvShenGouView.FocusedRowHandle = indexCount;
                                    }

                                }
                            }
                        }));
                    }
                    else
                    {
                        // On the UI thread, the comparison, the combo rebuild and the binding all
                        // finish before ShowData returns, and cmbDT is assigned in this scope
                        // rather than inside a delegate.
                        DataTable schema = (DataTable)this.ucTrade1.UcPurchase1.DgvShenGou.DataSource;

                        bool flag = false;
                        if (schema != null)
                        {
                            flag = CompareTwoDataTable(schema, dtb);
                        }
                        //申购下单处"申购代码"筛选复选框绑定数据源

                        if (dtb != null)
                        {
                            // Same combo rebuild as the queued path, run directly on the UI
                            // thread.
                            if (dtb.Columns.Contains("otc_code") && dtb.Columns.Contains("otc_name"))
                            {
                                if (dtb.Columns.Contains("applicable_amount"))
                                {
                                    GlobalData.isContainMaxSG = true;
                                    cmbDT = dtb.DefaultView.ToTable(true, "otc_code", "otc_name", "issue_price", "applicable_amount");
                                }
                                else
                                {
                                    cmbDT = dtb.DefaultView.ToTable(true, "otc_code", "otc_name", "issue_price");
                                }
                                // "3" or "4", matching the columns kept by ToTable.
                                ucTrade1.PanelBuy.CmbPurchaseCode.VisibleColumnIndexs = cmbDT.Columns.Count.ToString();
                                ucTrade1.PanelBuy.CmbPurchaseCode.DataSource = addCodeAndName(cmbDT);
                            }
                        }
                        // The grid-built check comes after the comparison, so the comparison runs
                        // even when there is no grid to update.
                        if (!flag)
                        {
                            // With shenGouPanelGrid false, the combo has already been refreshed
                            // above, but the grid keeps its previous source.
                            if (shenGouPanelGrid)
                            {
                                this.ucTrade1.UcPurchase1.DgvShenGou.DataSource = dtb;
                                if (dtb.Rows.Count > indexCount)
                                {
                                    this.ucTrade1.UcPurchase1.DgvShenGouView.SelectRow(indexCount);
                                    this.ucTrade1.UcPurchase1.DgvShenGouView.FocusedRowHandle = indexCount;
                                }

                            }
                        }

                    }
                }
            }
            catch
            {
            }




        }
    }
}
