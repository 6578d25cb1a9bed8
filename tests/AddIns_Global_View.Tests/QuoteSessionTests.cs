// The quote session through AddIns_Global_View's own code: GlobalData's H5 session (set up as the start does it, see
// QuoteStart) against the stand-in quote server: product list, snapshot, trend, K-lines, a pushed
// change; code/name lookup on the product list it loaded; the update session's download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnonex.Framework.Communication;
using H5Server;
using Xunit;

namespace AddIns_Global_View.Tests
{
    /// <summary>
    /// Created once for QuoteSessionTests through IClassFixture. It copies the served files, starts
    /// a QuoteServer and logs GlobalData in. Dispose closes both sessions before stopping the
    /// server and deleting the files.
    /// </summary>
    public class QuoteFixture : IDisposable
    {
        public readonly QuoteServer Server;
        public readonly string FilesDir;
        /// <summary>
        /// Started records whether QuoteStart.Run succeeded; the test constructor turns a false
        /// value into a failure of every test.
        /// </summary>
        public readonly bool Started;

        public QuoteFixture()
        {
            // the stand-in's files plus an update server's version file one version ahead
            FilesDir = TestEnv.NewTempDir();
            foreach (string f in Directory.GetFiles(Path.Combine(TestEnv.BinDir, "files"), "*", SearchOption.AllDirectories))
            {
                // The relative path is cut off after the source root and its separator, so files
                // in subfolders keep their place under FilesDir.
                string target = Path.Combine(FilesDir, f.Substring(Path.Combine(TestEnv.BinDir, "files").Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(f, target);
            }
            Directory.CreateDirectory(Path.Combine(FilesDir, "Update"));
            File.WriteAllText(Path.Combine(FilesDir, "Update", "Versioninfo.xml"), AutoUpdateTests.VersionFile("1.0.0.0", "1.0.0.1"));

            // Start(0) leaves the choice of port to the system, and the chosen port is read back
            // from Server.Port.
            Server = new QuoteServer(Market.Load(Path.Combine(TestEnv.BinDir, "market.xml")), FilesDir, 100);
            Server.Start(0);
            // config.xml and the watch-list database are read from beside the executable
            using (TestEnv.BesideExecutable("config.xml", "Quotation.db3"))
            {
                tradeBizUnity.initSystemConfig();
                // config.xml names a fixed update port (9101, as the config test shows), so it is
                // overwritten with the server's actual port after initSystemConfig.
                GlobalData.updatePort = (ushort)Server.Port;
                // The login runs inside the BesideExecutable scope, because the start reads
                // config.xml and Quotation.db3 there.
                Started = QuoteStart.Run("127.0.0.1:" + Server.Port);
            }
        }

        public void Dispose()
        {
            // Each session is closed only if the start created it, and both are closed before the
            // server stops.
            if (GlobalData.updateSession != null) GlobalData.updateSession.Close();
            if (GlobalData.session != null) GlobalData.session.Close();
            Server.Stop();
            Directory.Delete(FilesDir, true);
        }
    }

    public partial class QuoteSessionTests : IClassFixture<QuoteFixture>
    {
        private readonly QuoteFixture fixture;

        public QuoteSessionTests(QuoteFixture fixture)
        {
            this.fixture = fixture;
            // Every test needs the login, so a failed start shows up in each test as this message
            // rather than as unrelated assertion failures.
            Assert.True(fixture.Started, "no login on the quote server");
        }

        [Fact]
        public void ConnectsAndLoadsProductList()
        {
            Assert.True(GlobalData.session.Connected && GlobalData.session.Logon);
            Assert.True(GlobalData.ConnectFlag);
            Assert.Equal("127.0.0.1", GlobalData.loginIp);
            Assert.Equal((ushort)fixture.Server.Port, GlobalData.loginPort);
            // getStockInitDt returns the loaded product list as a table, nine rows from
            // market.xml.
            Assert.Equal(9, GlobalData.getStockInitDt().Rows.Count);
            Assert.True(GlobalData.PriceScale > 0);
            Assert.Equal(2, GlobalData.MarketTradeDate.Count);
            // codeTypeCNameList is keyed by code type, in the same form getCodeType returns, such
            // as XSHG.ESA.
            Assert.Contains("XSHG.ESA", GlobalData.codeTypeCNameList.Keys);
        }

        // The lookups over GlobalData.stockInfoDataT
        [Fact]
        public void LooksUpCodesAndNames()
        {
            Assert.Equal("贵州茅台", GlobalData.getStockName("600519"));
            // Unknown codes give an empty name or false instead of throwing, and GetNamelist drops
            // 999999 instead of adding an empty entry.
            Assert.Equal("", GlobalData.getStockName("999999"));
            Assert.True(GlobalData.isExitStockFunc("300750"));
            Assert.False(GlobalData.isExitStockFunc("999999"));
            Assert.Equal("XSHE.ESA", GlobalData.getCodeType("000002"));
            Assert.Equal((int)MarketType.MARKET_SZSE, GlobalData.getMarketType("300750"));
            Assert.Equal(new List<string> { "浦发银行", "万科A" }, GlobalData.GetNamelist(new List<string> { "600000", "999999", "000002" }));
            // GetStockID maps names back to codes, and GetStockName with a code type gives the
            // names of that type.
            Assert.Equal(new List<string> { "601318" }, GlobalData.GetStockID(new List<string> { "中国平安" }));
            Assert.Contains("宁德时代", GlobalData.GetStockName("XSHE.ESA"));
            Assert.Equal("XSHE", GlobalData.getStrMarket((int)MarketType.MARKET_SZSE));
        }

        [Fact]
        public void SnapshotTrendAndKLines()
        {
            QuoteData q = GlobalData.getQuoteInfo("600000");
            Assert.NotNull(q);
            Assert.Equal("600000", q.StockID);
            Assert.Equal(8.52m, q.preClose);
            // last is checked only for lying within 10% of 8.52 either way, that is 7.668 to
            // 9.372.
            Assert.InRange(q.last, 8.52m * 0.9m, 8.52m * 1.1m);

            List<outPortTrendUnit> trend = GlobalData.getTrendUnitInfo("300750", "XSHE.ESA", "宁德时代", 198.40m);
            Assert.NotNull(trend);
            Assert.NotEmpty(trend);
            Assert.True(trend[0].LastPrice > 0);

            // The K-lines must come back in strictly rising time order; days[5] is checked only
            // for high at or above low.
            List<Kline> days = GlobalData.getKLineInfo("300750", "XSHE.ESA", 6);
            Assert.NotNull(days);
            Assert.True(days.Count > 20);
            for (int i = 1; i < days.Count; i++)
                Assert.True(days[i].Time > days[i - 1].Time);
            Assert.True(days[5].HighPrice >= days[5].LowPrice);
        }

        // an asynchronous trend answer reaches the trend subscriber (the time-line chart), with no ranking subscriber
        [Fact]
        public void AsyncTrendAnswerReachesTheTrendSubscriber()
        {
            List<TrendUnitEx> trend = null;
            ManualResetEventSlim got = new ManualResetEventSlim();
            // The handler stores the list and sets the event, so the test thread waits on got
            // instead of polling for an answer from another thread.
            Action<List<TrendUnitEx>> onTrend = list => { trend = list; got.Set(); };
            AnswerProcess.AnswerTimeList += onTrend;
            try
            {
                GlobalData.AsyngetTrendUnitInfo("300750", "XSHE.ESA");
                // The wait is bounded at ten seconds, so a missing answer fails the test instead
                // of hanging it.
                Assert.True(got.Wait(10000), "no trend delivered");
                Assert.NotEmpty(trend);
            }
            finally
            {
                // AnswerTimeList is static, so the handler is detached even on failure; otherwise
                // it would catch answers meant for later tests.
                AnswerProcess.AnswerTimeList -= onTrend;
            }
        }

        [Fact]
        public void SubscriptionPushesChanges()
        {
            List<QuoteData> pushed = new List<QuoteData>();
            ManualResetEventSlim two = new ManualResetEventSlim();
            Action<List<QuoteData>> onPush = list =>
            {
                // Pushes may arrive on another thread and carry other codes; only 600519 entries
                // are kept, under the lock, and the event is set once two have arrived.
                lock (pushed) { pushed.AddRange(list.FindAll(x => x.StockID == "600519")); if (pushed.Count >= 2) two.Set(); }
            };
            GlobalData.TimeKLineQuoteVisible = 0;
            // The code is added to the static visible list before subscribing and removed in
            // finally, so later tests see the list unchanged.
            GlobalData.StockCodeVisibleList.Add("600519");
            Subscribe.CallBackEvent += onPush;
            try
            {
                GlobalData.subscribeCodes(new List<string> { "600519" });
                Assert.True(two.Wait(10000), "no pushes");
                lock (pushed)
                {
                    Assert.Equal(1528m, pushed[0].preClose);
                    // Growing volume shows the server kept updating the code rather than repeating
                    // one snapshot.
                    Assert.True(pushed[1].vol > pushed[0].vol, "volume did not grow");
                }
            }
            finally
            {
                Subscribe.CallBackEvent -= onPush;
                GlobalData.StockCodeVisibleList.Remove("600519");
            }
        }

        // auto-update through the update session: download the server's version file and compare
        [Fact]
        public void UpdateSessionDownloadsVersionFileAndFindsUpdate()
        {
            // dir becomes the current directory, which is where the local Versioninfo.xml and the
            // downloaded UpdateTemp copy are checked.
            string dir = TestEnv.NewTempDir();
            string oldDir = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                File.Copy(Path.Combine(TestEnv.BinDir, "Versioninfo.xml"), Path.Combine(dir, "Versioninfo.xml"));
                Assert.True(QuoteStart.UpdateDue());
                Assert.True(File.Exists(Path.Combine(dir, "UpdateTemp", "Versioninfo.xml")));
                // The last entry of Versioninfonew is the newest server version from the fixture's
                // version file.
                Assert.Equal("1.0.0.1", UpdateData.Versioninfonew[UpdateData.Versioninfonew.Count - 1]);
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Directory.Delete(dir, true);
            }
        }

        // 在线升级: the update server's file list names a changed file and a new one in a subfolder; the form lists
        // them and 开始更新 fetches each into its folder under UpdateTemp
        [Fact]
        public void UpdateFormListsAndDownloadsTheChangedFiles()
        {
            string dir = TestEnv.NewTempDir();
            string oldDir = Environment.CurrentDirectory;
            // Two files are served from the fixture's Update folder for this test only: a
            // tradeBtn.xml whose content differs from the local copy, and a new file in a
            // Resources subfolder.
            string served = Path.Combine(fixture.FilesDir, "Update", "tradeBtn.xml");
            string servedNote = Path.Combine(fixture.FilesDir, "Update", "Resources", "UpdateNote.txt");
            File.WriteAllText(served, "<new/>");
            Directory.CreateDirectory(Path.GetDirectoryName(servedNote));
            File.WriteAllText(servedNote, "note");
            try
            {
                Environment.CurrentDirectory = dir;
                File.WriteAllText("tradeBtn.xml", "<old/>");
                // The server's file list is downloaded first; GetFilelist then reads it into
                // UpdateData.Upfilelist as paths relative to the program folder.
                Assert.True(GlobalData.DownloadFile(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.UpdatePath + "/" + UpdateData.UPDATE_ATTOPUDATE));
                new AutoUpdate().GetFilelist();
                Assert.Equal(new[] { ".\\Resources\\UpdateNote.txt", ".\\tradeBtn.xml" }, UpdateData.Upfilelist);
                using (UpdateForm form = new UpdateForm())
                {
                    // richTextBox1 is private, so reflection reads the form's list of file names,
                    // one per line.
                    Assert.Equal("UpdateNote.txt\ntradeBtn.xml\n", ((System.Windows.Forms.Control)typeof(UpdateForm).GetField("richTextBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
                    Download(form);
                    Assert.Equal("<new/>", File.ReadAllText(Path.Combine("UpdateTemp", "tradeBtn.xml")));
                    Assert.Equal("note", File.ReadAllText(Path.Combine("UpdateTemp", "Resources", "UpdateNote.txt")));
                }
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                // the program's threads may still be logging into the current directory (dir)
                try { Directory.Delete(dir, true); } catch (IOException) { }
                File.Delete(served);
                Directory.Delete(Path.GetDirectoryName(servedNote), true);
                // UpdateData's lists are static, so they are emptied for the next test.
                ClearFileList();
            }
        }

        // two updates of one file, the first left with 稍后更新: the second download holds only the later version's bytes
        [Fact]
        public void SecondUpdateOfAFileDownloadsOnlyItsBytes()
        {
            string dir = TestEnv.NewTempDir();
            string oldDir = Environment.CurrentDirectory;
            string served = Path.Combine(fixture.FilesDir, "Update", "tradeBtn.xml");
            try
            {
                Environment.CurrentDirectory = dir;
                File.WriteAllText("tradeBtn.xml", "<old/>");
                // Each round serves a new version, clears the static list and downloads again, so
                // the second round works on what the first left in UpdateTemp.
                foreach (string version in new[] { "<v1/>", "<v2/>" })
                {
                    File.WriteAllText(served, version);
                    ClearFileList();
                    Assert.True(GlobalData.DownloadFile(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.UpdatePath + "/" + UpdateData.UPDATE_ATTOPUDATE));
                    new AutoUpdate().GetFilelist();
                    using (UpdateForm form = new UpdateForm())
                        Download(form);
                    if (version == "<v1/>")
                        using (DownFinishForm finish = new DownFinishForm())
                        {
                            finish.Show();
                            finish.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "稍后更新").PerformClick();
                        }
                }
                // Only <v2/> may be in the file; any leftover bytes from the first download would
                // break the equality.
                Assert.Equal("<v2/>", File.ReadAllText(Path.Combine("UpdateTemp", "tradeBtn.xml")));
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                try { Directory.Delete(dir, true); } catch (IOException) { }
                File.Delete(served);
                ClearFileList();
            }
        }

        /// <summary>开始更新, waits for the listed bytes, then lets go of the form's answer handler (one form per start in the program).</summary>
        private static void Download(UpdateForm form)
        {
            // btnUpdate_Click is private, so it is invoked through reflection with a null sender.
            typeof(UpdateForm).GetMethod("btnUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            DateTime end = DateTime.Now.AddSeconds(10);
            while (form.Haddownsize < UpdateData.AllSize && DateTime.Now < end) Thread.Sleep(50);
            AnswerProcess.AnswerDownFile -= form.AsynFile_SendSuccess;
        }

        /// <summary>AutoUpdate.GetFilelist adds to UpdateData's list, which a start fills once.</summary>
        private static void ClearFileList()
        {
            // All three are reset together, so AllSize matches the emptied lists.
            UpdateData.Upfilelist.Clear();
            UpdateData.FileSize.Clear();
            UpdateData.AllSize = 0;
        }
    }
}
