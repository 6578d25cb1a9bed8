/*
 * Shows a one-line quote for code 399001 in a tool strip label. When the communication service is
 * injected, it fills the text from the latest daily bar and then subscribes to live quotes on a
 * worker thread. Each pushed quote reaches RecvSubStock, which marshals to the owning strip's
 * thread and calls UpdateColor to recolor the label and rewrite its text. Clicking the label asks
 * the add-in container to open a document for the same code.
 */
using System;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.IoC;
using System.ComponentModel;
using Alnonex.Framework.Communication;
using System.Threading;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("SZQuote")]
    public class SZQuoteToolStripItem : ToolStripLabel
    {
        IH5Adapter h5;
        private IAddInContainer addInContainer;
        private ICommunication communication;
        private IContainer components;

        public SZQuoteToolStripItem()
        {
            InitializeComponent();
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }
        [Dependency]
        public ICommunication Communication
        {
            // All loading runs in this setter, so it happens when the container injects the
            // dependency. If the stock info or the bar lookup returns null, the label keeps its
            // resource text and no live subscription is started.
            set
            {
                communication = value;
                h5 = communication.DBFactory.GetH5Data();
                int nLen = 1;
                IStockInfo stockInfo = h5.GetStockInfo(258, "399001", false);
                if (stockInfo == null)
                    return;
                // nLen = 1 asks for one daily bar; with none returned the label keeps its text.
                IKInfo k_line = stockInfo.GetKInfo(KType.DAY, 1, 0, ref nLen, null, -1);
                if (k_line == null)
                    return;
                var kes = k_line.GetKLines(ref nLen);
                if (kes != null && kes.Count > 0)
                {
                    UpdateColor(Convert.ToDouble(kes[0].ClosePrice - kes[0].OpenPrice), null);

                    // The text shows the name, the close, close minus open, that change as a
                    // percent of open, and the total volume. For example, open 10.00 and close
                    // 10.50 give 0.5 and 5, each rounded to two places with halves away from zero.
                    this.Text = string.Format("{0}  {1}  {2}  {3}%  {4}", "深证",
                        Math.Round(kes[0].ClosePrice, 2, MidpointRounding.AwayFromZero)
                       , Math.Round(kes[0].ClosePrice - kes[0].OpenPrice, 2, MidpointRounding.AwayFromZero)
                       , Math.Round((kes[0].ClosePrice - kes[0].OpenPrice) / kes[0].OpenPrice * 100, 2, MidpointRounding.AwayFromZero)
                       , kes[0].TotalVolume
                        );
                }

                int[] resultId = new[]{ 5, 3};
                // The subscribe call runs on its own thread, so the setter returns without waiting
                // for it. resultId is passed by ref together with its length.
                new Thread(() =>
                {
                    h5.SubStock(2, 7, 258, "399001", resultId.Length, ref resultId, RecvSubStock, -1, false);
                }).Start();
            }
        }

        public delegate void UpdateColorCallBack(double price, ISimpleQuote simpleQuote);
        /// <summary>
        /// Called for each pushed quote. The change is last price minus previous price. Returns -1
        /// when the label has no owning strip to marshal through, and 0 otherwise.
        /// </summary>
        private int RecvSubStock(IStockInfo stockInfo, int regID, int results, ref int[] resultId, int connectID)
        {
            var simpleQuote = stockInfo.GetSimpleQuoteInfo(null, -1);
            var price = Convert.ToDouble(simpleQuote.LastPrice - simpleQuote.PrevPrice);

            if (this.Owner == null)
                return -1;
            if (this.Owner.InvokeRequired)
                this.Owner.Invoke(new UpdateColorCallBack(UpdateColor), price, simpleQuote);
            return 0;
        }

        /// <summary>
        /// The sign of the change picks the color: above zero is red, exactly zero is black, below
        /// zero is green. The text is rewritten only when a quote is given; the percent is taken
        /// against the previous price, and the volume is divided by 1,000,000 and rounded to one
        /// decimal.
        /// </summary>
        private void UpdateColor(double price, ISimpleQuote simpleQuote)
        {
            if (price > 0)
            {
                this.ForeColor = System.Drawing.Color.Red;
            }
            else if (price == 0)
            {
                this.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.ForeColor = System.Drawing.Color.Green;
            }
            if (simpleQuote != null)
            {
                this.Text = string.Format("{0}  {1}  {2}  {3}%  {4}亿", "深证", Math.Round(simpleQuote.LastPrice, 2, MidpointRounding.AwayFromZero)
                                                             , Math.Round(price, 2, MidpointRounding.AwayFromZero)
                                                             , Math.Round((simpleQuote.LastPrice - simpleQuote.PrevPrice) / simpleQuote.PrevPrice * 100, 2, MidpointRounding.AwayFromZero)
                                                             , Math.Round(simpleQuote.Volume / 1000000, 1, MidpointRounding.AwayFromZero)
                                                             );
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Opens a document for the same code the label shows and subscribes to.
            addInContainer.LoadDocument("分时 0.StockCode=SZSE-399001");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SZQuoteToolStripItem));
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
    }
}
