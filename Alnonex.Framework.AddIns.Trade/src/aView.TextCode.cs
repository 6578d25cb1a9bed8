/*
 * Puts a stock code into exactly one input box of the trade screen. The box is found by checking
 * the quick-trade flags first, then the selected left-menu item, then which investor panel is
 * visible. The first match wins, and when nothing matches, nothing changes.
 */
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// setTextCode：把代码填进当前交易界面的代码框，与 getStockText 读的是同一个框。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        private void setTextCode(string code)
        {
            // Null becomes an empty string, so the chosen box is cleared rather than handed null.
            if (code == null) code = "";
            if (isQuickTradeBuy)
            {
                tbInvestorBuyCode.Text = code;
            }
            else if (GlobalData.isQuickTradeSell)
            {
                tbInvestorSellCode.Text = code;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {
                ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text = code;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                ucTrade1.PanelSell.Txt2.Text = code;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftShengGou ||
                GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftCGSShengGou)
            {
                // Both ShengGou menu items share one combo, which is set through Value rather than
                // Text.
                ucTrade1.PanelBuy.CmbPurchaseCode.Value = code;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                ucTrade1.UcPreBuy1.PreBuy.TextBoxStockCodeBuy.Text = code;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                ucTrade1.UcPreSell1.PreSell.Txt2.Text = code;
            }
            else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // Only an exact, case-sensitive "sell" focus sends the code to the sell box. Any
                // other value goes to the buy box of PanelBuy.
                if (buyOrSellFocus.Equals("sell"))
                {
                    ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text = code;
                }
                else
                {
                    ucTrade1.PanelBuy.TextBoxStockCodeBuy.Text = code;
                }
            }
            else if (hsPanelInvestorBuy.Visible)
            {
                // This branch is reached only when no flag or menu item matched. If neither
                // investor panel is visible, the code is dropped.
                tbInvestorBuyCode.Text = code;
            }
            else if (hsPanelInvestorSell.Visible)
            {
                tbInvestorSellCode.Text = code;
            }
        }
    }
}
