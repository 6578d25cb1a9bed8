using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIns;
using Xunit;
using F = Trade.Orders.Tests.TradeViewFixture;

// The trading view keeps its state in statics (GlobalData): test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Trade.Orders.Tests
{
    /// <summary>
    /// Jobs whose screens compare GlobalData.curItemID with the left-menu item that opened them
    /// (btnLeft*): the split-trade price click, the buy-and-sell lock, and the many-account
    /// button of the trade panel before any login.
    /// </summary>
    public class MenuNameJobsTests
    {
        static decimal Nup(object nup) { return (decimal)nup.GetType().GetProperty("Value").GetValue(nup, null); }

        /// <summary>
        /// Trade quotes for the code shown, each one new trade of 300 at the price. Two are sent: the
        /// grid's first quote only lays out its columns (a hidden column's width 0 is refused).
        /// </summary>
        static void PushTrade(F f, string code, decimal price)
        {
            for (int i = 0; i < 2; i++)
            {
                QuoteData q = new QuoteData { StockID = code, last = price, vol = 1000m, lastVol = 300m, buypx = price, sellpx = price, timestamp = 93015000 };
                GlobalData.totalTradedVolumeTrade = 700;
                f.View.AsynTime_SendSuccess(q);
            }
        }

        static void ClickFirstPrice(UCSplitTransaction split)
        {
            DataGridView grid = (DataGridView)F.Get(split, "dgvFenBi");
            Assert.True(grid.RowCount > 0, "the split-trade grid got no row from the trade quote");
            int col = grid.Columns["price"].Index;
            F.Call(split, "dgvFenBi_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(col, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void SplitTradePriceClickFillsTheBuyAndSellPrice()
        {
            using (F f = new F())
            {
                UCSplitTransaction split = (UCSplitTransaction)F.Get(f.UcTrade, "PanelSplitTransaction");

                // left menu: buy
                F.Call(f.View, "btnBuy_Click", null, EventArgs.Empty);
                object buy = F.Get(f.UcTrade, "PanelBuy");
                ((Control)F.Get(buy, "TextBoxStockCodeBuy")).Text = "600001";
                PushTrade(f, "600001", 10.37m);
                ClickFirstPrice(split);
                Assert.Equal(10.37m, Nup(F.Get(buy, "NupBuyPrice")));

                // left menu: sell
                F.Call(f.View, "btnSell_Click", null, EventArgs.Empty);
                F.Call(f.View, "setTextCode", "600001");
                F.Call(f.View, "clearDataTable", F.Get(split, "dgvFenBi"));
                PushTrade(f, "600001", 10.21m);
                ClickFirstPrice(split);
                Assert.Equal(10.21m, Nup(F.Get(F.Get(f.UcTrade, "PanelSell"), "NudSellPrice")));
            }
        }

        /// <summary>A code picked on the buy screen asks for the account's funds, and the reply fills its available funds.</summary>
        [Fact]
        public void BuyScreenShowsTheAvailableFunds()
        {
            using (F f = new F())
            {
                F.Call(f.View, "btnBuy_Click", null, EventArgs.Empty);
                object buy = F.Get(f.UcTrade, "PanelBuy");
                Control funds = (Control)F.Get(buy, "TbAvailableFunds");
                funds.Text = "";
                // what picking a code does after its quote (initSCOtherInfoBuy)
                GlobalData.buyOrSellFund = "generalBuy";
                F.Call(f.View, "isRequestAssert");
                Assert.True(F.PumpUntil(() => funds.Text != ""), "no funds shown");
                Assert.Equal(100000m, decimal.Parse(funds.Text));
            }
        }

        [Fact]
        public void BuyAndSellScreenLockReachesTheOtherPanel()
        {
            using (F f = new F())
            {
                try
                {
                    // left menu: buy and sell
                    F.Call(f.View, "btnLeftBuyAndSell_Click", null, EventArgs.Empty);
                    object buy = F.Get(f.UcTrade, "PanelBuy");
                    object sell = F.Get(F.Get(f.UcTrade, "UcBuyAndSell1"), "UcBothSell");
                    Control sellCode = (Control)F.Get(sell, "hsTextBox2");
                    Control buyCode = (Control)F.Get(buy, "hsTextBox1");

                    // both code boxes locked on 600001
                    GlobalData.isLockStockBuy = GlobalData.isLockStockSell = true;
                    GlobalData.lockStockBuy = GlobalData.lockStockSell = "600001";
                    F.Call(sell, "initLockInfo");
                    F.Call(buy, "initLockInfo");
                    Assert.False(sellCode.Enabled);

                    // unlocking on the buy panel unlocks the sell panel too
                    F.Call(buy, "btnLockStock_Click", null, EventArgs.Empty);
                    Assert.True(sellCode.Enabled, "the sell panel's code box stayed locked");

                    // and the other way round
                    GlobalData.isLockStockBuy = GlobalData.isLockStockSell = true;
                    F.Call(buy, "initLockInfo");
                    Assert.False(buyCode.Enabled);
                    F.Call(sell, "btnLockStockSell_Click", null, EventArgs.Empty);
                    Assert.True(buyCode.Enabled, "the buy panel's code box stayed locked");
                }
                finally
                {
                    GlobalData.isLockStockBuy = GlobalData.isLockStockSell = false;
                    GlobalData.lockStockBuy = GlobalData.lockStockSell = "";
                }
            }
        }

        [Fact]
        public void PreBuyScreenOrderGoesOutWithItsPriceAndAmount()
        {
            using (F f = new F())
            {
                // left menu: pre-buy (预埋买入); its buy panel raises the view's doBuy hook once confirmed
                F.Call(f.View, "btnLeftMaiDanBuy_LinkClicked", null, null);
                object preBuy = F.Get(F.Get(f.UcTrade, "UcPreBuy1"), "PreBuy");
                ((Control)F.Get(preBuy, "TextBoxStockCodeBuy")).Text = "600001";
                F.Get(preBuy, "NupBuyPrice").GetType().GetProperty("Value").SetValue(F.Get(preBuy, "NupBuyPrice"), 12.5m, null);
                F.Get(preBuy, "NupBuyAmount").GetType().GetProperty("Value").SetValue(F.Get(preBuy, "NupBuyAmount"), 4m, null);
                string otcexchType = (string)F.Call(f.View, "getOtcexchType", "600001");
                F.Call(f.View, "doBuy", "600001", "", otcexchType);
                Assert.True(F.PumpUntil(() => f.Query(619005).Rows.Cast<System.Data.DataRow>().Any(r => Convert.ToString(r["otc_code"]) == "600001"
                    && Convert.ToDecimal(r["entrust_price"]) == 12.5m && Convert.ToDecimal(r["entrust_amount"]) == 4m), 5000),
                    "the pre-buy order did not go out with the screen's price and amount; dialogs: " + string.Join(" | ", f.Dialogs));
            }
        }

        [Fact]
        public void SubscriptionScreenAsksForItsOwnAmount()
        {
            using (F f = new F())
            {
                // left menu: subscription (申购); the buy panel in subscription mode
                F.Call(f.View, "btnLeftShengGou_LinkClicked", null, null);
                F.Pump(300);
                object buy = F.Get(f.UcTrade, "PanelBuy");
                // choosing the code asks the quote session (H5, not started here) for its quote, which
                // fails without one; the code is chosen by then
                try { F.Set(F.Get(buy, "CmbPurchaseCode"), "Value", "700001"); }
                catch (Exception e) { if (!e.ToString().Contains("AsyngetQuoteInfo")) throw; }
                F.Pump(300);
                F.Get(buy, "NupBuyPrice").GetType().GetProperty("Value").SetValue(F.Get(buy, "NupBuyPrice"), 5m, null);
                F.Get(buy, "NupBuyAmount").GetType().GetProperty("Value").SetValue(F.Get(buy, "NupBuyAmount"), 0m, null);
                f.Dialogs.Clear();
                F.Call(buy, "btnbuyOp_Click", null, EventArgs.Empty);
                // the tip names the subscription amount (预购数量), not the buy amount
                Assert.Contains(f.Dialogs, d => d.Contains(GlobalData.shenGouAmountText + "不能为0"));
            }
        }

        [Fact]
        public void ManyAccountButtonBeforeLoginOpensTheLogin()
        {
            GlobalData.aViewInitCount = Math.Max(GlobalData.aViewInitCount, 1);
            GlobalData.account = "";
            List<string> dialogs = new List<string>();
            using (Form host = new Form())
            using (Timer watchdog = new Timer())
            {
                host.Size = new System.Drawing.Size(1280, 800);
                aView view = new aView();
                view.Dock = DockStyle.Fill;
                host.Controls.Add(view);
                host.Show();
                F.Pump(100);
                // the login dialog is noted and closed (cancel)
                watchdog.Interval = 200;
                watchdog.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form == host || !form.Visible) continue;
                        dialogs.Add(form.Text);
                        form.Close();
                    }
                };
                watchdog.Start();

                // the many-account button on the trade panel's title bar
                F.Call(F.Get(view, "ucTrade1"), "btnManyLoginAccount_Click", null, EventArgs.Empty);
                watchdog.Stop();
                Assert.Contains("交易登录", dialogs);
                Assert.Equal("", GlobalData.account);
            }
        }
    }
}
