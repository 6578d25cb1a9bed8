// Stand-in quote server for the H5 market-data SDK stand-in. Usage:
//   mono H5Server.exe [--port N] [--data market.xml] [--files dir] [--step-ms N] [--t2 host:port]
// Defaults: port 9101, market.xml and files/ beside the exe, one price step per second. --t2: the
// stand-in trade server whose open orders make the book of the products it trades (TradeBook).
// Listens on 127.0.0.1 only. Prints "listening on 127.0.0.1:PORT" once ready; runs until Ctrl+C
// or until the process is ended. --port 0 picks a free port.
using System;
using System.IO;
using System.Threading;

namespace H5Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = 9101;
            string data = Path.Combine(baseDir, "market.xml");
            string files = Path.Combine(baseDir, "files");
            int stepMs = 1000;
            string t2 = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--files": files = args[i + 1]; break;
                    case "--step-ms": stepMs = int.Parse(args[i + 1]); break;
                    case "--t2": t2 = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Market market = Market.Load(data);
            if (t2 != null)
            {
                TradeBook book = new TradeBook(t2);
                market.OrderBook = p => book.Fill(p, market.PriceScale);
            }
            QuoteServer server = new QuoteServer(market, files, stepMs);
            server.Start(port);
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
