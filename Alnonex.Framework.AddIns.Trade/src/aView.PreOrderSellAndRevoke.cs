/*
 * Switches the trade view into its pre-order buy, pre-order sell, sell and cancel screens. Each
 * entry point records the previous left-menu selection, highlights the active button and loads the
 * right controls into ucTrade1. It then rebinds the panel callbacks to this view's handlers,
 * prefills the stock code from the quote panel and, once per view, builds the grid columns from
 * the XML layout. Last, it fills the grid either from the XML pre-order list (the "jres" mode) or
 * by issuing a query. The flags buyMaiPanelGrid, sellMaiPanelGrid, sellPanelGrid and
 * canclePanelGrid record which grids already have their columns, so re-entering a screen does not
 * add them twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Communication;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using Alnonex.Framework.Quote;
using DevExpress.XtraEditors;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region 预埋/预埋查询

        /// <summary>
        ///预埋买入/预埋查询
        /// </summary>
        private void maiDanBuyEnter()
        {
            // Opens the pre-order buy screen. The previous curItemID is captured as text before it
            // is overwritten, so lastLeftButtonId always holds the screen being left, not the one
            // being entered.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy;
            //设置左侧面板上的button文本、字体、按钮颜色
            setLeftTextColor(btnLeftMaiDanBuy);
            // Set after setLeftTextColor, so the active button ends up white whatever colour that
            // call applied to the left buttons.
            this.btnLeftMaiDanBuy.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftMaiDanBuy);
            //设置分组导航菜单按钮的背景色
            setButtunImage(null);//设置右侧标题显示的文字
            // Null is passed here, while the sell and cancel screens pass their ucTrade1 group
            // button. This screen has no group-navigation button to mark.
            setButtonTag(null);
            setTextCor(null);
            //添加TradeUsercontrol中的控件tradeBtn到outGrig中
            this.ucTrade1.AddControl("btnLeftMaiDanBuy");
            //预埋买入
            UCBuy ucBuy= this.ucTrade1.UcPreBuy1.PreBuy;
            // Each callback is first removed and then combined. Delegate.Remove drops a matching
            // target/method pair if one is present, so entering this screen many times leaves
            // exactly one copy of each handler instead of stacking calls.
            ucBuy.initSCOtherInfoBuy = (InitSCOtherInfoBuyDelegate)System.Delegate.Remove(ucBuy.initSCOtherInfoBuy, new InitSCOtherInfoBuyDelegate(this.initSCOtherInfoBuy));
            ucBuy.initSCOtherInfoBuy = (InitSCOtherInfoBuyDelegate)System.Delegate.Combine(ucBuy.initSCOtherInfoBuy, new InitSCOtherInfoBuyDelegate(this.initSCOtherInfoBuy));
            ucBuy.dealBuyAndSellQuoteChange = (DealBuyAndSellQuoteChangeDelegatge)System.Delegate.Remove(ucBuy.dealBuyAndSellQuoteChange, new DealBuyAndSellQuoteChangeDelegatge(this.dealBuyAndSellQuoteChange));
            ucBuy.dealBuyAndSellQuoteChange = (DealBuyAndSellQuoteChangeDelegatge)System.Delegate.Combine(ucBuy.dealBuyAndSellQuoteChange, new DealBuyAndSellQuoteChangeDelegatge(this.dealBuyAndSellQuoteChange));
            ucBuy.reInitCodeInfo = (ReInitCodeInfoDelegate)System.Delegate.Remove(ucBuy.reInitCodeInfo, new ReInitCodeInfoDelegate(this.reInitCodeInfo));
            ucBuy.reInitCodeInfo = (ReInitCodeInfoDelegate)System.Delegate.Combine(ucBuy.reInitCodeInfo, new ReInitCodeInfoDelegate(this.reInitCodeInfo));
            ucBuy.useKeyBoard = (UseKeyBoardDelegate)System.Delegate.Remove(ucBuy.useKeyBoard, new UseKeyBoardDelegate(this.UseKeyBoard));
            ucBuy.useKeyBoard = (UseKeyBoardDelegate)System.Delegate.Combine(ucBuy.useKeyBoard, new UseKeyBoardDelegate(this.UseKeyBoard));
            ucBuy.getStockText = (GetStockTextDelegate)System.Delegate.Remove(ucBuy.getStockText, new GetStockTextDelegate(this.getStockText));
            ucBuy.getStockText = (GetStockTextDelegate)System.Delegate.Combine(ucBuy.getStockText, new GetStockTextDelegate(this.getStockText));
            ucBuy.getOtcexchType = (GetOtcexchTypeDelegate)System.Delegate.Remove(ucBuy.getOtcexchType, new GetOtcexchTypeDelegate(this.getOtcexchType));
            ucBuy.getOtcexchType = (GetOtcexchTypeDelegate)System.Delegate.Combine(ucBuy.getOtcexchType, new GetOtcexchTypeDelegate(this.getOtcexchType));
            ucBuy.sstUserInfo = (sstUserInfoDelegate)System.Delegate.Remove(ucBuy.sstUserInfo, new sstUserInfoDelegate(this.sstUserInfo));
            ucBuy.sstUserInfo = (sstUserInfoDelegate)System.Delegate.Combine(ucBuy.sstUserInfo, new sstUserInfoDelegate(this.sstUserInfo));
            // doBuy is the callback the pre-buy panel invokes to place the order, so its binding
            // must stay in this remove-then-combine pair like the others.
            ucBuy.doBuy = (DoBuyDelegate)System.Delegate.Remove(ucBuy.doBuy, new DoBuyDelegate(this.doBuy));
            ucBuy.doBuy = (DoBuyDelegate)System.Delegate.Combine(ucBuy.doBuy, new DoBuyDelegate(this.doBuy));
            ucBuy.doBuyAccountQuery = (DoBuyAccountQueryDelegate)System.Delegate.Remove(ucBuy.doBuyAccountQuery, new DoBuyAccountQueryDelegate(this.doBuyAccountQuery));
            ucBuy.doBuyAccountQuery = (DoBuyAccountQueryDelegate)System.Delegate.Combine(ucBuy.doBuyAccountQuery, new DoBuyAccountQueryDelegate(this.doBuyAccountQuery));
			//预埋买入		
            UCPreBuy uc = this.ucTrade1.UcPreBuy1;

            // From here the bindings are on the UCPreBuy container rather than its inner UCBuy.
            // The two expose separately typed delegates with similar names, such as
            // getOtcexchTypeDelegate and GetOtcexchTypeDelegate.
            uc.getOtcexchType = (getOtcexchTypeDelegate)System.Delegate.Remove(uc.getOtcexchType, new getOtcexchTypeDelegate(getOtcexchType));
            uc.getOtcexchType = (getOtcexchTypeDelegate)System.Delegate.Combine(uc.getOtcexchType, new getOtcexchTypeDelegate(getOtcexchType));

            uc.removeMaiDanOprQuery = (removeMaiDanOprQueryDelegate)System.Delegate.Remove(uc.removeMaiDanOprQuery, new removeMaiDanOprQueryDelegate(removeMaiDanOprQuery));
            uc.removeMaiDanOprQuery = (removeMaiDanOprQueryDelegate)System.Delegate.Combine(uc.removeMaiDanOprQuery, new removeMaiDanOprQueryDelegate(removeMaiDanOprQuery));

            // The container's refresh and the inner buy panel's refresh both route to
            // RefreshYuManDanBuy, so a refresh from either level runs the same full reload.
            uc.refresh = (refreshDelegate)System.Delegate.Remove(uc.refresh, new refreshDelegate(RefreshYuManDanBuy));
            uc.refresh = (refreshDelegate)System.Delegate.Combine(uc.refresh, new refreshDelegate(RefreshYuManDanBuy));

            ucBuy.refresh = (UCBuy.refreshBuyDelegate)Delegate.Remove(ucBuy.refresh, new UCBuy.refreshBuyDelegate(RefreshYuManDanBuy));
            ucBuy.refresh = (UCBuy.refreshBuyDelegate)Delegate.Combine(ucBuy.refresh, new UCBuy.refreshBuyDelegate(RefreshYuManDanBuy));

            // buyOrderThread, yuMaiDanDet and yuMaiDanOpr are the container-level callbacks this
            // view serves. The grid's operation and detail button columns, added below, sit on the
            // same container.
            uc.buyOrderThread = (buyOrderThreadDelegate)System.Delegate.Remove(uc.buyOrderThread, new buyOrderThreadDelegate(buyOrderThread));
            uc.buyOrderThread = (buyOrderThreadDelegate)System.Delegate.Combine(uc.buyOrderThread, new buyOrderThreadDelegate(buyOrderThread));


            uc.yuMaiDanDet = (yuMaiDanDetDelegate)System.Delegate.Remove(uc.yuMaiDanDet, new yuMaiDanDetDelegate(yuMaiDanDet));
            uc.yuMaiDanDet = (yuMaiDanDetDelegate)System.Delegate.Combine(uc.yuMaiDanDet, new yuMaiDanDetDelegate(yuMaiDanDet));

            uc.yuMaiDanOpr = (yuMaiDanOprDelegate)System.Delegate.Remove(uc.yuMaiDanOpr, new yuMaiDanOprDelegate(yuMaiDanOpr));
            uc.yuMaiDanOpr = (yuMaiDanOprDelegate)System.Delegate.Combine(uc.yuMaiDanOpr, new yuMaiDanOprDelegate(yuMaiDanOpr));

            UCSplitTransaction uc1 = this.ucTrade1.PanelSplitTransaction;
            // Targets the pre-buy panel's own setBuyPrice method, not a method of this view. A
            // price picked in the split-transaction panel is therefore written into the pre-buy
            // entry box.
            uc1.setBuyPrice = (SetBuyPriceDelegate)System.Delegate.Remove(uc1.setBuyPrice, new SetBuyPriceDelegate(this.ucTrade1.UcPreBuy1.PreBuy.setBuyPrice));
            uc1.setBuyPrice = (SetBuyPriceDelegate)System.Delegate.Combine(uc1.setBuyPrice, new SetBuyPriceDelegate(this.ucTrade1.UcPreBuy1.PreBuy.setBuyPrice));

           
            //买入面板
            addBuyPanel(null,false);

            // The split-transaction panel is hosted in the pre-buy screen's own container,
            // PanelFenBiYuMaiBuy. It is placed after addBuyPanel and before the entry box is
            // cleared.
            addFenBiPanel(this.ucTrade1.UcPreBuy1.PanelFenBiYuMaiBuy);
            //清空输入框
            this.ucTrade1.UcPreBuy1.PreBuy.clearBuyPanel();

            //当处于左侧快捷交易面板和左侧快捷交易面板有行时
            if (AddIns_Global_View.tradeSystemPara.isQuoteTrade)
            {
                // Only in quote-trade mode is the code box prefilled. Otherwise the cleared panel
                // is left empty and focus is not moved.
                string strStockCode="";
                // With TimeKLineQuoteVisible at 0, the code comes from the selected row of
                // quotePanel1. Any other value takes the code shown in ucQuoteEx1.
                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    strStockCode = this.quotePanel1.getSelectCode();//获取左侧快捷交易面板选中行的代码
                }
                else
                {
                    strStockCode = this.ucQuoteEx1.StockNo;
                }
                //设置输入框的代码
                if (!GlobalData.isLockStockBuy)
                {
                    // When isLockStockBuy is set, the code already in the box is kept and only
                    // focus moves to it.
                    ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text = strStockCode;
                }
                //使输入代码框获得焦点
                ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Focus();
            }
            //使买入面板的“预埋”按钮可用
            this.ucTrade1.UcPreBuy1.PreBuy.BtnBuy.Enabled = true;

            //预埋委托的查询面板中增加一列勾选框的列
            if (!buyMaiPanelGrid)
            {
                // Runs once per view because buyMaiPanelGrid is set afterwards. Column order
                // matters: the check column comes first, then the configured layout columns, then
                // the operation and detail button columns on the right.
                addCheckColumn(this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView, this.ucTrade1.UcPreBuy1.RepositoryItemCheckEdt2);
                //参照配置文件中的注释对grid列参数进行说明，数值已转换好
                string groupName = "619022";
                string gridName = "dgvMaiDanBuy";
                // The layout is looked up by group and grid name in xmlLayoutInfo. The result is
                // chained directly into findGridByName and then passed to addLayoutToView.
                MyGrid xmlSelfGrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);
                int addCount = CommonFunction.addLayoutToView(this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView, xmlSelfGrid);
                addBtnColumnMaiBuyOpr(this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView);
                addBtnColumnMaiBuyDet(this.ucTrade1.UcPreBuy1.DgvMaiDanBuyView);
            }
            // Set to true even when the layout added no columns, so the grid setup above is not
            // repeated on the next entry.
            buyMaiPanelGrid = true;

            //根据配置文件判断是commpress还是res接口。当是commpress时用交易中间件原有接口，当是res接口时调用新加的接口
            if (GlobalData.cresOrJres == "jres")
            {
                // The comparison is exact and case-sensitive. Only the string "jres" takes the XML
                // branch; every other value, including null, falls through to MaiDanQuery.
                List<yuMaiDanInfo> yuMaiDanInfos = tradeBizUnity.findYuMaiDanInfosXML();
                // The list is converted into a DataTable whose column names are the field names
                // the configured layout binds to.
                this.ucTrade1.UcPreBuy1.DgvMaiDanBuy.DataSource = initYuMaiData(yuMaiDanInfos);

            }
            else
            {
                MaiDanQuery();
            }
        }

        /// <summary>
        /// Builds the data source for the pre-order grids. The ten-column schema is created before
        /// the input is checked, so a null or empty list still returns a bound-ready table with
        /// zero rows and the grid keeps its columns.
        /// </summary>
        private DataTable initYuMaiData(List<yuMaiDanInfo> yuMaiDanInfos)
        {

            DataTable myDataTable = new DataTable();
            // The Boolean "check" column backs the check-box column that addCheckColumn puts in
            // front of the layout columns.
            myDataTable.Columns.Add(new DataColumn("check", typeof(System.Boolean)));
            myDataTable.Columns.Add("rowNumber", typeof(System.Int32));
            myDataTable.Columns.Add("entrust_no", typeof(System.String));
            myDataTable.Columns.Add("init_date", typeof(System.String));
            myDataTable.Columns.Add("entrust_time", typeof(System.String));
            myDataTable.Columns.Add("otc_code", typeof(System.String));
            myDataTable.Columns.Add("otc_name", typeof(System.String));
            myDataTable.Columns.Add("entrust_price", typeof(System.Decimal));
            myDataTable.Columns.Add("entrust_amount", typeof(System.Decimal));
            myDataTable.Columns.Add("otc_prop", typeof(System.String));
            if (yuMaiDanInfos == null || yuMaiDanInfos.Count <= 0)
            {
                return myDataTable;
            }
            else {
                // dataRow is reassigned from NewRow on each pass. NewRow gives a detached row with
                // this table's schema, and Rows.Add attaches it.
                DataRow dataRow = null;
                for (int i = 0; i < yuMaiDanInfos.Count; i++)
                {
                    dataRow = myDataTable.NewRow();
                    // Every row starts unchecked, so a reload clears any ticks made before it.
                    dataRow["check"] = false;

                    // Numbering is 1-based and follows list order; a list of three entries gets
                    // rowNumber 1, 2 and 3.
                    dataRow["rowNumber"] = i + 1;
                    dataRow["entrust_no"] = yuMaiDanInfos[i].entrustNo;
                    dataRow["init_date"] = yuMaiDanInfos[i].date;
                    dataRow["entrust_time"] = yuMaiDanInfos[i].time;
                    dataRow["otc_code"] = yuMaiDanInfos[i].stockCode;
                    // tradeDir goes into otc_prop, the only column here that records the order
                    // direction. The buy and sell screens load the same list through this method.
                    dataRow["otc_prop"] = yuMaiDanInfos[i].tradeDir;
                    dataRow["otc_name"] = yuMaiDanInfos[i].stockName;
                    // price and amount are stored in Decimal columns, so their source values must
                    // convert to decimal when the row is added.
                    dataRow["entrust_price"] = yuMaiDanInfos[i].price;
                    dataRow["entrust_amount"] = yuMaiDanInfos[i].amount;
                    myDataTable.Rows.Add(dataRow);
                    dataRow = null;
                }

                return myDataTable;
            }

        }

        /// <summary>
        /// Refresh callback for the pre-order buy panels. It reuses the full refresh click handler,
        /// passing null for both sender and args, so that handler must not dereference them.
        /// </summary>
        private void RefreshYuManDanBuy() {
            btnAllFresh_Click(null, null);
        }

        /// <summary>
        /// Same full refresh as the buy variant, kept as a separate method for the sell side.
        /// </summary>
        private void RefreshYuManDanSell()
        {
            btnAllFresh_Click(null, null);
        }

        /// <summary>
        /// 在grid右侧添加一列操作列，添加逻辑代码
        /// </summary>
        /// <param name="gridView"></param>
        private void addBtnColumnMaiBuyOpr(GridView gridView)
        {
            // The empty FieldName makes this an unbound column: it shows no data and only hosts
            // the button editor in each cell.
            GridColumn gridColumn = new GridColumn();
            gridColumn.FieldName = "";

            // RepositoryItemButtonEdt2 supplies the operation button. The detail column below uses
            // RepositoryItemButtonEdt3, so the two columns can be told apart by their editor.
            gridColumn.ColumnEdit = this.ucTrade1.UcPreBuy1.RepositoryItemButtonEdt2;
            gridColumn.AppearanceHeader.Options.UseTextOptions = true;

            gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn.Width = 77;
            // AllowEdit must stay true, because a DevExpress grid only activates an in-cell
            // editor, and so its button, on editable columns.
            gridColumn.OptionsColumn.AllowEdit = true;

            gridColumn.Visible = true;
            gridView.Columns.Add(gridColumn);

        }
        /// <summary>
        /// Adds the detail button column with the same layout as the operation column; only the
        /// repository editor differs.
        /// </summary>
        private void addBtnColumnMaiBuyDet(GridView gridView)
        {
            GridColumn gridColumn = new GridColumn();
            gridColumn.FieldName = "";
            gridColumn.ColumnEdit = this.ucTrade1.UcPreBuy1.RepositoryItemButtonEdt3;
            gridColumn.AppearanceHeader.Options.UseTextOptions = true;

            gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn.Width = 77;
            gridColumn.OptionsColumn.AllowEdit =  true ;

            gridColumn.Visible = true;
            gridView.Columns.Add(gridColumn);


        }
        #endregion

        /// <summary>
        /// Sell-side counterpart of addBtnColumnMaiBuyOpr. It uses UcPreSell1's
        /// RepositoryItemButtonEdt4 and is otherwise built the same way: unbound, centred header,
        /// width 77, editable.
        /// </summary>
        private void addBtnColumnMaiSellOpr(GridView gridView)
        {
            GridColumn gridColumn = new GridColumn();
            gridColumn.FieldName = "";

            gridColumn.ColumnEdit = this.ucTrade1.UcPreSell1.RepositoryItemButtonEdt4;
            gridColumn.AppearanceHeader.Options.UseTextOptions = true;

            gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn.Width = 77;
            gridColumn.OptionsColumn.AllowEdit = true;

            gridColumn.Visible = true;
            gridView.Columns.Add(gridColumn);


        }
        /// <summary>
        /// Sell-side detail column using RepositoryItemButtonEdt5. It is appended after the
        /// operation column, so the detail button ends up rightmost.
        /// </summary>
        private void addBtnColumnMaiSellDet(GridView gridView)
        {
            GridColumn gridColumn = new GridColumn();
            gridColumn.FieldName = "";
            gridColumn.ColumnEdit = this.ucTrade1.UcPreSell1.RepositoryItemButtonEdt5;
            gridColumn.AppearanceHeader.Options.UseTextOptions = true;

            gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn.Width = 77;
            gridColumn.OptionsColumn.AllowEdit = true;

            gridColumn.Visible = true;
            gridView.Columns.Add(gridColumn);
        }


        #region 预埋卖出/预埋委托查询

        /// <summary>
        /// 预埋卖出
        /// </summary>
        private void maiDanSellEnter()
        {
            // Opens the pre-order sell screen. This method itself does not update curItemID or the
            // left-button styling and binds no callbacks; it only sets up panels, prefill and the
            // grid.
            addSellPanel(null);

            // The split-transaction panel is hosted in the pre-sell container's
            // PnlSplitTransaction. On this screen its price callback is not rebound.
            addFenBiPanel(this.ucTrade1.UcPreSell1.PnlSplitTransaction);
            //设置输入框的预填值
            this.ucTrade1.UcPreSell1.PreSell.clearSellPanel();
            //当处于左侧快捷交易面板和左侧快捷交易面板有行时
            if (AddIns_Global_View.tradeSystemPara.isQuoteTrade)
            {
                string strStockCode = "";

                // Same source choice as the buy screen: quotePanel1's selected row when
                // TimeKLineQuoteVisible is 0, otherwise ucQuoteEx1.StockNo.
                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    strStockCode = this.quotePanel1.getSelectCode();//获取左侧快捷交易面板选中行的代码
                }
                
                else
                {
                    strStockCode = this.ucQuoteEx1.StockNo;
                }

                //设置输入框的代码
                if (!GlobalData.isLockStockSell)
                {
                    // Txt2 is the pre-sell code box. It is left untouched while isLockStockSell is
                    // set, but still receives focus.
                    ucTrade1.UcPreSell1.PreSell.Txt2.Text = strStockCode;
                }

                //使输入代码框获得焦点
                ucTrade1.UcPreSell1.PreSell.Txt2.Focus();
            }

            //使卖出面板的“预埋”按钮可用
            this.ucTrade1.UcPreSell1.PreSell.BtnSell.Enabled = true;

            //预埋委托查询面板中添加一列勾选框
            if (!sellMaiPanelGrid)
            {
                // Same one-time build as the buy grid, under layout group "619022" with the sell
                // grid name and the sell-side editors.
                addCheckColumn(this.ucTrade1.UcPreSell1.DgvMaiDanSellView, this.ucTrade1.UcPreSell1.RepositoryItemCheckEdt3);
                //参照配置文件中的注释对grid列参数进行说明，数值已转换好
                string groupName = "619022";
                string gridName = "dgvMaiDanSell";
                MyGrid xmlSelfGrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);
                
                int addCount = CommonFunction.addLayoutToView(this.ucTrade1.UcPreSell1.DgvMaiDanSellView, xmlSelfGrid);
                addBtnColumnMaiSellOpr(this.ucTrade1.UcPreSell1.DgvMaiDanSellView);
                addBtnColumnMaiSellDet(this.ucTrade1.UcPreSell1.DgvMaiDanSellView);
            }
            // Marked as built regardless of how many layout columns were added.
            sellMaiPanelGrid = true;

            //根据配置文件判断是commpress还是res接口。当是commpress时用交易中间件原有接口，当是res接口时调用新加的接口
            if (GlobalData.cresOrJres == "jres")
            {
                // Reads the same XML list as the buy screen and binds it to the sell grid through
                // initYuMaiData.
                List<yuMaiDanInfo> yuMaiDanInfos = tradeBizUnity.findYuMaiDanInfosXML();
                this.ucTrade1.UcPreSell1.DgvMaiDanSell.DataSource = initYuMaiData(yuMaiDanInfos);

            }
            else
            {
                MaiDanQuery();

            }



        }
        #endregion

        #region 卖出面板

        /// <summary>
        /// 卖出面板     
        /// </summary>        
        /// <param name="e"></param>
        private void btnSell_Click(object sender, EventArgs e)
        {
            // Opens the regular sell screen. Navigation state and callbacks are updated before the
            // enabled check below, so even a click that returns early still rebinds every handler.
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftSell;
            // Expands navBarGroup2, which the cancel screen also expands.
            setxPanderPanel(this.navBarGroup2);

            //设置左侧面板上的button文本、字体、按钮颜色
            setLeftTextColor(btnLeftSell);
            this.btnLeftSell.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftSell);

            //设置分组导航菜单按钮的背景色
            setButtunImage(ucTrade1.btnSell);//设置右侧标题显示的文字
            setButtonTag(ucTrade1.btnSell);
            setTextCor(ucTrade1.btnSell);

            //添加TradeUserControl中的控件到卖出面板
            this.ucTrade1.AddControl("btnLeftSell");

            // ucSell is the live sell panel, PanelSell. Its doSell and getCCAmount callbacks are
            // served by this view.
            UCSell ucSell = this.ucTrade1.PanelSell;//先在原来的基础上移除同样的函数，注意：不能用一句话进行移除，可能出现移除不干净的问题，所以分开写
            ucSell.initSCOtherInfoBuy = (InitSCOtherInfoBuyDelegate)Delegate.Remove(ucSell.initSCOtherInfoBuy, new InitSCOtherInfoBuyDelegate(this.initSCOtherInfoBuy));
            ucSell.initSCOtherInfoBuy = (InitSCOtherInfoBuyDelegate)Delegate.Combine(ucSell.initSCOtherInfoBuy, new InitSCOtherInfoBuyDelegate(this.initSCOtherInfoBuy));

            ucSell.dealBuyAndSellQuoteChange = (DealBuyAndSellQuoteChangeDelegatge)System.Delegate.Remove(ucSell.dealBuyAndSellQuoteChange, new DealBuyAndSellQuoteChangeDelegatge(this.dealBuyAndSellQuoteChange));
            ucSell.dealBuyAndSellQuoteChange = (DealBuyAndSellQuoteChangeDelegatge)System.Delegate.Combine(ucSell.dealBuyAndSellQuoteChange, new DealBuyAndSellQuoteChangeDelegatge(this.dealBuyAndSellQuoteChange));

            ucSell.reInitCodeInfo = (ReInitCodeInfoDelegate)System.Delegate.Remove(ucSell.reInitCodeInfo, new ReInitCodeInfoDelegate(this.reInitCodeInfo));
            ucSell.reInitCodeInfo = (ReInitCodeInfoDelegate)System.Delegate.Combine(ucSell.reInitCodeInfo, new ReInitCodeInfoDelegate(this.reInitCodeInfo));

            ucSell.useKeyBoard = (UseKeyBoardDelegate)System.Delegate.Remove(ucSell.useKeyBoard, new UseKeyBoardDelegate(this.UseKeyBoard));
            ucSell.useKeyBoard = (UseKeyBoardDelegate)System.Delegate.Combine(ucSell.useKeyBoard, new UseKeyBoardDelegate(this.UseKeyBoard));
            // 获取输入框中的股票代码
            ucSell.getStockText = (GetStockTextDelegate)System.Delegate.Remove(ucSell.getStockText, new GetStockTextDelegate(this.getStockText));
            ucSell.getStockText = (GetStockTextDelegate)System.Delegate.Combine(ucSell.getStockText, new GetStockTextDelegate(this.getStockText));

            ucSell.doSell = (doSellDelegate)System.Delegate.Remove(ucSell.doSell, new doSellDelegate(this.doSell));
            ucSell.doSell = (doSellDelegate)System.Delegate.Combine(ucSell.doSell, new doSellDelegate(this.doSell));
            ucSell.getCCAmount = (getCCAmountDelegate)System.Delegate.Remove(ucSell.getCCAmount, new getCCAmountDelegate(this.getCCAmount));
            ucSell.getCCAmount = (getCCAmountDelegate)System.Delegate.Combine(ucSell.getCCAmount, new getCCAmountDelegate(this.getCCAmount));
            //发送卖出下单时的委托信息
            ucTrade1.PanelSell.SendTradeInfo -= new EventHandler(TradeInfoSell);
            ucTrade1.PanelSell.SendTradeInfo += new EventHandler(TradeInfoSell);
            // The direction is reversed compared with the lines around it: the sell panel's
            // matchTradeInfo subscribes to this view's matchInfoSellSuc event, so match results
            // raised here reach the panel. Unsubscribing first keeps it to one subscription.
            matchInfoSellSuc -= new EventHandler(ucTrade1.PanelSell.matchTradeInfo);
            matchInfoSellSuc += new EventHandler(ucTrade1.PanelSell.matchTradeInfo);
            UCSplitTransaction uc = this.ucTrade1.PanelSplitTransaction;
            // Routes a price picked in the split-transaction panel into PanelSell.setSellPrice,
            // mirroring the pre-buy binding of setBuyPrice.
            uc.setSellPrice = (SetSellPriceDelegate)System.Delegate.Remove(uc.setSellPrice, new SetSellPriceDelegate(this.ucTrade1.PanelSell.setSellPrice));
            uc.setSellPrice = (SetSellPriceDelegate)System.Delegate.Combine(uc.setSellPrice, new SetSellPriceDelegate(this.ucTrade1.PanelSell.setSellPrice));
			
			//详细行情五档买卖数据的点击事件
            this.ucTrade1.PanelQuotation.LbBuy1A_ClickEventHandler -= new EventHandler(lbbuy1A_Click);
            // Binds clicks on the level-one buy labels of the five-level quote, Buy1A and Buy1P,
            // to this view's handlers.
            this.ucTrade1.PanelQuotation.LbBuy1A_ClickEventHandler += new EventHandler(lbbuy1A_Click);
            this.ucTrade1.PanelQuotation.LbBuy1P_ClickEventHandler -= new EventHandler(lbbuy1P_Click);
            this.ucTrade1.PanelQuotation.LbBuy1P_ClickEventHandler += new EventHandler(lbbuy1P_Click);

			this.ucTrade1.UcSellView1.dgvHoldAmountView1_DoubleClick -= new EventHandler(dgvHoldAmountView1_DoubleClick);
            // Binds double clicks on the holdings grid of the sell view to
            // dgvHoldAmountView1_DoubleClick.
            this.ucTrade1.UcSellView1.dgvHoldAmountView1_DoubleClick += new EventHandler(dgvHoldAmountView1_DoubleClick);
            // The group button works as a guard. Once disabled below, further clicks stop here
            // after rebinding, and none of the panel reset or holdings query runs again until
            // something re-enables it.
            if (!ucTrade1.btnSell.Enabled)
                return;
			
            // With a positive queryTime the button is disabled at once. Otherwise the disable is
            // posted with BeginInvoke, so it runs after the current handler returns and the
            // message loop picks it up.
            if (GlobalData.queryTime > 0)
            {
                ucTrade1.btnSell.Enabled = false;
            }
            else
            {
                this.BeginInvoke((Action)delegate
                {
                    ucTrade1.btnSell.Enabled = false;
                });

            }

            // Panel placement and clearing happen only after the guard, so a blocked click leaves
            // the entry fields as they are.
            addSellPanel(null);

            addFenBiPanel(this.ucTrade1.UcSellView1.PnlSplitTransaction);
            //设置输入框的预填值
            this.ucTrade1.PanelSell.clearSellPanel();
            // Clears the five-level quote together with the entry fields, so no quote from an
            // earlier code stays on screen.
            ucTrade1.PanelQuotation.clearBuyAndSellFive();
            //当处于左侧快捷交易面板和左侧快捷交易面板有行时
            if (AddIns_Global_View.tradeSystemPara.isQuoteTrade)
            {
                // Same prefill rules as the pre-order screens, guarded by isLockStockSell and
                // written into PanelSell.Txt2.
                string strStockCode="";

                if (GlobalData.TimeKLineQuoteVisible == 0)
                {
                    strStockCode = this.quotePanel1.getSelectCode();//获取左侧快捷交易面板选中行的代码
                }
                else {
                    strStockCode = this.ucQuoteEx1.StockNo;
                }

                //设置输入框的代码
                if (!GlobalData.isLockStockSell)
                {
                    ucTrade1.PanelSell.Txt2.Text = strStockCode;
                }

                //使输入代码框获得焦点
                ucTrade1.PanelSell.Txt2.Focus();
            }
            //使卖出面板的卖出按钮可用
            this.ucTrade1.PanelSell.BtnSell.Enabled = true;

            //添加持仓查询面板的控件
            if (!sellPanelGrid)
            {
                // The flag takes initSellGridView's result instead of being forced to true. A
                // layout that fails its check is therefore attempted again on the next entry.
                sellPanelGrid = initSellGridView();
            }            
           
            // Sends the holdings query first and then calls waitIsSellHoldReturn, keeping that
            // order.
            HoldQuery();
            waitIsSellHoldReturn();
        }

       
      

        /// <summary>
        /// Applies layout group "619008", grid "dgvHoldAmount1", to the holdings view. It reports
        /// success only when at least one column was added and the view's column count equals the
        /// configured count.
        /// </summary>
        private bool initSellGridView()
        {
            //参照配置文件中的注释对grid列参数进行说明，数值已转换好
            string groupName = "619008";
            string gridName = "dgvHoldAmount1";
            MyGrid xmlSelfGrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);

            int addCount = CommonFunction.addLayoutToView(this.ucTrade1.UcSellView1.dgvHoldView, xmlSelfGrid);

            // For example, 12 configured columns with 12 columns in the view gives true. An
            // addCount of 0, or a view holding any extra column, gives false. No check column is
            // added to this grid, so the counts can match.
            if (addCount != 0 && xmlSelfGrid.ColumnList.Count == this.ucTrade1.UcSellView1.dgvHoldView.Columns.Count)
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Opens the cancel-order screen, following the same steps as the sell screen: record the
        /// previous item, style the buttons, load controls, rebind, guard, build the grid once,
        /// then query.
        /// </summary>
        private void btnRevoke_Click(object sender, EventArgs e)
        {
            lastLeftButtonId = GlobalData.curItemID.ToString();
            GlobalData.curItemID = GlobalData.LeftBtnNameEnum.btnLeftCancle;
            this.setxPanderPanel(this.navBarGroup2);

            //设置左侧面板上的button文本、字体、按钮颜色
            setLeftTextColor(btnLeftCancle);
            this.btnLeftCancle.Appearance.ForeColor = Color.White;
            setBackCor(btnLeftCancle);

            //设置分组导航菜单按钮的背景色
            setButtunImage(ucTrade1.btnRevoke);//设置右侧标题显示的文字
            setButtonTag(ucTrade1.btnRevoke);
            setTextCor(ucTrade1.btnRevoke);

            //添加TradeUserControl中的控件到撤单面板
            this.ucTrade1.AddControl("btnLeftCancle");

            //撤单事件相关行为,对撤单面板进行重新绑定，防止重复
            this.ucTrade1.UcRevoke1.dgvRevokeDealView_DoubleClickEventHandler -= new EventHandler(dgvRevokeDealView_DoubleClick);
            // Rebinds the double click on the cancellable-orders grid. The remove-before-add keeps
            // one subscription however often the screen is entered.
            this.ucTrade1.UcRevoke1.dgvRevokeDealView_DoubleClickEventHandler += new EventHandler(dgvRevokeDealView_DoubleClick);
            UCRevoke uc = this.ucTrade1.UcRevoke1;
            // cancleOrderThread is the callback the cancel panel invokes for cancellation. It is
            // served by this view's cancleOrderThread method.
            uc.cancleOrderThread = (cancleOrderThreadDelegate)System.Delegate.Remove(uc.cancleOrderThread, new cancleOrderThreadDelegate(cancleOrderThread));
            uc.cancleOrderThread = (cancleOrderThreadDelegate)System.Delegate.Combine(uc.cancleOrderThread, new cancleOrderThreadDelegate(cancleOrderThread));

            //使撤单面板“撤单下单按钮”不可用
            if (!ucTrade1.btnRevoke.Enabled)
                return;
            // Unlike the sell screen, the button is always disabled synchronously here, whatever
            // the value of queryTime.
            ucTrade1.btnRevoke.Enabled = false;
            //添加委托查询面板的控件
            if (!canclePanelGrid)
            {
                // Built once per view: check column first, then the columns of layout group
                // "619005", grid "dgvRevokeDeal". No button columns are added.
                addCheckColumn(this.ucTrade1.UcRevoke1.DgvRevokeDealView, this.ucTrade1.UcRevoke1.repositoryItemChk4);
                //参照配置文件中的注释对grid列参数进行说明，数值已转换好
                string groupName = "619005";
                string gridName = "dgvRevokeDeal";
                MyGrid xmlSelfGrid = xmlLayoutInfo.findGroupByName(groupName).findGridByName(gridName);
               
                int addCount = CommonFunction.addLayoutToView(this.ucTrade1.UcRevoke1.DgvRevokeDealView, xmlSelfGrid);
                
            }
            // Marked as built unconditionally, like the pre-order grids.
            canclePanelGrid = true;
            //撤单查询
            waitIsCancleReturn();
            // Here waitIsCancleReturn is called before RevokeCancleQuery, the reverse of the sell
            // screen's query-then-wait order.
            RevokeCancleQuery();

            // Focus moves to the grid last, after the query call, so keyboard input goes to the
            // order list.
            this.ucTrade1.UcRevoke1.DgvRevokeDeal.Focus();
        }
    }
}
