// The H5 SDK stand-in against the stand-in quote server, used the way AddIns_Global_View's GlobalData uses the SDK:
// connect, log in, product list (2002/2003), snapshot (3001), trend (6001), K-lines (6002/6003),
// and a pushed change after a subscription (4001).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Alnonex.H5.SDK;
using Alnonex.H5.SDKAdapter;
using H5Server;
using Xunit;

namespace H5.Tests
{
    /// <summary>
    /// One server is shared by all tests of the class through IClassFixture and is stopped after
    /// the last of them.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly QuoteServer Server;

        public ServerFixture()
        {
            // CodeBase, not Location: the xunit runner shadow-copies the assemblies without the data files.
            string dir = Path.GetDirectoryName(new Uri(typeof(ServerFixture).Assembly.CodeBase).LocalPath);
            Server = new QuoteServer(Market.Load(Path.Combine(dir, "market.xml")), Path.Combine(dir, "files"), 100);
            // Port 0 lets the system pick a free port, which the tests read back from Server.Port.
            Server.Start(0);
        }

        public void Dispose() { Server.Stop(); }
    }

    public class QuoteSessionTests : IClassFixture<ServerFixture>, IDisposable
    {
        private const int BIZ = 3;
        private readonly ISession session;

        public QuoteSessionTests(ServerFixture fixture)
        {
            // xunit builds the class again for each test, so every test gets its own session,
            // logged in here and closed in Dispose.
            H5Session s = new H5Session();
            ManualResetEventSlim started = new ManualResetEventSlim();
            // AsyncConnect returns at once. The start event marks the connection as ready for
            // login, and five seconds without it fails the test.
            s.OnStartEvent += x => started.Set();
            s.AsyncConnect("127.0.0.1", (ushort)fixture.Server.Port);
            Assert.True(started.Wait(5000), "no start event");
            ILoginAnsInfo login = s.LoginByUser("demo_user", "1", null);
            Assert.False(login.HasError, login.Error);
            Assert.True(s.Connected && s.Logon);
            session = s;
        }

        public void Dispose() { session.Close(); }

        /// <summary>
        /// A response counts as successful when it exists and head item 19 holds zero. The
        /// missing-file case below expects a non-zero value there.
        /// </summary>
        private static void AssertOk(IHsCommMessage rsp)
        {
            Assert.NotNull(rsp);
            Assert.Equal(0u, rsp.GetHead().GetItem(19).GetInt32(0));
        }

        [Fact]
        public void ProductListComesFromMarketTypesAndReference()
        {
            IHsCommMessage q = session.CreateMessage(BIZ, 2002, 0);
            // The request is narrowed to one market by a single record in group 30065, so exactly
            // one record must come back.
            q.SetGroup(30065).AddRecord().GetItem(20018).SetString("XSHG", 0);
            IHsCommMessage types = session.SyncCall(q, 5000);
            AssertOk(types);
            IGroup mic = types.GetGroup(30065);
            Assert.Equal(1, mic.RecordCount);
            Assert.Equal("XSHG", mic.GetRecord(0).GetItem(20018).GetString(0));
            Assert.True(mic.GetRecord(0).GetItem(75).GetInt32(0) > 20000000u);
            IGroup typeGrp = mic.GetRecord(0).GetGroup(20022);
            Assert.Equal(1000u, typeGrp.GetRecord(0).GetItem(20024).GetInt32(0));
            Assert.Equal(2, typeGrp.GetRecord(0).GetGroup(20025).RecordCount);

            IHsCommMessage init = session.CreateMessage(BIZ, 2003, 0);
            // The 2003 request is built from the first reply: the market prefix, a dot, and the
            // type code from the first type record. The two calls must therefore run in this
            // order.
            init.GetItem(167).SetString("XSHG." + typeGrp.GetRecord(0).GetItem(167).GetString(0), 0);
            IHsCommMessage list = session.SyncCall(init, 5000);
            AssertOk(list);
            IGroup prods = list.GetGroup(20030);
            Assert.True(prods.RecordCount >= 2);
            List<string> codes = new List<string>();
            for (int i = 0; i < prods.RecordCount; i++)
                codes.Add(prods.GetRecord(i).GetItem(48).GetString(0));
            Assert.Contains("600519", codes);
            // The record is found by its code rather than by position, since only the presence of
            // the code is fixed.
            IRecord maotai = prods.GetRecord(codes.IndexOf("600519"));
            // Item 55 is read as raw bytes and decoded as UTF-8 to compare the non-ASCII name.
            Assert.Equal("贵州茅台", Encoding.UTF8.GetString(maotai.GetItem(55).GetRawData(0)));
            Assert.Equal(1528000UL, maotai.GetItem(140).GetInt64(0));
        }

        [Fact]
        public void SnapshotCarriesPricesAndFiveLevels()
        {
            IHsCommMessage req = session.CreateMessage(BIZ, 3001, 0);
            IGroup grp = req.SetGroup(20030);
            grp.AddRecord().GetItem(48).SetString("600000", 0);
            grp.GetRecord(0).GetItem(167).SetString("XSHG.ESA", 0);
            IHsCommMessage rsp = session.SyncCall(req, 5000);
            AssertOk(rsp);
            IRecord r = rsp.GetGroup(20030).GetRecord(0);
            Assert.Equal("600000", r.GetItem(48).GetString(0));
            Assert.Equal(8520u, r.GetItem(140).GetInt32(0));
            uint last = r.GetItem(31).GetInt32(0);
            // Integer arithmetic bounds the value from 8520 × 9 / 10 = 7668 up to 8520 × 11 / 10 =
            // 9372, that is, within ten percent either side of item 140.
            Assert.InRange(last, 8520u * 9 / 10, 8520u * 11 / 10);
            Assert.Equal(5, r.GetGroup(10068).RecordCount);
            Assert.Equal(5, r.GetGroup(10069).RecordCount);
            // The first record of group 10069 must carry a higher item 20067 than the first record
            // of group 10068.
            Assert.True(r.GetGroup(10069).GetRecord(0).GetItem(20067).GetInt32(0) > r.GetGroup(10068).GetRecord(0).GetItem(20067).GetInt32(0));
        }

        [Fact]
        public void TrendAndKLines()
        {
            Thread.Sleep(400); // a few price steps
            IHsCommMessage trendReq = session.CreateMessage(BIZ, 6001, 0);
            trendReq.GetItem(48).SetString("300750", 0);
            trendReq.GetItem(167).SetString("XSHE.ESA", 0);
            IHsCommMessage trend = session.SyncCall(trendReq, 5000);
            AssertOk(trend);
            IGroup points = trend.GetGroup(20043);
            Assert.True(points.RecordCount > 0);
            Assert.True(points.GetRecord(0).GetItem(10014).GetInt32(0) >= 930u);
            Assert.True(points.GetRecord(0).GetItem(44).GetInt32(0) > 0u);

            IHsCommMessage dayReq = session.CreateMessage(BIZ, 6002, 0);
            dayReq.GetItem(48).SetString("300750");
            dayReq.GetItem(167).SetString("XSHE.ESA");
            dayReq.GetItem(20044).SetInt32(6);
            dayReq.GetItem(20046).SetInt32(1);
            // Item 20047 asks for 30 candles, and exactly that many must come back.
            dayReq.GetItem(20047).SetInt32(30);
            IHsCommMessage days = session.SyncCall(dayReq, 5000);
            AssertOk(days);
            IGroup candles = days.GetGroup(20050);
            Assert.Equal(30, candles.RecordCount);
            for (int i = 1; i < candles.RecordCount; i++)
                Assert.True(candles.GetRecord(i).GetItem(20041).GetInt64(0) > candles.GetRecord(i - 1).GetItem(20041).GetInt64(0));
            IRecord c = candles.GetRecord(5);
            Assert.True(c.GetItem(332).GetInt32(0) >= c.GetItem(333).GetInt32(0));

            IHsCommMessage rangeReq = session.CreateMessage(BIZ, 6003, 0);
            rangeReq.GetItem(48).SetString("300750");
            rangeReq.GetItem(167).SetString("XSHE.ESA");
            rangeReq.GetItem(20044).SetInt32(1);
            // Both range ends are today's date packed as a yyyyMMdd number, so the request covers
            // today only.
            uint today = uint.Parse(DateTime.Today.ToString("yyyyMMdd"));
            rangeReq.GetItem(20048).SetInt32(today);
            rangeReq.GetItem(20049).SetInt32(today);
            IHsCommMessage minutes = session.SyncCall(rangeReq, 5000);
            AssertOk(minutes);
            Assert.True(minutes.GetGroup(20050).RecordCount > 0);
            Assert.True(minutes.GetGroup(20050).GetRecord(0).GetItem(10014).GetInt64(0) >= 930UL);
        }

        [Fact]
        public void SubscriptionReceivesPushedChange()
        {
            List<IHsCommMessage> pushes = new List<IHsCommMessage>();
            ManualResetEventSlim got = new ManualResetEventSlim();
            // The test thread blocks in got.Wait, so this handler runs on another thread, hence
            // the lock. It keeps only messages of packet type 4 with function 3001 and signals
            // once two have arrived, since the asserts compare two pushes.
            session.OnReceivedEvent += (s, m) =>
            {
                if (m.PacketType == 4 && m.FunctionID == 3001) { lock (pushes) pushes.Add(m); if (pushes.Count >= 2) got.Set(); }
            };
            IHsCommMessage sub = session.CreateMessage(BIZ, 4001, 0);
            byte[] key = Encoding.UTF8.GetBytes("BJPSub");
            // The raw bytes set in head item 7 are expected back in head item 7 of the second
            // push.
            sub.GetHead().GetItem(7).SetRawData(key, key.Length);
            sub.GetItem(13).SetInt32(0);
            IGroup g = sub.SetGroup(20030);
            g.AddRecord().GetItem(48).SetString("600519");
            g.GetRecord(0).GetItem(167).SetString("XSHG.ESA");
            // AsyncSend does not wait for a reply; the pushes arrive only through OnReceivedEvent.
            session.AsyncSend(sub);
            Assert.True(got.Wait(5000), "no pushes");
            IRecord first = pushes[0].GetGroup(20030).GetRecord(0);
            IRecord second = pushes[1].GetGroup(20030).GetRecord(0);
            Assert.Equal("600519", first.GetItem(48).GetString(0));
            Assert.Equal("BJPSub", Encoding.UTF8.GetString(pushes[1].GetHead().GetItem(7).GetRawData(0)));
            // Item 387 must grow from the first push to the second, and item 10178 must differ
            // between them.
            Assert.True(second.GetItem(387).GetInt64(0) > first.GetItem(387).GetInt64(0), "volume did not grow");
            Assert.NotEqual(first.GetItem(10178).GetInt32(0), second.GetItem(10178).GetInt32(0));
        }

        [Fact]
        public void FileDownloadPagesAndHonoursCrc()
        {
            IHsCommMessage req = session.CreateMessage(BIZ, 2001, 0);
            // Item 20011 is 0 and item 20013 asks for 10. The first reply therefore carries 10
            // bytes of the file in item 96, with item 20012 at 10.
            req.GetItem(20011).SetInt32(0, 0);
            req.GetItem(16001).SetString("DYNNEWS.INI", 0);
            req.GetItem(20015).SetInt32(0, 0);
            req.GetItem(20013).SetInt32(10, 0);
            IHsCommMessage first = session.SyncCall(req, 5000);
            AssertOk(first);
            Assert.Equal(10, first.GetItem(96).GetRawData(0).Length);
            Assert.Equal(10UL, first.GetItem(20012).GetInt64(0));
            Assert.True(first.GetItem(20013).GetInt32(0) > 0);
            // The checksum from the first reply is sent back unchanged, and the reply to that
            // request then carries no data.
            uint crc = first.GetItem(20015).GetInt32(0);

            IHsCommMessage again = session.CreateMessage(BIZ, 2001, 0);
            again.GetItem(20011).SetInt32(0, 0);
            again.GetItem(16001).SetString("DYNNEWS.INI", 0);
            again.GetItem(20015).SetInt32(crc, 0);
            IHsCommMessage same = session.SyncCall(again, 5000);
            AssertOk(same);
            Assert.Empty(same.GetItem(96).GetRawData(0));

            IHsCommMessage missing = session.CreateMessage(BIZ, 2001, 0);
            // market.xml exists one directory above the files directory, yet a name reaching it
            // through .. still gets a non-zero status.
            missing.GetItem(16001).SetString("../market.xml", 0);
            Assert.NotEqual(0u, session.SyncCall(missing, 5000).GetHead().GetItem(19).GetInt32(0));
        }
    }
}
