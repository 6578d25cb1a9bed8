/*
 * Runs the trade server in-process and gives the communication tests a client config and request
 * helpers. Each instance starts its own server and writes a uniquely named ini file holding that
 * server's address. Dispose stops the server and deletes the file. HeaderNames and HeaderValues
 * build the account header that callers pass to Call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using T2Server;

namespace Alnonex.Framework.Communication.Tests
{
    /// <summary>
    /// Starts the stand-in trade server in-process on a free port, seeded from its seed.txt,
    /// and writes a client config pointing at it.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        public readonly TradeServer Server;
        public readonly string ConfigFile;
        public readonly int Port;

        public TestServer() : this(0) { }

        public TestServer(int port)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Table data comes from seed.txt in the test output directory, so every TestServer
            // starts from the same state.
            Server = new TradeServer(new TradeEngine(Table.LoadAll(Path.Combine(dir, "seed.txt"))));
            Server.Start("127.0.0.1", port);
            Port = int.Parse(Server.Address.Split(':')[1]);
            ConfigFile = Path.Combine(Path.GetTempPath(), "t2test_" + Guid.NewGuid().ToString("N") + ".ini");
            // connect_timeout is 2000, shorter than the 5000 ms request timeout that the tests
            // use.
            File.WriteAllText(ConfigFile, "[t2sdk]\nservers=" + Server.Address + "\nconnect_timeout=2000\nclient_name=test\n");
        }

        public void Dispose()
        {
            Server.Dispose();
            File.Delete(ConfigFile);
        }

        /// <summary>Common request header of the demo account.</summary>
        public static List<string> HeaderNames(params string[] more)
        {
            // Names and values are matched by position, so extra names and extra values must be
            // passed in the same order. op_branch_no is sent as the int 11, while branch_no is the
            // string "11".
            List<string> l = new List<string> { "client_id", "password", "fund_account", "op_branch_no", "branch_no", "op_entrust_way", "op_station" };
            l.AddRange(more);
            return l;
        }

        public static List<object> HeaderValues(params object[] more)
        {
            List<object> l = new List<object> { "10001", "123456", "10001", 11, "11", "7", "test" };
            l.AddRange(more);
            return l;
        }

        public static DataTable Call(IT2DataHandler t2, int fn, List<string> names, List<object> values)
        {
            IT2ESBMessage msg = t2.GetT2Esbmsg(0, fn);
            msg.SystemNo = 2;
            try
            {
                // The finally block hands the message back even when GetDataTable throws a
                // T2Exception.
                return t2.GetDataTable(msg, names, values, 5000);
            }
            finally
            {
                t2.ReleaseT2Esbmsg(msg);
            }
        }
    }
}
