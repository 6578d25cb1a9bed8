/*
 * Handlers for left-menu items that open query pages inside ucTrade1. Two of them rebuild a grid's
 * column layout from xmlLayoutInfo, raise a readiness flag and then trigger the page's query. The
 * other two hand the whole setup to the page's InitView. The flags are shared with response
 * handling, so their order matters: layout first, then flag, then query.
 */
using System;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 左侧菜单“历史委托”、“配号查询”、“中签查询”、“港币资金流水”：与历史成交（btnLeftHistoryDeal_Click）相同的做法——
    /// 清空面板，起始日期取七天前，按功能号取表格布局，置布局已就绪标志，再发查询。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        private void btnLeftHistoryOrder_Click(object sender, EventArgs e)
        {
            //清空部分属性值
            ucTrade1.UcOrderHistory1.clearHistoryOrderPanel();

            // 查询区间从七天前开始
            ucTrade1.UcOrderHistory1.DtpHistoryOrderStart.Value = DateTime.Now.AddDays(-7);

            string groupID = "619903";//历史委托查询
            string gridName = "dgvHistoryOrder";
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcOrderHistory1.DgvHistoryOrderView, tempGrid);

            // 表格布局就绪后才接收 619903 的应答（ShowData 检查此标志）
            historyOrderPanelGrid = true;

            // Calls the page's query button handler directly with null sender and arguments, so
            // the first query takes the same path as a user click.
            ucTrade1.UcOrderHistory1.btnHistoryOrderQuery_Click(null, null);
        }

        /// <summary>配号查询（619901）：UCDistribution.InitView 完成布局与首次查询</summary>
        private void btnLeftPeiHao_Click(object sender, EventArgs e)
        {
            ucTrade1.UcDistribution1.InitView();
        }

        /// <summary>中签查询（619902）</summary>
        private void btnLeftZhongQian_Click(object sender, EventArgs e)
        {
            ucTrade1.UcLottery1.clearZhongQianPanel();
            // The start date is set before the query is sent, so the first query covers the past
            // seven days.
            ucTrade1.UcLottery1.DtpZhongQianStartDate.Value = DateTime.Now.AddDays(-7);

            string groupID = "619902";//中签查询
            string gridName = "dgvZhongQian";
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcLottery1.DgvZhongQianView, tempGrid);

            // Set after the layout is applied and before the query below, the same order as
            // historyOrderPanelGrid.
            zhongQianPanelGrid = true;

            ucTrade1.UcLottery1.btnZhongQianQuery_Click(null, null);
        }

        /// <summary>港币资金流水（619710）：与持仓划转（btnLeftTransfer_Click）相同，InitView 完成布局与首次查询</summary>
        private void btnLeftTransferHK_Click(object sender, EventArgs e)
        {
            // Only setBackCor is given this item; the other three appearance setters receive null.
            setBackCor(btnLeftTransferHK);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.UcTransferHK1.InitView();
        }
    }
}
