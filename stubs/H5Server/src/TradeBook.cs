// Stand-in quote server: the order book of the products the stand-in trade server trades is made of
// that server's open orders, as an exchange's quote server shows its own book. Asked at each step from
// the trade server at the address of --t2 (619000 tells whether it trades the code; 310970 gives the
// open orders of a side); products it does not trade keep the simulated book.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using alnonex.t2sdk;

namespace H5Server
{
    public class TradeBook
    {
        private readonly CT2Connection t2;
        private DateTime retry;

        public TradeBook(string address)
        {
            CT2Config cfg = new CT2Config();
            cfg.SetString("servers", address);
            t2 = new CT2Connection(cfg);
        }

        /// <summary>Fills the five levels of the product's book; false when the trade server doesn't trade it or can't be reached.</summary>
        public bool Fill(Product p, uint priceScale)
        {
            if (!t2.IsConnected)
            {
                if (DateTime.Now < retry)
                    return false;
                retry = DateTime.Now.AddSeconds(5);
                if (t2.Connect(500) != 0)
                    return false;
            }
            if (Ask(619000, "otc_code", p.Code).Count == 0)
                return false;
            Side(Ask(310970, "stock_code", p.Code, "entrust_bs", "1"), true, p.BidPx, p.BidQty, priceScale);
            Side(Ask(310970, "stock_code", p.Code, "entrust_bs", "2"), false, p.OfferPx, p.OfferQty, priceScale);
            return true;
        }

        /// <summary>Open orders grouped by price, best first (highest bid, lowest offer), five levels.</summary>
        private static void Side(List<KeyValuePair<decimal, decimal>> orders, bool bid, long[] px, ulong[] qty, uint priceScale)
        {
            var levels = orders.GroupBy(o => o.Key).Select(g => new { Price = g.Key, Amount = g.Sum(o => o.Value) });
            var best = (bid ? levels.OrderByDescending(l => l.Price) : levels.OrderBy(l => l.Price)).Take(5).ToList();
            for (int i = 0; i < 5; i++)
            {
                px[i] = i < best.Count ? (long)Math.Round(best[i].Price * priceScale) : 0;
                qty[i] = i < best.Count ? (ulong)best[i].Amount : 0;
            }
        }

        /// <summary>One request; the rows' level_price (or the first column) and amount. Empty on an error.</summary>
        private List<KeyValuePair<decimal, decimal>> Ask(int function, params string[] pairs)
        {
            CT2Packer p = new CT2Packer();
            for (int i = 0; i < pairs.Length; i += 2)
                p.AddField(pairs[i]);
            for (int i = 1; i < pairs.Length; i += 2)
                p.AddStr(pairs[i]);
            CT2BizMessage req = new CT2BizMessage();
            req.SetFunction(function);
            req.SetSystemNo(2);
            req.SetContent(p.GetPackBuf());
            CT2BizMessage reply = t2.Call(req, 2000);
            List<KeyValuePair<decimal, decimal>> rows = new List<KeyValuePair<decimal, decimal>>();
            if (reply.GetErrorNo() != 0)
                return rows;
            CT2UnPacker up = new CT2UnPacker(reply.GetContent());
            for (up.First(); up.IsEOF() == 0; up.Next())
                if (up.GetStr("error_no") == "0")
                    rows.Add(new KeyValuePair<decimal, decimal>(Dec(up.GetStr("level_price")), Dec(up.GetStr("amount"))));
            return rows;
        }

        private static decimal Dec(string s)
        {
            decimal d;
            decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
            return d;
        }
    }
}
