// A session whose quote server goes away reports the close and connects again by itself once the
// server is back on the same port.
using System;
using System.IO;
using System.Threading;
using Alnonex.H5.SDK;
using Alnonex.H5.SDKAdapter;
using H5Server;
using Xunit;

namespace H5.Tests
{
    public class ReconnectTests
    {
        /// <summary>
        /// Each call builds a new server over the same data from the test assembly's directory and
        /// starts it on the given port, where 0 means any free port.
        /// </summary>
        private static QuoteServer StartServer(int port)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(ReconnectTests).Assembly.CodeBase).LocalPath);
            QuoteServer server = new QuoteServer(Market.Load(Path.Combine(dir, "market.xml")), Path.Combine(dir, "files"), 100);
            server.Start(port);
            return server;
        }

        [Fact]
        public void SessionReconnectsAfterServerRestart()
        {
            QuoteServer server = StartServer(0);
            int port = server.Port;
            H5Session session = new H5Session();
            // RetryDelayMs and ConnectRetries set how long the session keeps trying to connect
            // while the server is down.
            session.RetryDelayMs = 200;
            session.ConnectRetries = 20;
            // A semaphore rather than an event: each start releases one count, so the second Wait
            // passes only on a start that comes after the restart.
            SemaphoreSlim started = new SemaphoreSlim(0);
            ManualResetEventSlim closed = new ManualResetEventSlim();
            session.OnStartEvent += s => started.Release();
            session.OnCloseEvent += (s, reason) => closed.Set();
            try
            {
                session.AsyncConnect("127.0.0.1", (ushort)port);
                Assert.True(started.Wait(5000));
                server.Stop();
                Assert.True(closed.Wait(5000), "no close event");
                Assert.Throws<H5SessionException>(() => session.AsyncSend(session.CreateMessage(3, 1004, 0)));
                // The new server takes the old port, which is the address the session keeps
                // trying.
                server = StartServer(port);
                Assert.True(started.Wait(10000), "no reconnect");
                IHsCommMessage rsp = session.SyncCall(session.CreateMessage(3, 1004, 0), 5000);
                Assert.NotNull(rsp);
                // Item 20008 must be positive; a zero is accepted only within the first second
                // after midnight.
                Assert.True(rsp.GetItem(20008).GetInt64(0) > 0 || DateTime.Now.TimeOfDay.TotalSeconds < 1);
            }
            finally
            {
                // The finally block closes the session and stops whichever server is current, even
                // when an assert has failed.
                session.Close();
                server.Stop();
            }
        }
    }
}
