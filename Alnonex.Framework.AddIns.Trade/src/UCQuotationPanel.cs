/*
 * Shows a five-level order book in a fixed grid of labels: five ask rows sit above the latest
 * price and change, five bid rows sit below, and the limit-up and limit-down prices sit at the
 * bottom. Callers pass a QuoteData snapshot to initSellOrBuyFive or initSellOrBuyFiveSend. Each
 * first blanks every field through clearBuyAndSellFive. Only when all four depth lists hold at
 * least five entries does it write two-decimal prices, volumes, colours against the previous
 * close, and the widths of the ten depth bars from colorLableSize. Both methods also write the
 * latest traded volume and trade prices into shared GlobalData fields, under different rules. A
 * click on any price label raises LbBuy1P_ClickEventHandler and a click on any volume label raises
 * LbBuy1A_ClickEventHandler, with the clicked label as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    public partial class UCQuotationPanel : UserControl
    {


        #region Event

        /// <summary>
        /// Raised when any price-type label is clicked: every ask and bid price, the latest price
        /// and both limit prices. The sender is the clicked hsLabel, so a subscriber can read the
        /// shown text from it, which may be "--" when no value was available.
        /// </summary>
        public event EventHandler LbBuy1P_ClickEventHandler;
        /// <summary>
        /// Raised when any of the ten volume labels is clicked, with that label as sender; its text
        /// may be "--" for an empty level.
        /// </summary>
        public event EventHandler LbBuy1A_ClickEventHandler;


        #endregion

        #region Field
        /// <summary>
        /// Colour of the one-pixel border drawn around the quote panel. It is read on each paint,
        /// so a new value shows from the next repaint.
        /// </summary>
        public System.Drawing.Color boardColor = System.Drawing.Color.FromArgb(221, 221, 222);
        #endregion

        #region public

        //初始化
        public void clearBuyAndSellFive()
        {
            // Every value label is blanked to the placeholder before each update. A snapshot that
            // fails the five-level check in the update methods therefore leaves a blank panel
            // rather than old numbers. Colours are not reset here, so labels keep whatever
            // ForeColor the last update gave them.
            lbsell5P.Text = "--";
            lbsell5A.Text = "--";
            lbsell4P.Text = "--";
            lbsell4A.Text = "--";
            lbsell3P.Text = "--";
            lbsell3A.Text = "--";
            lbsell2P.Text = "--";
            lbsell2A.Text = "--";
            lbsell1P.Text = "--";
            lbsell1A.Text = "--";

            lbbuy1P.Text = "--";
            lbbuy1A.Text = "--";
            lbbuy2P.Text = "--";
            lbbuy2A.Text = "--";
            lbbuy3P.Text = "--";
            lbbuy3A.Text = "--";
            lbbuy4P.Text = "--";
            lbbuy4A.Text = "--";
            lbbuy5P.Text = "--";
            lbbuy5A.Text = "--";

            lbNowPrice.Text = "--";
            lbLimitUp.Text = "--";
            lbPrePrice.Text = "--";
            lbLimitDown.Text = "--";
            // Collapses all ten depth bars to zero width, so the bars also disappear when an
            // update method skips a short snapshot.
            initColorLB();
        }

        //分笔初始化五档行情
        public void initSellOrBuyFive(QuoteData data)
        {
            // Clearing first means that any level set to zero below shows "--", and so does the
            // whole panel when the guard fails.
            clearBuyAndSellFive();

            // Indices 0 to 4 are read directly below, so each of the four depth lists needs at
            // least five entries. With fewer, nothing is written, GlobalData is left as it was and
            // the panel stays cleared.
            if (data.offerPriceList.Count >= 5
                  && data.offerList.Count >= 5
                  && data.bidPriceList.Count >= 5
                  && data.bidList.Count >= 5)
            {
                // Unlike initSellOrBuyFiveSend, this path always overwrites the shared
                // traded-volume total and the latest trade prices with the snapshot's values. A
                // negative vol would make Convert.ToUInt64 throw an OverflowException.
                GlobalData.totalTradedVolumeTrade = Convert.ToUInt64(data.vol);
                GlobalData.buypx = data.buypx;//最新一笔成交信息buyorder
                GlobalData.sellpx = data.sellpx;//最新一笔成交信息sellorder

                //设置买卖价和买量
                if (data.offerPriceList[4] == 0)
                {
                    lbsell5P.Text = "--";
                }
                else
                {
                    // A zero price marks an empty level and shows "--". Otherwise the price shows
                    // with two decimals in the current culture; for example, 12.3 becomes 12.30
                    // and 12.345 becomes 12.35.
                    lbsell5P.Text = string.Format("{0:0.00}", data.offerPriceList[4]);
                }

                if (data.offerList[4] == 0)
                {
                    lbsell5A.Text = "--";//卖量
                }
                else
                {
                    lbsell5A.Text = Convert.ToString(data.offerList[4]);//卖量
                }
                // Colours the price label against the previous close, not the open: red above it,
                // grey when equal, green below. An empty level's zero price still compares below a
                // positive previous close, so it turns green even though its text is "--".
                setColor(data.offerPriceList[4], data.preClose, lbsell5P, lbsell5A);

                //卖四
                if (data.offerPriceList[3] == 0)
                {
                    lbsell4P.Text = "--";
                }
                else
                {
                    lbsell4P.Text = string.Format("{0:0.00}", data.offerPriceList[3]);
                }
                // For ask levels four to one the colour is set between the price text and the
                // volume text. The order has no effect, because setColor only changes the price
                // label's ForeColor.
                setColor(data.offerPriceList[3], data.preClose, lbsell4P, lbsell4A);
                if (data.offerList[3] == 0)
                {
                    lbsell4A.Text = "--";
                }
                else
                {
                    lbsell4A.Text = Convert.ToString(data.offerList[3]);
                }
                //卖三
                if (data.offerPriceList[2] == 0)
                {
                    lbsell3P.Text = "--";
                }
                else
                {
                    lbsell3P.Text = string.Format("{0:0.00}", data.offerPriceList[2]);
                }
                setColor(data.offerPriceList[2], data.preClose, lbsell3P, lbsell3A);
                if (data.offerList[2] == 0)
                {
                    lbsell3A.Text = "--";//卖量
                }
                else
                {
                    lbsell3A.Text = Convert.ToString(data.offerList[2]);//卖量
                }
                //卖二
                if (data.offerPriceList[1] == 0)
                {
                    lbsell2P.Text = "--";
                }
                else
                {
                    lbsell2P.Text = string.Format("{0:0.00}", data.offerPriceList[1]);
                }
                setColor(data.offerPriceList[1], data.preClose, lbsell2P, lbsell2A);
                if (data.offerList[1] == 0)
                {
                    lbsell2A.Text = "--";//卖量
                }
                else
                {
                    lbsell2A.Text = Convert.ToString(data.offerList[1]);//卖量
                }
                //卖一
                if (data.offerPriceList[0] == 0)
                {
                    lbsell1P.Text = "--";
                }
                else
                {
                    lbsell1P.Text = string.Format("{0:0.00}", data.offerPriceList[0]);
                }
                setColor(data.offerPriceList[0], data.preClose, lbsell1P, lbsell1A);
                if (data.offerList[0] == 0)
                {
                    lbsell1A.Text = "--";//卖量
                }
                else
                {
                    lbsell1A.Text = Convert.ToString(data.offerList[0]);//卖量
                }

                // Bid levels run from index 0, the best bid, to index 4, filling lbbuy1 at the top
                // of the bid block down to lbbuy5. The asks above were filled from index 4 down,
                // so the best ask sits next to the latest price.
                if (data.bidPriceList[0] == 0)
                {
                    lbbuy1P.Text = "--";//买入
                }
                else
                {
                    lbbuy1P.Text = string.Format("{0:0.00}", data.bidPriceList[0]);//买入
                }
                setColor(data.bidPriceList[0], data.preClose, lbbuy1P, lbbuy1A);
                if (data.bidList[0] == 0)
                {
                    lbbuy1A.Text = "--";
                }
                else
                {
                    lbbuy1A.Text = Convert.ToString(data.bidList[0]);
                }

                if (data.bidPriceList[1] == 0)
                {
                    lbbuy2P.Text = "--";//买入
                }
                else
                {
                    lbbuy2P.Text = string.Format("{0:0.00}", data.bidPriceList[1]);//买入
                }
                setColor(data.bidPriceList[1], data.preClose, lbbuy2P, lbbuy2A);
                if (data.bidList[1] == 0)
                {
                    lbbuy2A.Text = "--";
                }
                else
                {
                    lbbuy2A.Text = Convert.ToString(data.bidList[1]);
                }

                if (data.bidPriceList[2] == 0)
                {
                    lbbuy3P.Text = "--";//买入
                }
                else
                {
                    lbbuy3P.Text = string.Format("{0:0.00}", data.bidPriceList[2]);//买入
                }
                setColor(data.bidPriceList[2], data.preClose, lbbuy3P, lbbuy3A);
                if (data.bidList[2] == 0)
                {
                    lbbuy3A.Text = "--";
                }
                else
                {
                    lbbuy3A.Text = Convert.ToString(data.bidList[2]);
                }

                if (data.bidPriceList[3] == 0)
                {
                    lbbuy4P.Text = "--";//买入
                }
                else
                {
                    lbbuy4P.Text = string.Format("{0:0.00}", data.bidPriceList[3]);//买入
                }
                setColor(data.bidPriceList[3], data.preClose, lbbuy4P, lbbuy4A);
                if (data.bidList[3] == 0)
                {
                    lbbuy4A.Text = "--";
                }
                else
                {
                    lbbuy4A.Text = Convert.ToString(data.bidList[3]);
                }

                if (data.bidPriceList[4] == 0)
                {
                    lbbuy5P.Text = "--";//买入
                }
                else
                {
                    lbbuy5P.Text = string.Format("{0:0.00}", data.bidPriceList[4]);//买入
                }
                setColor(data.bidPriceList[4], data.preClose, lbbuy5P, lbbuy5A);
                if (data.bidList[4] == 0)
                {
                    lbbuy5A.Text = "--";
                }
                else
                {
                    lbbuy5A.Text = Convert.ToString(data.bidList[4]);
                }

                //设置最新，涨幅 涨停 跌停
                if (data.last == 0)
                {
                    lbNowPrice.Text = "--";
                }
                else
                {
                    lbNowPrice.Text = string.Format("{0:0.00}", data.last);
                }
                // No volume label goes with the latest price, so null is passed and setColor only
                // recolours lbNowPrice.
                setColor(data.last, data.preClose, lbNowPrice, null);

                if (data.uppx == 0)
                {
                    lbLimitUp.Text = "--";
                }
                else
                {
                    lbLimitUp.Text = string.Format("{0:0.00}", data.uppx);
                }
                // The limit-up price is always red and the limit-down price always green, whatever
                // their values or the previous close.
                lbLimitUp.ForeColor = Color.FromArgb(231, 0, 0);

                // A change of exactly zero shows "--" and keeps the label colour from the previous
                // update, since clearBuyAndSellFive does not reset colours. Positive values turn
                // red and negative values green; for example, -1.234 shows as -1.23 in green.
                if (data.chgPct == 0)
                {

                    lbPrePrice.Text = "--";
                }
                else
                {
                    if (data.chgPct > 0)
                    {
                        lbPrePrice.Text = string.Format("{0:0.00}", data.chgPct);
                        lbPrePrice.ForeColor = Color.FromArgb(231, 0, 0);
                    }
                    else
                    {
                        lbPrePrice.Text = string.Format("{0:0.00}", data.chgPct);
                        lbPrePrice.ForeColor = Color.FromArgb(0, 129, 0);
                    }
                }

                if (data.downpx == 0)
                {
                    lbLimitDown.Text = "--";
                }
                else
                {
                    lbLimitDown.Text = string.Format("{0:0.00}", data.downpx);
                }
                lbLimitDown.ForeColor = Color.FromArgb(0, 129, 0);

                // colorLableSize returns the five ask widths farthest-first, then the five bid
                // widths nearest-first. So indices 0 to 4 map to lbColorBlue5 down to
                // lbColorBlue1, and indices 5 to 9 map to lbColorRed1 up to lbColorRed5. This
                // lines up only when both volume lists hold exactly five entries; longer lists
                // shift which width lands on which bar.
                List<int> list = colorLableSize(data);
                lbColorBlue5.Size = new Size(list[0], 10);
                lbColorBlue4.Size = new Size(list[1], 10);
                lbColorBlue3.Size = new Size(list[2], 10);
                lbColorBlue2.Size = new Size(list[3], 10);
                lbColorBlue1.Size = new Size(list[4], 10);
                lbColorRed1.Size = new Size(list[5], 10);
                lbColorRed2.Size = new Size(list[6], 10);
                lbColorRed3.Size = new Size(list[7], 10);
                lbColorRed4.Size = new Size(list[8], 10);
                lbColorRed5.Size = new Size(list[9], 10);
            }
        }



        //发送初始化五档行情
        public void initSellOrBuyFiveSend(QuoteData data)
        {
            // The layout work matches initSellOrBuyFive; only the handling of the shared
            // GlobalData trade fields differs.
            clearBuyAndSellFive();

            if (data.offerPriceList.Count >= 5
                  && data.offerList.Count >= 5
                  && data.bidPriceList.Count >= 5
                  && data.bidList.Count >= 5)
            {
                // Takes the new trade fields only when the volume grew by exactly this snapshot's
                // lastVol, so the snapshot must directly follow the stored total. Example: stored
                // 1000, vol 1200 and lastVol 200 give a difference of 200, equal to lastVol, so
                // the total becomes 1200 and buypx and sellpx are copied. With lastVol 150 the
                // update is skipped and the old trade prices remain.
                if (data.vol - (decimal)(GlobalData.totalTradedVolumeTrade) > 0 && data.vol - (decimal)(GlobalData.totalTradedVolumeTrade) == data.lastVol)
                {
                    GlobalData.totalTradedVolumeTrade = Convert.ToUInt64(data.vol);
                    GlobalData.buypx = data.buypx;//最新一笔成交信息buyorder
                    GlobalData.sellpx = data.sellpx;//最新一笔成交信息sellorder
                }

                // A zero total means there is no baseline yet, so the total is seeded from vol
                // without touching buypx or sellpx, and later snapshots are checked against it.
                // Example: stored 0, vol 300 and lastVol 100 fail the check above and land here,
                // setting the total to 300.
                if (GlobalData.totalTradedVolumeTrade == 0)
                {
                    GlobalData.totalTradedVolumeTrade = Convert.ToUInt64(data.vol);
                }

                //设置买卖价和买量
                //卖五
                if (data.offerPriceList[4] == 0)
                {
                    lbsell5P.Text = "--";
                }
                else
                {
                    lbsell5P.Text = string.Format("{0:0.00}", data.offerPriceList[4]);
                }

                if (data.offerList[4] == 0)
                {
                    lbsell5A.Text = "--";//卖量
                }
                else
                {
                    lbsell5A.Text = Convert.ToString(data.offerList[4]);//卖量
                }
                setColor(data.offerPriceList[4], data.preClose, lbsell5P, lbsell5A);

                //卖四
                if (data.offerPriceList[3] == 0)
                {
                    lbsell4P.Text = "--";
                }
                else
                {
                    lbsell4P.Text = string.Format("{0:0.00}", data.offerPriceList[3]);
                }
                setColor(data.offerPriceList[3], data.preClose, lbsell4P, lbsell4A);
                if (data.offerList[3] == 0)
                {
                    lbsell4A.Text = "--";//卖量
                }
                else
                {
                    lbsell4A.Text = Convert.ToString(data.offerList[3]);//卖量
                }
                //卖三
                if (data.offerPriceList[2] == 0)
                {
                    lbsell3P.Text = "--";
                }
                else
                {
                    lbsell3P.Text = string.Format("{0:0.00}", data.offerPriceList[2]);
                }
                setColor(data.offerPriceList[2], data.preClose, lbsell3P, lbsell3A);
                if (data.offerList[2] == 0)
                {
                    lbsell3A.Text = "--";//卖量
                }
                else
                {
                    lbsell3A.Text = Convert.ToString(data.offerList[2]);//卖量
                }
                //卖二
                if (data.offerPriceList[1] == 0)
                {
                    lbsell2P.Text = "--";
                }
                else
                {
                    lbsell2P.Text = string.Format("{0:0.00}", data.offerPriceList[1]);
                }
                setColor(data.offerPriceList[1], data.preClose, lbsell2P, lbsell2A);
                if (data.offerList[1] == 0)
                {
                    lbsell2A.Text = "--";//卖量
                }
                else
                {
                    lbsell2A.Text = Convert.ToString(data.offerList[1]);//卖量
                }
                //卖一
                if (data.offerPriceList[0] == 0)
                {
                    lbsell1P.Text = "--";
                }
                else
                {
                    lbsell1P.Text = string.Format("{0:0.00}", data.offerPriceList[0]);
                }
                setColor(data.offerPriceList[0], data.preClose, lbsell1P, lbsell1A);
                if (data.offerList[0] == 0)
                {
                    lbsell1A.Text = "--";//卖量
                }
                else
                {
                    lbsell1A.Text = Convert.ToString(data.offerList[0]);//卖量
                }

                if (data.bidPriceList[0] == 0)
                {
                    lbbuy1P.Text = "--";//买入
                }
                else
                {
                    lbbuy1P.Text = string.Format("{0:0.00}", data.bidPriceList[0]);//买入
                }
                setColor(data.bidPriceList[0], data.preClose, lbbuy1P, lbbuy1A);
                if (data.bidList[0] == 0)
                {
                    lbbuy1A.Text = "--";
                }
                else
                {
                    lbbuy1A.Text = Convert.ToString(data.bidList[0]);
                }

                if (data.bidPriceList[1] == 0)
                {
                    lbbuy2P.Text = "--";//买入
                }
                else
                {
                    lbbuy2P.Text = string.Format("{0:0.00}", data.bidPriceList[1]);//买入
                }
                setColor(data.bidPriceList[1], data.preClose, lbbuy2P, lbbuy2A);
                if (data.bidList[1] == 0)
                {
                    lbbuy2A.Text = "--";
                }
                else
                {
                    lbbuy2A.Text = Convert.ToString(data.bidList[1]);
                }

                if (data.bidPriceList[2] == 0)
                {
                    lbbuy3P.Text = "--";//买入
                }
                else
                {
                    lbbuy3P.Text = string.Format("{0:0.00}", data.bidPriceList[2]);//买入
                }
                setColor(data.bidPriceList[2], data.preClose, lbbuy3P, lbbuy3A);
                if (data.bidList[2] == 0)
                {
                    lbbuy3A.Text = "--";
                }
                else
                {
                    lbbuy3A.Text = Convert.ToString(data.bidList[2]);
                }

                if (data.bidPriceList[3] == 0)
                {
                    lbbuy4P.Text = "--";//买入
                }
                else
                {
                    lbbuy4P.Text = string.Format("{0:0.00}", data.bidPriceList[3]);//买入
                }
                setColor(data.bidPriceList[3], data.preClose, lbbuy4P, lbbuy4A);
                if (data.bidList[3] == 0)
                {
                    lbbuy4A.Text = "--";
                }
                else
                {
                    lbbuy4A.Text = Convert.ToString(data.bidList[3]);
                }

                if (data.bidPriceList[4] == 0)
                {
                    lbbuy5P.Text = "--";//买入
                }
                else
                {
                    lbbuy5P.Text = string.Format("{0:0.00}", data.bidPriceList[4]);//买入
                }
                setColor(data.bidPriceList[4], data.preClose, lbbuy5P, lbbuy5A);
                if (data.bidList[4] == 0)
                {
                    lbbuy5A.Text = "--";
                }
                else
                {
                    lbbuy5A.Text = Convert.ToString(data.bidList[4]);
                }

                //设置最新，涨幅
                if (data.last == 0)
                {
                    lbNowPrice.Text = "--";
                }
                else
                {
                    lbNowPrice.Text = string.Format("{0:0.00}", data.last);
                }
                setColor(data.last, data.preClose, lbNowPrice, null);

                //涨停

                if (data.uppx == 0)
                {
                    lbLimitUp.Text = "--";
                }
                else
                {
                    lbLimitUp.Text = string.Format("{0:0.00}", data.uppx);
                }
                lbLimitUp.ForeColor = Color.FromArgb(231, 0, 0);

                if (data.chgPct == 0)
                {

                    lbPrePrice.Text = "--";
                }
                else
                {
                    if (data.chgPct > 0)
                    {
                        lbPrePrice.Text = string.Format("{0:0.00}", data.chgPct);
                        lbPrePrice.ForeColor = Color.FromArgb(231, 0, 0);
                    }
                    else
                    {
                        lbPrePrice.Text = string.Format("{0:0.00}", data.chgPct);
                        lbPrePrice.ForeColor = Color.FromArgb(0, 129, 0);
                    }
                }

                if (data.downpx == 0)
                {
                    lbLimitDown.Text = "--";
                }
                else
                {
                    lbLimitDown.Text = string.Format("{0:0.00}", data.downpx);
                }
                lbLimitDown.ForeColor = Color.FromArgb(0, 129, 0);


                // Bar widths depend only on the volume lists, not on which GlobalData branch ran
                // above.
                List<int> list = colorLableSize(data);
                lbColorBlue5.Size = new Size(list[0], 10);
                lbColorBlue4.Size = new Size(list[1], 10);
                lbColorBlue3.Size = new Size(list[2], 10);
                lbColorBlue2.Size = new Size(list[3], 10);
                lbColorBlue1.Size = new Size(list[4], 10);
                lbColorRed1.Size = new Size(list[5], 10);
                lbColorRed2.Size = new Size(list[6], 10);
                lbColorRed3.Size = new Size(list[7], 10);
                lbColorRed4.Size = new Size(list[8], 10);
                lbColorRed5.Size = new Size(list[9], 10);
            }
        }

        //初始化五档行情颜色
        public void initColorLB()
        {

            // A width of zero hides each bar but keeps its 10-pixel height and its designer
            // position. Widths from colorLableSize later grow the bars from the same left edge.
            lbColorBlue1.Size = new Size(0, 10);

            lbColorBlue2.Size = new Size(0, 10);
            lbColorBlue3.Size = new Size(0, 10);
            lbColorBlue4.Size = new Size(0, 10);
            lbColorBlue5.Size = new Size(0, 10);

            lbColorRed1.Size = new Size(0, 10);
            lbColorRed2.Size = new Size(0, 10);
            lbColorRed3.Size = new Size(0, 10);
            lbColorRed4.Size = new Size(0, 10);
            lbColorRed5.Size = new Size(0, 10);
        }


        #endregion

        #region private
        //构造函数
        public UCQuotationPanel()
        {
            // InitializeComponent must run first, because it creates the two caption labels. Their
            // designer captions are then replaced with text looked up by key through
            // tradeBizUnity.getQuoteInfoName.
            InitializeComponent();
            hsLabel29.Text = tradeBizUnity.getQuoteInfoName("ZHANGTINGItemNameInfo");
            hsLabel28.Text = tradeBizUnity.getQuoteInfoName("DIETINGItemNameInfo");
        }

        //颜色值
        private void setColor(decimal fiveBuyAndSell, decimal open, hsLabel lable1, hsLabel lable2)
        {
            // For decimals the three comparisons below are mutually exclusive, so exactly one
            // colour is applied. A null lable1 makes the whole call do nothing.
            if (fiveBuyAndSell > open)
            {
                if (lable1 != null)
                {
                    lable1.ForeColor = Color.FromArgb(231, 0, 0);
                }
            }
            if (fiveBuyAndSell == open)
            {
                if (lable1 != null)
                {
                    lable1.ForeColor = Color.FromArgb(102, 102, 102);
                }
            }
            if (fiveBuyAndSell < open)
            {
                if (lable1 != null)
                {
                    lable1.ForeColor = Color.FromArgb(0, 129, 0);
                }
            }


        }

        //计算list中的最大值
        private long maxSize(List<long> sizes)
        {
            // Because the search starts from zero, an empty list, or one with no positive entry,
            // returns 0. colorLableSize treats that as no volume and gives zero-width bars.
            long maxsize = 0;
            for (int i = 0; i < sizes.Count; i++)
            {
                if (sizes[i] > maxsize)
                {
                    maxsize = sizes[i];
                }
            }
            return maxsize;
        }

        private List<int> colorLableSize(QuoteData data)
        {
            {// 求出最大值
                // Ask bars and bid bars are scaled separately, each against the largest volume on
                // its own side. So when that maximum is above zero, the fullest level on each side
                // spans the full 55 pixels, the designer width of the bars.
                long maxofferSize = maxSize(data.offerList);
                long maxbidSize = maxSize(data.bidList);

                List<int> list = new List<int>();//各档量条宽度
                int j = 0;
                if (maxofferSize != 0)
                {
                    for (int i = data.offerList.Count - 1; i >= 0; i--)
                    {
                        // Width is the volume divided by the side's maximum, times 55, computed in
                        // decimal and rounded by Convert.ToInt32 to the nearest integer with ties
                        // going to even. Example: offerList 100, 200, 400, 50, 0 has maximum 400.
                        // Walking from index 4 down gives 0, 6.875 → 7, 55, 27.5 → 28 and 13.75 →
                        // 14.
                        j = Convert.ToInt32(Convert.ToDecimal(data.offerList[i]) / Convert.ToDecimal(maxofferSize) * 55);
                        list.Add(j);
                    }
                }
                else
                {
                    // When every ask volume is zero, one zero width per entry is still added, so
                    // the bid widths keep their positions after it.
                    for (int i = data.offerList.Count - 1; i >= 0; i--)
                    {
                        list.Add(0);
                    }
                }

                if (maxbidSize != 0)
                {
                    // Bids are appended in index order, nearest level first, after all the ask
                    // widths.
                    for (int i = 0; i < data.bidList.Count; i++)
                    {
                        j = Convert.ToInt32(Convert.ToDecimal(data.bidList[i]) / Convert.ToDecimal(maxbidSize) * 55);
                        list.Add(j);
                    }
                }
                else
                {
                    for (int i = 0; i < data.bidList.Count; i++)
                    {
                        list.Add(0);
                    }
                }

                return list;
            }
        }

        private void hsPanel12Four_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle covers the panel's full current size, so the border follows the panel
            // when it resizes. The designer hooks this handler to hsPanel12Four's Paint event.
            Rectangle Rect = new Rectangle(0, 0, hsPanel12Four.Width, hsPanel12Four.Height);
            ControlPaint.DrawBorder(e.Graphics, Rect, boardColor
                                        , 1, ButtonBorderStyle.Solid
                                        , boardColor, 1, ButtonBorderStyle.Solid
                                        , boardColor, 1, ButtonBorderStyle.Solid
                                        , boardColor, 1, ButtonBorderStyle.Solid);
        }

        private void lbLimitDown_Click(object sender, EventArgs e)
        {
            // A click on the limit-down price counts as a price click. It goes to the same event
            // as every other price label and keeps the original sender.
            lbbuy1P_Click(sender, e);
        }

        private void lbsell5P_MouseHover(object sender, EventArgs e)
        {
            // Shared hover handler for every clickable price and volume label. It underlines the
            // text under the pointer and ignores a sender of any other type.
            hsLabel lb = null;
            if (sender is hsLabel)
            {
                lb = sender as hsLabel;
            }
            if (lb == null)
            {
                return;
            }
            // A new 9-point font is created on each hover; the leave handler puts back a regular
            // font with the same face and size.
            lb.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Underline))));
        }

        private void lbsell5P_MouseLeave(object sender, EventArgs e)
        {
            // Counterpart of the hover handler, wired to the MouseLeave events of the same labels.
            hsLabel lb = null;
            if (sender is hsLabel)
            {
                lb = sender as hsLabel;
            }
            if (lb == null)
            {
                return;
            }
            lb.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
        }

        private void lbLimitUp_Click_1(object sender, EventArgs e)
        {
            // Sends a click on the limit-up price to the price event, like the limit-down price.
            lbbuy1P_Click(sender, e);
        }

        private void lbbuy3A_Click(object sender, EventArgs e)
        {
            // Volume clicks on every bid and ask level go through lbbuy1A_Click, the only method
            // that raises LbBuy1A_ClickEventHandler.
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy4P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbbuy3P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbbuy4A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy2A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy5P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbbuy2P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbbuy5A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy1A_Click(object sender, EventArgs e)
        {
            // The delegate is copied into a local before the null check. A subscriber removed on
            // another thread between the check and the call then cannot cause a
            // NullReferenceException.
            EventHandler handler = LbBuy1A_ClickEventHandler;
            if (handler != null)
            {
                handler(sender, e);
            }

        }

        private void lbbuy1P_Click(object sender, EventArgs e)
        {
            // Uses the same local-copy pattern. The sender is the label actually clicked, not
            // necessarily lbbuy1P, so subscribers should read the value from sender.
            EventHandler handler = LbBuy1P_ClickEventHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void lbNowPrice_Click(object sender, EventArgs e)
        {
            // A click on the latest price raises the price event, just like a click on any depth
            // price.
            lbbuy1P_Click(sender, e);
        }

        private void lbsell1A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbsell1P_Click(object sender, EventArgs e)
        {
            // Ask price clicks, from level one to level five, all forward to the same price event
            // as the bid prices.
            lbbuy1P_Click(sender, e);
        }

        private void lbsell2A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbsell2P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbsell3A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbsell3P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbsell4A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbsell4P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbsell5A_Click(object sender, EventArgs e)
        {
            // Ask volume clicks, like bid volume clicks, all end in the single volume event.
            lbbuy1A_Click(sender, e);
        }

        private void lbsell5P_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        #endregion

    }
}
