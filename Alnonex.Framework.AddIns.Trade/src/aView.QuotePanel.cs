/*
 * Connects the quote panel beside the chart to the trade ticket. When the window handle is first
 * created, the five-level panel is cleared once and the quote panel's level and price clicks are
 * routed to one helper. That helper writes the clicked price into the buy or sell price box, but
 * only while that view is current.
 */
using System;
using AddIns_Global_View;
using Alnonex.Framework.Quote.StockInfo;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 交易区五档与走势旁盘口的接入：开始时清掉五档面板的设计期占位值（clearBuyAndSellFive），
    /// 点走势旁盘口（ucQuoteEx1）的买档、卖档或价格时，把价格填进当前的买入或卖出面板。
    /// </summary>
    public partial class aView
    {
        /// <summary>
        /// Set on the first handle creation, so a recreated handle neither clears the panel again
        /// nor adds the handlers a second time.
        /// </summary>
        private bool quotePanelJoined = false;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode || quotePanelJoined) return;
            quotePanelJoined = true;

            ucTrade1.PanelQuotation.clearBuyAndSellFive();

            // Each handler is removed before it is added, so the quote panel holds exactly one
            // subscription per event.
            ucQuoteEx1.LevelInfoBuyActive -= ucQuoteEx1_LevelActive;
            ucQuoteEx1.LevelInfoBuyActive += ucQuoteEx1_LevelActive;
            ucQuoteEx1.LevelInfoSellActive -= ucQuoteEx1_LevelActive;
            ucQuoteEx1.LevelInfoSellActive += ucQuoteEx1_LevelActive;
            ucQuoteEx1.PriceActive -= ucQuoteEx1_PriceActive;
            ucQuoteEx1.PriceActive += ucQuoteEx1_PriceActive;
        }

        private void ucQuoteEx1_LevelActive(object sender, LevelEventArgs e)
        {
            if (e != null && e.Level != null) fillTicketPrice(e.Level.Price);
        }

        private void ucQuoteEx1_PriceActive(object sender, PriceEventArgs e)
        {
            if (e != null) fillTicketPrice(e.Price);
        }

        /// <summary>
        /// 价格填进当前显示的买入或卖出面板；其它界面、0 价或超出价格框范围的价格不填。
        /// </summary>
        private void fillTicketPrice(decimal price)
        {
            if (price <= 0) return;
            Alnonex.Framework.HSControls.hsNumericUpDown box = null;
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                box = ucTrade1.PanelBuy.NupBuyPrice;
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                box = ucTrade1.PanelSell.NudSellPrice;
            // box stays null for any other menu item. A price outside the box's range is ignored;
            // for example, 1200 with a Maximum of 1000 leaves the box unchanged.
            if (box == null || price < box.Minimum || price > box.Maximum) return;
            box.Value = price;
            box.Focus();
        }
    }
}
