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
        [Fact]
        public void TheShAndSzIndexLabelsShowTheQuoteServersDayBar()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            QuoteServer server = new QuoteServer(Market.Load(Path.Combine(dir, "market.xml")), Path.Combine(dir, "files"), 100);
            server.Start(0);
            H5Session session = new H5Session();
            try
            {
                ManualResetEventSlim started = new ManualResetEventSlim();
                session.OnStartEvent += x => started.Set();
                session.AsyncConnect("127.0.0.1", (ushort)server.Port);
                Assert.True(started.Wait(5000));
                Assert.False(session.LoginByUser("demo_user", "1", null).HasError);
                DBFactory factory = new DBFactory { H5Adapter = new H5Adapter(session) };
                ICommunication communication = new CommunicationService(factory);

                SHQuoteToolStripItem sh = new SHQuoteToolStripItem();
                sh.Communication = communication;
                SZQuoteToolStripItem sz = new SZQuoteToolStripItem();
                sz.Communication = communication;

                Assert.StartsWith("上证  ", sh.Text);
                Assert.StartsWith("深证  ", sz.Text);
                Assert.NotEqual(sh.Text.Split(new[] { "  " }, StringSplitOptions.None)[1], sz.Text.Split(new[] { "  " }, StringSplitOptions.None)[1]);
            }
            finally
            {
                session.Close();
                server.Stop();
            }
        }
    }
}
