/*
 * A tool strip label showing a live quote for the index code 1A0001 on the Shanghai market.
 * Injecting Communication does all the setup: it reads one daily K-line, colours and fills the
 * label from its open and close, then starts a thread that subscribes to updates. Each update
 * arrives in RecvSubStock, which computes the change from the previous price and marshals
 * UpdateColor onto the owner's thread to refresh colour and text. A click loads a document for the
 * same code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("SHQuote")]
    public class SHQuoteToolStripItem : ToolStripLabel
    {
        private IH5Adapter _h5;

        private IAddInContainer _addInContainer;

        private ICommunication _communication;

        private IContainer components = null;

        public SHQuoteToolStripItem()
        {
            InitializeComponent();
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                _addInContainer = value;
            }
        }

        [Dependency]
        public ICommunication Communication
        {
            set
            {
                _communication = value;

                _h5 = _communication.DBFactory.GetH5Data();

                int recvLen=1;
                IStockInfo stockInfo;

                stockInfo = _h5.GetStockInfo((int)MarketType.MARKET_SHSE, "1A0001", false);

                // Any missing step returns early, leaving the label with the text and colour from
                // its resources and no subscription.
                if(null == stockInfo)
                {
                    return;
                }

                IKInfo klineInfo = stockInfo.GetKInfo(KType.K_DAY, 1, 0, ref recvLen, null, -1);

                if(null == klineInfo)
                {
                    return;
                }
                
                System.Collections.Generic.List<Kline> listKline = klineInfo.GetKLines(ref recvLen);

                if (null == listKline || listKline.Count == 0)
                {
                    return;
                }

                // Example: open 3000 and close 3012.5 give a change of 12.5, so the label turns
                // red; passing null here updates only the colour.
                UpdateColor(Convert.ToDouble(listKline[0].ClosePrice - listKline[0].OpenPrice), null);

                // With those numbers the text shows 3012.5, 12.5 and 0.42% (12.5 / 3000 × 100 =
                // 0.4166, rounded away from zero), followed by the raw total volume.
                this.Text = string.Format("{0}  {1}  {2}  {3}%  {4}", "上证",
                                Math.Round(listKline[0].ClosePrice, 2, MidpointRounding.AwayFromZero),
                                Math.Round(listKline[0].ClosePrice - listKline[0].OpenPrice, 2, MidpointRounding.AwayFromZero),
                                Math.Round((listKline[0].ClosePrice - listKline[0].OpenPrice) / listKline[0].OpenPrice * 100, 2, System.MidpointRounding.AwayFromZero),
                                listKline[0].TotalVolume);

                int[] pResultId = new int[2];

                pResultId[0] = 5;
                pResultId[1] = 3;

                // Subscribing on a separate thread lets the setter return without waiting on
                // SubStock; updates then come back through RecvSubStock.
                Thread subTh = new Thread(delegate()
                {
                    _h5.SubStock(2, (int)KType.K_DAY, (int)MarketType.MARKET_SHSE, "1A0001", 2, ref pResultId, RecvSubStock, -1, false);
                });

                subTh.Start();
            }
        }

        private int RecvSubStock(IStockInfo stockInfo, int regID, int results, ref int[] resultId, int connectID)
        {
            // The change is last price minus previous price, the same sign that UpdateColor turns
            // into a colour.
            ISimpleQuote simpleQuote = stockInfo.GetSimpleQuoteInfo(null, -1);
            double price = Convert.ToDouble(simpleQuote.LastPrice - simpleQuote.PrevPrice);
            
            //这种情况的原因处于窗体释放的状态
            if (this.Owner == null)
            {
                return -1;
            }

            if (this.Owner.InvokeRequired)
            {
                // Invoke runs UpdateColor on the thread that owns the tool strip, where ForeColor
                // and Text may be changed, and blocks until it finishes.
                this.Owner.Invoke(new UpdateColorCallBack(this.UpdateColor), price, simpleQuote);
            }

            return 0;
        }

        public delegate void UpdateColorCallBack(double price, ISimpleQuote simpleQuote);
        /// <summary>
        /// A positive change is red, zero black and negative green. With a quote, the text uses the
        /// last price, the change, the percentage against the previous price and the volume divided
        /// by 1,000,000 rounded to one decimal with the 亿 suffix.
        /// </summary>
        private void UpdateColor(double price, ISimpleQuote simpleQuote)
        {
            if (price > 0)
            {
                this.ForeColor = Color.Red;
            }
            else if (price == 0) 
            {
                this.ForeColor = Color.Black;
            }
            else
            {
                this.ForeColor = Color.Green;
            }

            if (null != simpleQuote)
            {
                this.Text = string.Format("{0}  {1}  {2}  {3}%  {4}亿", "上证",
                   Math.Round(simpleQuote.LastPrice, 2, MidpointRounding.AwayFromZero),
                   Math.Round(price, 2, MidpointRounding.AwayFromZero),
                   Math.Round((simpleQuote.LastPrice - simpleQuote.PrevPrice) / simpleQuote.PrevPrice * 100, 2, System.MidpointRounding.AwayFromZero),
                   Math.Round(simpleQuote.Volume / 1000000, 1, System.MidpointRounding.AwayFromZero));                
            }
        }       

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Opens a document described by the string, naming the same SHSE-1A0001 code as the
            // quote.
            _addInContainer.LoadDocument("分时 0.StockCode=SHSE-1A0001");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SHQuoteToolStripItem));
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
        }
    }
}
