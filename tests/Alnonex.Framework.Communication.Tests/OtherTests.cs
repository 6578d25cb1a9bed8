/*
 * Unit tests for the communication helpers: the T2 unpacker over a packed buffer, per-topic
 * publish numbering and subscription through DBFactory, the factory's shared handler and identity,
 * the level-filtered log writer, file hash helpers, and the in-memory and file-backed SQLite
 * handlers. Tests that need a server start a TestServer and dispose it after the factory.
 * File-based tests use fresh GUID names under the temp directory so that runs do not collide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Alnonex.Framework.Communication.Tests
{
    public class UnPackerAndMC2Tests
    {
        [Fact]
        public void T2UnPacker_ReadsRowsAndColumns()
        {
            alnonex.t2sdk.CT2Packer p = new alnonex.t2sdk.CT2Packer();
            p.AddField("a");
            p.AddField("b");
            // Values fill rows in field order: with two fields, four AddStr calls form the rows
            // ("1","x") and ("2","y").
            p.AddStr("1"); p.AddStr("x");
            p.AddStr("2"); p.AddStr("y");
            IT2UnPacker up = new T2UnPacker(p.GetPackBuf());
            Assert.False(up.IsEmpty());
            Assert.Equal(2, up.GetColCount());
            List<string> seen = new List<string>();
            // IsEOF turns true once Next moves past the last row; the loop reads one column by
            // index and the other by name.
            while (!up.IsEOF())
            {
                seen.Add(up.GetStrByIndex(0) + up.GetStr("b"));
                up.Next();
            }
            Assert.Equal(new[] { "1x", "2y" }, seen);
            Assert.Equal(2, up.ToDataTable().Rows.Count);
            // An empty buffer gives an empty unpacker rather than an exception.
            Assert.True(new T2UnPacker(new byte[0]).IsEmpty());
        }

        [Fact]
        public void Publisher_NumbersMessagesPerTopic_AndSubscriberReadsThem()
        {
            using (TestServer s = new TestServer())
            using (DBFactory f = new DBFactory(s.ConfigFile))
            {
                IMC2Publisher pub = f.GetMC2Publisher("pub1");
                alnonex.t2sdk.CT2Packer p = new alnonex.t2sdk.CT2Packer();
                p.AddField("msg");
                p.AddStr("hello");
                pub.Publish("news", new T2UnPacker(p.GetPackBuf()));
                pub.Publish("news", new T2UnPacker(p.GetPackBuf()));
                MC2Filter filter = new MC2Filter();
                filter.SetFilter("branch_no", "11");
                pub.Publish("other", filter, Encoding.UTF8.GetBytes("raw"));
                // Numbering is kept per topic, so "other" is at 1 while "news" has reached 2.
                Assert.Equal(2u, pub.GetLastPublishNo("news"));
                Assert.Equal(1u, pub.GetLastPublishNo("other"));
                TopicInfo news = pub.Topics.Single(t => t.TopicName == "news");
                Assert.Equal(2, news.MsgCount);

                IMC2Subscriber sub = f.GetMC2Subscriber("sub1");
                List<string> got = new List<string>();
                // Starting from 1, the callback runs exactly once (one "hello"), and Receive
                // returns 2, matching the publisher's last number for "news".
                uint last = sub.Receive("news", 1, m => { IT2UnPacker u = new T2UnPacker(m.MsgBody); got.Add(u.GetStr("msg")); }, 5000);
                Assert.Equal(2u, last);
                Assert.Equal(new[] { "hello" }, got);
                // Dispose is called explicitly so that Disposed can be checked while the factory
                // is still open.
                pub.Dispose();
                Assert.True(pub.Disposed);
            }
        }

        [Fact]
        public void DBFactory_SharesOneT2Handler_AndHoldsIdentity()
        {
            using (TestServer s = new TestServer())
            using (DBFactory f = new DBFactory(s.ConfigFile))
            {
                ICommunication comm = new CommunicationService(f);
                // Both calls return the same instance, so every user of the factory shares one T2
                // connection.
                Assert.Same(comm.DBFactory.GetT2Data(), comm.DBFactory.GetT2Data());
                // The config written by TestServer has only a [t2sdk] section, and GetH5Data is
                // expected to return null for it.
                Assert.Null(comm.DBFactory.GetH5Data());
                // The identity set on the factory is seen through the service because the service
                // holds this same factory.
                f.Identity = new Identity(10001, "10001", "张三");
                Assert.Equal("张三", comm.DBFactory.Identity.OperName);
            }
        }
    }

    public class LogHashSqliteTests
    {
        [Fact]
        public void LogUtility_WritesFilteredEntries()
        {
            string dir = Path.Combine(Path.GetTempPath(), "logtest_" + Guid.NewGuid().ToString("N"));
            LogUtility log = new LogUtility();
            log.SetLogDir(dir);
            // WARN is the threshold: INFO is below it and dropped, while ERROR is written with an
            // "[ERROR]" tag.
            log.LogLevel = HSLogLevel.WARN;
            log.WriteLog(HSLogLevel.INFO, "dropped");
            log.WriteLog(HSLogLevel.ERROR, "Test.Method", "kept message", "42");
            log.Close();
            // Gathers both the files beside the directory path whose names start with its last
            // segment and the files inside the directory, so the checks hold whichever layout the
            // writer uses. Distinct stops a file found by both searches from being read twice.
            string text = string.Join("", Directory.GetFiles(Path.GetDirectoryName(dir), Path.GetFileName(dir) + "*", SearchOption.AllDirectories)
                .Concat(Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories) : new string[0])
                .Distinct().Select(File.ReadAllText));
            Assert.Contains("kept message", text);
            Assert.Contains("[ERROR]", text);
            Assert.DoesNotContain("dropped", text);
        }

        [Fact]
        public void LogUtility_WriteAfterDisposeIsSkipped()
        {
            string dir = Path.Combine(Path.GetTempPath(), "logtest_" + Guid.NewGuid().ToString("N"));
            LogUtility log = new LogUtility();
            log.SetLogDir(dir);
            // After Dispose, neither WriteLog nor Close may create the directory or any file named
            // after it.
            log.Dispose();
            log.WriteLog(HSLogLevel.ERROR, "after dispose");
            log.Close();
            Assert.False(Directory.Exists(dir));
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(dir), Path.GetFileName(dir) + "*"));
        }

        [Fact]
        public void HashHelper_Crc32AndMd5()
        {
            string file = Path.GetTempFileName();
            // File.WriteAllText writes UTF-8 without a byte order mark, so the file holds exactly
            // nine ASCII bytes. cbf43926 is the standard CRC-32 check value for "123456789", and
            // all digests are expected as lowercase hex.
            File.WriteAllText(file, "123456789");
            Assert.Equal("cbf43926", HashHelper.ComputeCRC32(file));
            Assert.Equal("25f9e794323b453885f5181f1b624d0b", HashHelper.ComputeMD5(file));
            Assert.Equal("f7c3bc1d808e04732adf679965ccc34ca7ae3441", HashHelper.ComputeSHA1(file));
            File.Delete(file);
        }

        [Fact]
        public void SQLiteMemoryDataHandler_RunsSqlWithParameters()
        {
            using (SQLiteMemoryDataHandler db = new SQLiteMemoryDataHandler())
            {
                db.ExecuteNonQuery("create table t(id integer, name text)");
                // Statements and parameter lists pair by index: the first insert gets id 1 and
                // "a", the second gets id 2 and "b".
                db.ExecuteBatchNonQuery(new List<string> { "insert into t values(@id, @n)", "insert into t values(@id, @n)" },
                    new List<IList<SQLiteParameter>>
                    {
                        new List<SQLiteParameter> { new SQLiteParameter("@id", 1), new SQLiteParameter("@n", "a") },
                        new List<SQLiteParameter> { new SQLiteParameter("@id", 2), new SQLiteParameter("@n", "b") },
                    });
                Assert.Equal(2, db.GetRecordCount("t"));
                DataTable dt = db.ExecuteDataTable("select name from t where id = @id", new List<SQLiteParameter> { new SQLiteParameter("@id", 2) });
                Assert.Equal("b", dt.Rows[0]["name"]);
                // Paging the two ordered rows with the arguments (1, 1) must return a single row.
                Assert.Equal(1, db.ExecutePager(1, 1, "select * from t order by id").Rows.Count);

                string file = Path.Combine(Path.GetTempPath(), "q_" + Guid.NewGuid().ToString("N") + ".db3");
                // Copies the in-memory database to a file. Reopening that file with a null
                // password and finding both rows shows the data was written out.
                db.BackupDatabase("Data Source=" + file, false);
                SQLiteDataHandler h = new SQLiteDataHandler(file, null);
                Assert.Equal(2, h.ExecuteDataTable("select * from t").Rows.Count);
                File.Delete(file);
            }
        }

        [Fact]
        public void SQLiteDataHandler_WithPassword_WritesAndReadsBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "q_" + Guid.NewGuid().ToString("N") + ".db3");
            SQLiteDataHandler h = new SQLiteDataHandler(file, "DB_PASSWORD_PLACEHOLDER");
            // The column name is non-ASCII and is used again in a parameterised query, so the
            // handler has to pass it through unchanged.
            h.ExecuteNonQuery("create table OptionalStocks(ID integer, 代码 text)");
            h.ExecuteNonQuery("insert into OptionalStocks values(1, '600001')");
            using (SQLiteDataReader r = h.ExecuteReader("select * from OptionalStocks where 代码 = @code", new List<SQLiteParameter> { new SQLiteParameter("@code", "600001") }))
            {
                // HasRows is read inside the using block, before the reader is disposed.
                Assert.True(r.HasRows);
            }
            // An aggregate without GROUP BY always returns exactly one row, even over an empty
            // table.
            Assert.Equal(1, h.ExecuteDataTable("select Max(ID) As MaxID from OptionalStocks").Rows.Count);
            File.Delete(file);
        }
    }
}
