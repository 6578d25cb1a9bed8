/*
 * Integration test of the Shanghai and Shenzhen index labels against a local quote server. Connect
 * starts the server on a free port, logs a session in, and hands both to the caller, which must
 * close the session and stop the server. The test wires the session through H5Adapter, DBFactory
 * and CommunicationService into the two items. It checks the initial text, then pumps messages
 * until pushed quotes give a nonzero turnover that later changes.
 */
using System;
using System.IO;
using System.Threading;
using Alnonex.Framework.Communication;
using Alnonex.H5.SDKAdapter;
using H5Server;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    public class QuoteItemTests
    {
        /// <summary>Starts the quote stand-in on a free port with the shipped market and logs a session in to it.</summary>
        internal static H5Session Connect(out QuoteServer server)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            server = new QuoteServer(Market.Load(Path.Combine(dir, "market.xml")), Path.Combine(dir, "files"), 100);
            // Port 0 lets the server take a free port, which is read back through server.Port.
            server.Start(0);
            H5Session session = new H5Session();
            ManualResetEventSlim started = new ManualResetEventSlim();
            // The handler is attached before AsyncConnect so that an early start event cannot be
            // missed. The 5 s wait makes a failed connect fail the test instead of hanging it.
            session.OnStartEvent += x => started.Set();
            session.AsyncConnect("127.0.0.1", (ushort)server.Port);
            Assert.True(started.Wait(5000));
            Assert.False(session.LoginByUser("demo_user", "1", null).HasError);
            return session;
        }

        [Fact]
        public void TheShAndSzIndexLabelsShowTheDayBarThenAMovingTurnover()
        {
            QuoteServer server;
            H5Session session = Connect(out server);
            try
            {
                DBFactory factory = new DBFactory { H5Adapter = new H5Adapter(session) };
                ICommunication communication = new CommunicationService(factory);

                SHQuoteToolStripItem sh = new SHQuoteToolStripItem();
                // Text is filled as soon as Communication is set, as the assertions that follow
                // rely on.
                sh.Communication = communication;
                SZQuoteToolStripItem sz = new SZQuoteToolStripItem();
                sz.Communication = communication;

                Assert.StartsWith("上证  ", sh.Text);
                Assert.StartsWith("深证  ", sz.Text);
                // Fields are separated by two spaces. The second field must differ between the two
                // items, so each shows its own index's data.
                Assert.NotEqual(sh.Text.Split(new[] { "  " }, StringSplitOptions.None)[1], sz.Text.Split(new[] { "  " }, StringSplitOptions.None)[1]);

                // pushed quotes: the index's volume is of an index's size, so the 亿 figure is above 0 and moves
                using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
                {
                    System.Windows.Forms.ToolStrip strip = new System.Windows.Forms.ToolStrip();
                    strip.Items.Add(sh);
                    form.Controls.Add(strip);
                    form.Show();
                    // Returns the fifth double-space field with its trailing 亿 removed, or 0 while
                    // the text has no 亿 yet. For example, a fifth field of "1234.5亿" gives 1234.5.
                    // decimal.Parse uses the current culture.
                    Func<decimal> yi = () => sh.Text.EndsWith("亿") ? decimal.Parse(sh.Text.Split(new[] { "  " }, StringSplitOptions.None)[4].TrimEnd('亿')) : 0;
                    // One 10-second deadline covers both waits, the wait for the first figure and
                    // the wait for it to change.
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (yi() == 0 && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
                    decimal first = yi();
                    Assert.True(first > 0, sh.Text);
                    while (yi() == first && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
                    Assert.NotEqual(first, yi());
                }
            }
            finally
            {
                // The session is closed before the server stops, in finally, so a failed assertion
                // does not leave the port open.
                session.Close();
                server.Stop();
            }
        }
    }
}
