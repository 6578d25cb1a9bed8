/*
 * Runs the T2 client end to end against a TestServer seeded from seed.txt. It covers login, order
 * entry, queries, cancelling, crossing orders, bank transfers, error paths, asynchronous calls and
 * reconnection. Requests use the fixture's demo-account header, and answers come back as
 * DataTables whose cells are strings, so values are compared as text or parsed by Dec. Balance
 * checks compare a value read before an action with the value after it. Several tests expect
 * account 10001 to start with an enable_balance of 100000.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Xunit;

namespace Alnonex.Framework.Communication.Tests
{
    public class T2DataHandlerTests
    {
        /// <summary>
        /// Parses through the string form with the invariant culture, so "99000.00" or a numeric
        /// cell becomes a decimal whatever the machine's decimal separator is.
        /// </summary>
        private static decimal Dec(DataRow r, string c)
        {
            return decimal.Parse(Convert.ToString(r[c]), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void LogsIn_PlacesOrder_ReadsItBack_AndCancelFreesFunds()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                Assert.True(t2.Connected);
                // The handler reports the address it read from the config file that TestServer
                // wrote.
                Assert.Equal(s.Server.Address, t2.ServerAddress);

                DataTable login = TestServer.Call(t2, 331100, new List<string> { "account_content", "password", "input_content", "op_entrust_way" },
                    new List<object> { "10001", "123456", "1", "7" });
                // Cells come back as strings, so error_no is compared with "0".
                Assert.Equal("0", login.Rows[0]["error_no"]);

                // This enable_balance, read before the order, is the baseline for both later
                // balance checks.
                decimal before = Dec(TestServer.Call(t2, 619014, new List<string> { "fund_account", "branch_no" }, new List<object> { "10001", "11" }).Rows[0], "enable_balance");

                DataTable order = TestServer.Call(t2, 619003,
                    TestServer.HeaderNames("otc_code", "entrust_amount", "entrust_price", "otc_prop", "otcexch_type"),
                    TestServer.HeaderValues("600002", 100, 19.5m, "0B0", "1"));
                string entrustNo = Convert.ToString(order.Rows[0]["entrust_no"]);
                Assert.False(string.IsNullOrEmpty(entrustNo));

                DataTable today = TestServer.Call(t2, 619006, TestServer.HeaderNames("request_num"), TestServer.HeaderValues(100));
                DataRow mine = today.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["entrust_no"]) == entrustNo);
                Assert.Equal("600002", mine["otc_code"]);
                Assert.Equal("100", mine["entrust_amount"]);

                decimal afterOrder = Dec(TestServer.Call(t2, 619014, new List<string> { "fund_account", "branch_no" }, new List<object> { "10001", "11" }).Rows[0], "enable_balance");
                // Entering the order holds back amount times price: 100 × 19.5 = 1950, so
                // enable_balance drops to before − 1950.
                Assert.Equal(before - 1950m, afterOrder);

                // The order must appear in the 619005 list while it is live, and must be gone from
                // that list after the cancel.
                Assert.Contains(TestServer.Call(t2, 619005, TestServer.HeaderNames("request_num"), TestServer.HeaderValues(100)).Rows.Cast<DataRow>(),
                    r => Convert.ToString(r["entrust_no"]) == entrustNo);

                TestServer.Call(t2, 619004, TestServer.HeaderNames("entrust_no"), TestServer.HeaderValues(entrustNo));
                decimal afterCancel = Dec(TestServer.Call(t2, 619014, new List<string> { "fund_account", "branch_no" }, new List<object> { "10001", "11" }).Rows[0], "enable_balance");
                // Cancelling returns the full 1950, so the balance is back exactly at the
                // baseline.
                Assert.Equal(before, afterCancel);
                Assert.DoesNotContain(TestServer.Call(t2, 619005, TestServer.HeaderNames("request_num"), TestServer.HeaderValues(100)).Rows.Cast<DataRow>(),
                    r => Convert.ToString(r["entrust_no"]) == entrustNo);
            }
        }

        [Fact]
        public void CrossingOrders_Fill_AndShowInDealsAndHoldings()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                // Account 10002 first posts a sell of 50 at 20, using its own credentials instead
                // of the shared header, so that the demo account's buy of 50 at 21 can cross it.
                TestServer.Call(t2, 619003,
                    new List<string> { "client_id", "password", "fund_account", "otc_code", "entrust_amount", "entrust_price", "otc_prop" },
                    new List<object> { "10002", "888888", "10002", "600002", 50, 20m, "0S0" });
                DataTable buy = TestServer.Call(t2, 619003,
                    TestServer.HeaderNames("otc_code", "entrust_amount", "entrust_price", "otc_prop"),
                    TestServer.HeaderValues("600002", 50, 21m, "0B0"));
                string entrustNo = Convert.ToString(buy.Rows[0]["entrust_no"]);

                DataTable deals = TestServer.Call(t2, 310972, TestServer.HeaderNames("request_num"), TestServer.HeaderValues(100));
                DataRow deal = deals.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["entrust_no"]) == entrustNo);
                // The fill takes the resting sell's price of 20, not the buy's 21.
                Assert.Equal("20", deal["business_price"]);
                Assert.Equal("50", deal["business_amount"]);

                DataTable hold = TestServer.Call(t2, 619008, TestServer.HeaderNames("otc_code", "query_mode"), TestServer.HeaderValues("600002", "1"));
                // All 50 bought shares must show as available in the holding.
                Assert.Equal("50", hold.Rows[0]["enable_amount"]);

                // bought at 20 while 21 was frozen: 1000 paid, the rest released
                DataRow funds = TestServer.Call(t2, 619014, new List<string> { "fund_account", "branch_no" }, new List<object> { "10001", "11" }).Rows[0];
                // Starting from 100000: 100000 − 50 × 20 = 99000. This holds only if the extra 50
                // × (21 − 20) = 50 held at entry was released.
                Assert.Equal(99000m, Dec(funds, "enable_balance"));
            }
        }

        [Fact]
        public void WrongPassword_ThrowsT2Exception_WithErrorInBody()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                // The message is built by hand, not through TestServer.Call, so its ErrorNo and
                // MsgBody can still be read after the throw.
                IT2ESBMessage msg = t2.GetT2Esbmsg(0, 619014);
                msg.SystemNo = 2;
                T2Exception ex = Assert.Throws<T2Exception>(() => t2.GetDataTable(msg,
                    new List<string> { "client_id", "password", "fund_account" }, new List<object> { "10001", "bad", "10001" }, 5000));
                Assert.NotEqual(0, msg.ErrorNo);
                // The exception carries the same error number that is left on the message.
                Assert.Equal(ex.ErrorNo, msg.ErrorNo);
                IT2UnPacker up = t2.GetT2UnPacker(msg.MsgBody);
                Assert.False(up.IsEmpty());
                string info = up.GetStr("error_info");
                // error_info is expected as a bracketed prefix, one character, then the text. For
                // example, "[x] 密码错误" splits at ']' into "[x" and " 密码错误", and Substring(1) drops
                // the leading space.
                Assert.Equal("密码错误", info.Split(']')[1].Substring(1));
                // The unpacker obtained from the handler is handed back to it once it has been
                // read.
                t2.ReleaseT2UnPacker(up);
                // A rejected password is a business error and leaves the connection up.
                Assert.True(t2.Connected);
            }
        }

        [Fact]
        public void TooLittleMoney_IsABusinessError()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                T2Exception ex = Assert.Throws<T2Exception>(() => TestServer.Call(t2, 619003,
                    TestServer.HeaderNames("otc_code", "entrust_amount", "entrust_price", "otc_prop"),
                    TestServer.HeaderValues("600001", 100000, 11m, "0B0")));
                // 100000 × 11 = 1,100,000 is far above the account's 100000, so the server rejects
                // the order and puts "可用资金不足" into ErrorInfo.
                Assert.Contains("可用资金不足", ex.ErrorInfo);
            }
        }

        [Fact]
        public void UnknownFunction_ComesBackAsBusError()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                IT2ESBMessage msg = t2.GetT2Esbmsg(0, 123456);
                Assert.Throws<T2Exception>(() => t2.GetDataTable(msg, new List<string>(), new List<object>(), 5000));
                // An unknown function number is reported on the message as "无此功能" with a non-zero
                // error number, which AllFunctionsTests treats as unanswered.
                Assert.Equal("无此功能", msg.ErrorInfo);
                Assert.NotEqual(0, msg.ErrorNo);
            }
        }

        [Fact]
        public void AsyGetDataTable_CallsBackWithTable_AndWithErrors()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                ManualResetEvent done = new ManualResetEvent(false);
                DataTable got = null;
                IT2ESBMessage gotMsg = null;
                IT2ESBMessage msg = t2.GetT2Esbmsg(0, 619008);
                msg.SystemNo = 2;
                // The callback may run on another thread. The locals it sets are read only after
                // WaitOne returns, and the five-second timeout turns a callback that never comes
                // into a failed assertion instead of a hang.
                t2.AsyGetDataTable(msg, (m, dt) => { gotMsg = m; got = dt; done.Set(); },
                    TestServer.HeaderNames("query_mode", "request_num"), TestServer.HeaderValues("0", 100));
                Assert.True(done.WaitOne(5000));
                // The callback receives the very message object that was sent.
                Assert.Same(msg, gotMsg);
                Assert.Equal(0, gotMsg.ErrorNo);
                Assert.Equal("600001", got.Rows[0]["otc_code"]);

                // The reset makes the second wait observe only the second callback.
                done.Reset();
                IT2ESBMessage bad = t2.GetT2Esbmsg(0, 619008);
                // With only client_id and a wrong password, the callback still runs, with a null
                // table and the error left on the message, rather than throwing.
                t2.AsyGetDataTable(bad, (m, dt) => { gotMsg = m; got = dt; done.Set(); },
                    new List<string> { "client_id", "password" }, new List<object> { "10001", "x" });
                Assert.True(done.WaitOne(5000));
                Assert.Null(got);
                Assert.NotEqual(0, gotMsg.ErrorNo);
                Assert.Contains("密码错误", gotMsg.ErrorInfo);
            }
        }

        [Fact]
        public void BankTransfer_MovesMoney_AndIsListedToday()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                TestServer.Call(t2, 333000,
                    TestServer.HeaderNames("bank_no", "money_type", "occur_balance", "transfer_direction", "fund_password"),
                    TestServer.HeaderValues("01", "0", 5000, "1", "111111"));
                DataRow funds = TestServer.Call(t2, 619014, new List<string> { "fund_account", "branch_no" }, new List<object> { "10001", "11" }).Rows[0];
                Assert.Equal(105000m, Dec(funds, "enable_balance"));
                DataRow bank = TestServer.Call(t2, 332262, TestServer.HeaderNames("bank_no", "bank_password"), TestServer.HeaderValues("01", "111111")).Rows[0];
                Assert.Equal(45000m, Dec(bank, "occur_balance"));
                DataTable list = TestServer.Call(t2, 332250, TestServer.HeaderNames("request_num"), TestServer.HeaderValues(100));
                Assert.Contains(list.Rows.Cast<DataRow>(), r => Convert.ToString(r["occur_balance"]) == "5000");
            }
        }

        [Fact]
        public void LostServer_RaisesOnClose_AndNextCallReconnects()
        {
            TestServer s = new TestServer();
            // The port is kept so that a new server can be started at the same address the
            // handler's config names.
            int port = s.Port;
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                int closed = 0, registered = 0;
                // The handlers are attached after the constructor has already connected, so the
                // first registration is not counted and registered stays at 0 until a reconnect.
                t2.OnClose += (o, e) => closed++;
                t2.OnRegister += (o, e) => registered++;
                string cfg = System.IO.File.ReadAllText(s.ConfigFile);
                // Only the server is stopped. s itself is not disposed, and its config file is
                // deleted at the end of the test instead.
                s.Server.Dispose();
                Assert.ThrowsAny<Exception>(() => TestServer.Call(t2, 619014, new List<string> { "fund_account" }, new List<object> { "10001" }));
                Assert.False(t2.Connected);
                // The failed call raises OnClose exactly once and marks the handler as
                // disconnected.
                Assert.Equal(1, closed);

                using (TestServer again = new TestServer(port))
                {
                    // The next call on the same handler reconnects to the new server on the same
                    // port, succeeds, and raises OnRegister once.
                    DataTable dt = TestServer.Call(t2, 619014, new List<string> { "fund_account" }, new List<object> { "10001" });
                    Assert.Equal(1, dt.Rows.Count);
                    Assert.True(t2.Connected);
                    Assert.Equal(1, registered);
                }
            }
            System.IO.File.Delete(s.ConfigFile);
        }

        [Fact]
        public void GetDataTable_ByFunctionNumber()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                // This overload takes names, values, function number and timeout directly, so no
                // message is built by hand.
                DataTable dt = t2.GetDataTable(new List<string> { "branch_no" }, new List<object> { "11" }, 619000, 5000, null);
                Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToString(r["otc_code"]) == "600001");
            }
        }
    }
}
