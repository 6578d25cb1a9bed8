// Stand-in trade server (for the maker's T2 trade server): answers function numbers from
// in-memory tables. Query functions are table-driven; orders, cancels, transfers and the other
// operations change the tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace T2Server
{
    public class BizException : Exception
    {
        public readonly int ErrorNo;
        public BizException(int errorNo, string message) : base(message) { ErrorNo = errorNo; }
    }

    public class TradeEngine
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, Table> tables;
        private readonly Dictionary<int, Func<Row, Table>> handlers = new Dictionary<int, Func<Row, Table>>();
        private int serial = 1000;

        // request fields that identify the caller rather than filter a query
        private static readonly HashSet<string> HeaderFields = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "client_id", "password", "user_token", "op_branch_no", "branch_no", "op_entrust_way", "op_station",
            "request_num", "query_mode", "query_type", "position_str", "page_size", "start_date", "end_date",
            "begin_date", "end_date_t", "start_date_q", "fund_password", "bank_password", "otc_account", "otcexch_type"
        };

        public TradeEngine(Dictionary<string, Table> tables)
        {
            this.tables = tables;
            // queries: function number -> table (rows of the caller's account, filtered by request fields that are columns)
            Query(202000, "bank_hours"); Query(310972, "deals");
            Query(319213, "coin_records"); Query(319214, "coin_codes"); Query(331150, "accounts");
            Query(331157, "bank_accounts"); Query(332250, "bank_transfers"); Query(333001, "bank_transfers");
            Query(610203, "otcexch_types"); Query(619000, "products"); Query(619005, "orders");
            Query(619006, "orders"); Query(619022, "pre_orders"); Query(619031, "subscriptions");
            Query(619039, "sub_products"); Query(619052, "subscriptions"); Query(619054, "lucky");
            Query(619502, "delivery_addresses"); Query(619503, "deliveries"); Query(619506, "delivery_params");
            Query(619510, "custody_products"); Query(619511, "appointments"); Query(619515, "vote_info");
            Query(619516, "votes"); Query(619527, "quit_info"); Query(619530, "quit_applies");
            Query(619700, "bank_accounts"); Query(619703, "hk_transfers"); Query(619709, "exchange_rates");
            Query(619710, "hk_transfers"); Query(619820, "accounts"); Query(619900, "delivery_notes");
            Query(619901, "match_numbers"); Query(619902, "lucky"); Query(619903, "orders");
            Query(619904, "deals"); Query(619907, "trade_params"); Query(619909, "subscriptions");
            Query(619910, "fee_detail"); Query(319211, "coin_addresses");
            Query(619008, "holdings"); Query(310977, "holdings"); Query(619014, "funds");

            // applications: insert a row built from the request, answer with its number
            Apply(619501, "deliveries", "serial_no", "entrust_no");
            handlers[619512] = Appoint;
            handlers[619518] = Vote;
            Apply(619528, "quit_applies", "apply_no", "apply_no");
            Apply(619702, "hk_transfers", "serial_no", "serial_no");
            // cancels: find the caller's row by its number and mark it cancelled
            Cancel(619023, "pre_orders", "entrust_no", "entrust_no");
            Cancel(619504, "deliveries", "serial_no", "serial_no");
            Cancel(619513, "appointments", "apply_no", "apply_no");
            Cancel(619529, "quit_applies", "apply_no", "apply_no");
            Cancel(619704, "hk_transfers", "serial_no_t", "serial_no");

            handlers[331100] = VerifyAccount;
            handlers[331101] = ChangePassword;
            handlers[331602] = r => { Account(r); return Ok(); };
            handlers[331603] = r => { Account(r); return Ok(); };
            handlers[331606] = IssueToken;
            handlers[310976] = SendMobileCode;
            handlers[319215] = RefreshWallet;
            handlers[332262] = BankBalance;
            handlers[333000] = BankTransfer;
            handlers[619001] = MaxBuy;
            handlers[619003] = r => PlaceOrder(r, "orders");
            handlers[619013] = r => PlaceOrder(r, "orders");
            handlers[619021] = r => PlaceOrder(r, "orders");
            handlers[619020] = r => PlaceOrder(r, "subscriptions");
            handlers[619050] = r => PlaceOrder(r, "subscriptions");
            handlers[619004] = r => CancelOrder(r, "orders");
            handlers[619030] = r => CancelOrder(r, "subscriptions");
            handlers[619051] = r => CancelOrder(r, "subscriptions");
            handlers[310970] = Listings;
            handlers[310971] = TakeListing;
            handlers[619041] = MatchInfo;
        }

        public IEnumerable<int> FunctionNumbers { get { return handlers.Keys; } }

        /// <summary>
        /// Answers one request. Returns null when the function number is unknown.
        /// A business error comes back as a one-row table with error_no / error_info.
        /// </summary>
        public Table Handle(int functionId, Row request)
        {
            Func<Row, Table> h;
            if (!handlers.TryGetValue(functionId, out h))
                return null;
            lock (sync)
            {
                try
                {
                    return h(request);
                }
                catch (BizException ex)
                {
                    Table t = new Table("error", new[] { "error_no", "error_info" });
                    Row r = new Row();
                    r["error_no"] = ex.ErrorNo.ToString();
                    r["error_info"] = "[" + functionId + "][" + ex.Message + "]";
                    t.Add(r);
                    return t;
                }
            }
        }

        public Table this[string name]
        {
            get
            {
                Table t;
                if (!tables.TryGetValue(name, out t))
                    throw new BizException(-900, "数据表不存在: " + name);
                return t;
            }
        }

        private static string Today { get { return DateTime.Now.ToString("yyyyMMdd"); } }
        private static string Now { get { return DateTime.Now.ToString("HHmmss"); } }
        private string NextNo() { return (++serial).ToString(); }

        private static Table Ok(params string[] pairs)
        {
            List<string> cols = new List<string> { "error_no", "error_info" };
            Row r = new Row();
            r["error_no"] = "0";
            r["error_info"] = "";
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (!cols.Contains(pairs[i]))
                    cols.Add(pairs[i]);
                r[pairs[i]] = pairs[i + 1];
            }
            Table t = new Table("ok", cols);
            t.Add(r);
            return t;
        }

        /// <summary>
        /// Finds the calling account and checks its password (or token) when one is sent.
        /// </summary>
        private Row Account(Row req)
        {
            string id = new[] { "client_id", "fund_account", "account_content", "account", "trade_account", "operator_no", "stock_account", "component_stkacct_str" }
                .Select(req.Get).FirstOrDefault(v => v != "");
            if (id == null)
                throw new BizException(-101, "缺少客户号");
            Row acc = this["accounts"].Rows.FirstOrDefault(a => a.Get("client_id") == id || a.Get("fund_account") == id || a.Get("stock_account") == id);
            if (acc == null)
                throw new BizException(-102, "客户号不存在");
            string pwd = req.ContainsKey("password") ? req.Get("password") : req.ContainsKey("login_pwd") ? req.Get("login_pwd") : null;
            if (pwd != null && pwd != acc.Get("password"))
                throw new BizException(-103, "密码错误");
            if (req.ContainsKey("user_token") && req.Get("user_token") != acc.Get("user_token"))
                throw new BizException(-104, "用户令牌无效");
            return acc;
        }

        private void Query(int fn, string tableName)
        {
            handlers[fn] = req =>
            {
                Table src = this[tableName];
                IEnumerable<Row> rows = src.Rows;
                if (src.Has("fund_account") && tableName != "accounts")
                {
                    string fa = Account(req).Get("fund_account");
                    rows = rows.Where(r => r.Get("fund_account") == fa);
                    if (tableName == "funds")
                        Funds(Account(req));
                }
                else if (tableName == "accounts")
                {
                    Row acc = Account(req);
                    rows = rows.Where(r => r == acc);
                }
                foreach (KeyValuePair<string, string> f in req)
                {
                    if (HeaderFields.Contains(f.Key) || f.Value == "" || !src.Has(f.Key) || f.Key == "fund_account")
                        continue;
                    string key = f.Key, val = f.Value;
                    rows = rows.Where(r => SameValue(r.Get(key), val));
                }
                if (src.Has("transfer_direction") && req.Get("en_trans_type") != "")
                    rows = rows.Where(r => SameValue(r.Get("transfer_direction"), req.Get("en_trans_type")));
                string from = FirstOf(req, "start_date", "begin_date", "start_date_q");
                string to = FirstOf(req, "end_date", "end_date_t");
                if (src.Has("init_date") && (from != "" || to != ""))
                    rows = rows.Where(r => (from == "" || string.CompareOrdinal(r.Get("init_date"), from) >= 0)
                                        && (to == "" || string.CompareOrdinal(r.Get("init_date"), to) <= 0));
                if (fn == 619005)
                    rows = rows.Where(IsOpen);
                if (fn == 619006 || fn == 310972)
                    rows = rows.Where(r => r.Get("init_date") == Today);
                if (fn == 619903 || fn == 619904)
                    rows = rows.Where(r => r.Get("init_date") != Today || from != "");
                Table result = new Table(tableName, new[] { "error_no", "error_info" }.Concat(src.Columns.Where(c => c != "password" && c != "fund_password" && c != "user_token" && c != "bank_password")));
                if (fn == 619903 || fn == 619904)
                    result.Columns.AddRange(fn == 619903 ? new[] { "entrust_date", "business_price" } : new[] { "entrust_date", "entrust_amount", "business_name" });
                foreach (Row r in rows.ToList())
                {
                    Row copy = new Row();
                    foreach (KeyValuePair<string, string> kv in r) copy[kv.Key] = kv.Value;
                    copy["error_no"] = "0";
                    if (fn == 619903 || fn == 619904)
                        HistoryColumns(fn, copy);
                    result.Add(copy);
                }
                return result;
            };
        }

        /// <summary>
        /// The history replies also carry what the client's roll-up (summary by code or date) reads:
        /// entrust_date on both, business_price on orders (their average price), entrust_amount
        /// (from their order) and business_name (买入/卖出) on deals.
        /// </summary>
        private void HistoryColumns(int fn, Row row)
        {
            row["entrust_date"] = row.Get("init_date");
            if (fn == 619903)
            {
                row["business_price"] = row.Get("business_avg");
            }
            else
            {
                Row o = this["orders"].Rows.FirstOrDefault(r => r.Get("entrust_no") == row.Get("entrust_no") && r.Get("fund_account") == row.Get("fund_account"));
                row["entrust_amount"] = o != null ? o.Get("entrust_amount") : row.Get("business_amount");
                row["business_name"] = IsBuy(row.Get("otc_prop")) ? "买入" : "卖出";
            }
        }

        /// <summary>
        /// Equal as text, or as numbers when both are numbers ("21.5" matches "21.50").
        /// </summary>
        private static bool SameValue(string a, string b)
        {
            decimal x, y;
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.InvariantCulture, out x)
                && decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out y))
                return x == y;
            return a == b;
        }

        /// <summary>
        /// Counterpart orders for a code: open orders on the other side (report_bs 1 = caller buys, so sells are shown).
        /// </summary>
        private Table MatchInfo(Row req)
        {
            Account(req);
            bool callerBuys = req.Get("report_bs") != "2";
            Table result = new Table("match_info", new[] { "error_no", "error_info", "otc_code", "entrust_no", "entrust_price", "entrust_amount", "client_name" });
            foreach (Row o in this["orders"].Rows.Where(o => o.Get("otc_code") == req.Get("otc_code") && IsBuy(o.Get("otc_prop")) != callerBuys
                                                           && IsOpen(o)))
            {
                Row acc = this["accounts"].Find("fund_account", o.Get("fund_account"));
                Row r = new Row();
                r["error_no"] = "0";
                r["otc_code"] = o.Get("otc_code");
                r["entrust_no"] = o.Get("entrust_no");
                r["entrust_price"] = o.Get("entrust_price");
                r.Set("entrust_amount", o.Dec("entrust_amount") - o.Dec("business_amount"));
                r["client_name"] = acc == null ? "" : acc.Get("client_name");
                result.Add(r);
            }
            return result;
        }

        private static string FirstOf(Row req, params string[] keys)
        {
            return keys.Select(req.Get).FirstOrDefault(v => v != "") ?? "";
        }

        private void Apply(int fn, string tableName, string idColumn, string replyColumn)
        {
            handlers[fn] = req =>
            {
                Row acc = Account(req);
                Row values = new Row();
                foreach (KeyValuePair<string, string> kv in req) values[kv.Key] = kv.Value;
                values["fund_account"] = acc.Get("fund_account");
                values[idColumn] = NextNo();
                values["init_date"] = Today;
                values["status"] = "0";
                this[tableName].Add(values);
                return Ok(replyColumn, values[idColumn], "serial_no", values[idColumn]);
            };
        }

        /// <summary>
        /// 619518 carries both the vote (otc_code, status = 0 agree / 1 disagree / 2 abstain) on a
        /// code whose vote_info status is 1 (voting), and its withdrawal (apply_no): status 3.
        /// </summary>
        private Table Vote(Row req)
        {
            Row acc = Account(req);
            if (req.Get("apply_no") != "")
            {
                Row v = this["votes"].Rows.FirstOrDefault(r => r.Get("apply_no") == req.Get("apply_no") && r.Get("fund_account") == acc.Get("fund_account"));
                if (v == null)
                    throw new BizException(-201, "记录不存在");
                if (v.Get("status") == "3")
                    throw new BizException(-202, "记录已撤销");
                v["status"] = "3";
                return Ok("apply_no", v.Get("apply_no"), "serial_no", v.Get("apply_no"));
            }
            Row info = this["vote_info"].Find("otc_code", req.Get("otc_code"));
            if (info == null || info.Get("status") != "1")
                throw new BizException(-208, "该代码不在表决期");
            if (req.Get("status") != "0" && req.Get("status") != "1" && req.Get("status") != "2")
                throw new BizException(-209, "表决意见错误");
            Row row = new Row();
            row["fund_account"] = acc.Get("fund_account");
            row["apply_no"] = NextNo();
            row["otc_code"] = req.Get("otc_code");
            row["status"] = req.Get("status");
            row["init_date"] = Today;
            this["votes"].Add(row);
            return Ok("apply_no", row.Get("apply_no"), "serial_no", row.Get("apply_no"));
        }

        /// <summary>
        /// 619512 custody appointment: a row of the request, with the fields its cancel (619513)
        /// sends back: client name, time of the request, refunded and approved amounts.
        /// </summary>
        private Table Appoint(Row req)
        {
            Row acc = Account(req);
            Row values = new Row();
            foreach (KeyValuePair<string, string> kv in req) values[kv.Key] = kv.Value;
            values["fund_account"] = acc.Get("fund_account");
            values["apply_no"] = NextNo();
            values["init_date"] = Today;
            values["status"] = "0";
            values["client_name"] = acc.Get("client_name");
            values["curr_date"] = Today;
            values["curr_time"] = Now;
            values["back_amount"] = "0";
            values["approval_count"] = "0";
            values["cancel_operator"] = "";
            values["cancel_date"] = "0";
            this["appointments"].Add(values);
            return Ok("apply_no", values["apply_no"], "serial_no", values["apply_no"]);
        }

        private void Cancel(int fn, string tableName, string requestField, string idColumn)
        {
            handlers[fn] = req =>
            {
                Row acc = Account(req);
                Row row = this[tableName].Rows.FirstOrDefault(r => r.Get(idColumn) == req.Get(requestField) && r.Get("fund_account") == acc.Get("fund_account"));
                if (row == null)
                    throw new BizException(-201, "记录不存在");
                if (row.Get("status") == "9")
                    throw new BizException(-202, "记录已撤销");
                row["status"] = "9";
                return Ok("entrust_no", row.Get(idColumn), "serial_no", row.Get(idColumn));
            };
        }

        /// <summary>
        /// The funds row, with what follows from the rest brought up to date: the withdrawable cash is
        /// the available cash, the market value is the holdings at their products' last prices, and the
        /// total assets are the cash balance (available and frozen) and that market value.
        /// </summary>
        private Row Funds(Row acc)
        {
            Row f = this["funds"].Find("fund_account", acc.Get("fund_account"));
            if (f == null)
                throw new BizException(-301, "资金账户不存在");
            f.Set("fetch_balance", f.Dec("enable_balance"));
            f.Set("market_value", this["holdings"].Rows.Where(h => h.Get("fund_account") == f.Get("fund_account"))
                .Sum(h => h.Dec("current_amount") * Product(h.Get("otc_code")).Dec("last_price")));
            f.Set("asset_balance", f.Dec("current_balance") + f.Dec("market_value"));
            return f;
        }

        private Table VerifyAccount(Row req)
        {
            return Ok("client_id", Account(req).Get("client_id"));
        }

        private Table ChangePassword(Row req)
        {
            Row acc = Account(req);
            string np = req.Get("new_password");
            if (np.Length < 6)
                throw new BizException(-105, "新密码长度不能少于6位");
            acc[req.Get("password_type") == "2" ? "password" : "fund_password"] = np;
            return Ok();
        }

        private Table IssueToken(Row req)
        {
            Row acc = Account(req);
            string token = Guid.NewGuid().ToString("N");
            acc["token_sn"] = token;
            return Ok("token_sn", token);
        }

        private Table SendMobileCode(Row req)
        {
            Row acc = Account(req);
            string code = new Random().Next(100000, 999999).ToString();
            acc["vcode_num"] = code;
            Console.WriteLine("SMS to {0}: {1}", acc.Get("mobiletelephone"), code);
            return Ok("vcode_num", code);
        }

        private Table RefreshWallet(Row req)
        {
            Row acc = Account(req);
            Table t = this["coin_addresses"];
            Row row = t.Rows.FirstOrDefault(r => r.Get("trade_account") == req.Get("trade_account") && r.Get("trade_coin_code") == req.Get("trade_coin_code"));
            if (row == null)
            {
                Row v = new Row();
                v["trade_account"] = req.Get("trade_account");
                v["trade_coin_code"] = req.Get("trade_coin_code");
                row = t.Add(v);
            }
            row["in_address"] = req.Get("trade_coin_code") + "-" + Guid.NewGuid().ToString("N").Substring(0, 24);
            return Ok("in_address", row.Get("in_address"));
        }

        private Row BankAccount(Row acc, string bankNo)
        {
            Row b = this["bank_accounts"].Rows.FirstOrDefault(r => r.Get("fund_account") == acc.Get("fund_account") && r.Get("bank_no") == bankNo);
            if (b == null)
                throw new BizException(-401, "未签约该银行");
            return b;
        }

        private Table BankBalance(Row req)
        {
            Row acc = Account(req);
            Row b = BankAccount(acc, req.Get("bank_no"));
            if (req.Get("bank_password") != b.Get("bank_password"))
                throw new BizException(-402, "银行密码错误");
            return Ok("occur_balance", b.Get("bank_balance"));
        }

        /// <summary>
        /// transfer_direction 1: bank to exchange (money in), 2: exchange to bank (money out).
        /// </summary>
        private Table BankTransfer(Row req)
        {
            Row acc = Account(req);
            Row b = BankAccount(acc, req.Get("bank_no"));
            Row f = Funds(acc);
            decimal amount = req.Dec("occur_balance");
            if (amount <= 0)
                throw new BizException(-403, "转账金额必须大于0");
            string dir = req.Get("transfer_direction");
            if (dir == "1")
            {
                // money in: the payment password the screen sends (fund_password) is the bank's
                if (req.Get("fund_password") != b.Get("bank_password"))
                    throw new BizException(-402, "银行密码错误");
                if (b.Dec("bank_balance") < amount)
                    throw new BizException(-404, "银行余额不足");
                b.Set("bank_balance", b.Dec("bank_balance") - amount);
                AddCash(f, amount);
            }
            else if (dir == "2")
            {
                if (req.Get("fund_password") != acc.Get("fund_password"))
                    throw new BizException(-405, "资金密码错误");
                if (f.Dec("fetch_balance") < amount)
                    throw new BizException(-406, "可取资金不足");
                AddCash(f, -amount);
                b.Set("bank_balance", b.Dec("bank_balance") + amount);
            }
            else
                throw new BizException(-407, "转账方向错误");
            Row t = new Row();
            t["fund_account"] = acc.Get("fund_account");
            t["init_date"] = Today;
            t["entrust_no"] = NextNo();
            t["entrust_time"] = Now;
            t["bank_no"] = b.Get("bank_no");
            t["money_type"] = req.Get("money_type");
            t["occur_balance"] = amount.ToString(CultureInfo.InvariantCulture);
            t["transfer_direction"] = dir;
            t["bktrans_status"] = "2";
            t["remark"] = dir == "1" ? "银行转证券" : "证券转银行";
            this["bank_transfers"].Add(t);
            return Ok("entrust_no", t["entrust_no"]);
        }

        private static void AddCash(Row f, decimal delta)
        {
            f.Set("current_balance", f.Dec("current_balance") + delta);
            f.Set("enable_balance", f.Dec("enable_balance") + delta);
            f.Set("fetch_balance", f.Dec("fetch_balance") + delta);
        }

        private Row Product(string code)
        {
            Row p = this["products"].Find("otc_code", code);
            if (p == null)
                throw new BizException(-501, "藏品代码不存在");
            return p;
        }

        private Table MaxBuy(Row req)
        {
            Row acc = Account(req);
            decimal price = req.Dec("entrust_price");
            Product(req.Get("otc_code"));
            if (price <= 0)
                throw new BizException(-502, "委托价格必须大于0");
            decimal amount = Math.Floor(Funds(acc).Dec("enable_balance") / price);
            return Ok("enable_amount", amount.ToString(CultureInfo.InvariantCulture));
        }

        private Row Holding(Row acc, Row product, bool create)
        {
            Table t = this["holdings"];
            Row h = t.Rows.FirstOrDefault(r => r.Get("fund_account") == acc.Get("fund_account") && r.Get("otc_code") == product.Get("otc_code"));
            if (h == null && create)
            {
                Row v = new Row();
                v["fund_account"] = acc.Get("fund_account");
                v["otc_account"] = acc.Get("otc_account");
                v["otc_code"] = product.Get("otc_code");
                v["otc_name"] = product.Get("otc_name");
                v["otcexch_type"] = product.Get("otcexch_type");
                foreach (string c in t.Columns.Where(c => !v.ContainsKey(c)))
                    v[c] = "0";
                h = t.Add(v);
            }
            return h;
        }

        private static bool IsBuy(string otcProp)
        {
            return otcProp.Length > 1 ? otcProp[1] == 'B' : otcProp.Contains("B");
        }

        /// <summary>An order still open: reported (2) or partly filled (7).</summary>
        private static bool IsOpen(Row order)
        {
            return order.Get("entrust_status") == "2" || order.Get("entrust_status") == "7";
        }

        /// <summary>
        /// A buy freezes price x amount; a sell freezes the holding. Orders in the orders table are then
        /// matched against opposite open orders of the same code at a crossing price (only against
        /// <paramref name="against"/> when one is given: a listing taken).
        /// </summary>
        private Table PlaceOrder(Row req, string tableName, Row against = null)
        {
            Row acc = Account(req);
            Row product = Product(req.Get("otc_code"));
            decimal price = req.Dec("entrust_price"), amount = req.Dec("entrust_amount");
            if (price <= 0 || amount <= 0 || amount != Math.Floor(amount))
                throw new BizException(-502, "委托价格或数量错误");
            string prop = req.Get("otc_prop");
            bool buy = IsBuy(prop);
            Row f = Funds(acc);
            if (buy)
            {
                decimal cost = price * amount;
                if (f.Dec("enable_balance") < cost)
                    throw new BizException(-503, "可用资金不足");
                f.Set("enable_balance", f.Dec("enable_balance") - cost);
                f.Set("frozen_balance", f.Dec("frozen_balance") + cost);
            }
            else
            {
                Row h = Holding(acc, product, false);
                if (h == null || h.Dec("enable_amount") < amount)
                    throw new BizException(-504, "可卖数量不足");
                h.Set("enable_amount", h.Dec("enable_amount") - amount);
                h.Set("frozen_amount", h.Dec("frozen_amount") + amount);
            }
            Row o = new Row();
            o["fund_account"] = acc.Get("fund_account");
            o["init_date"] = Today;
            o["curr_time"] = Now;
            o["entrust_no"] = NextNo();
            o["position_str"] = o["init_date"] + o["entrust_no"];
            o["entrust_time"] = Now;
            o["otc_code"] = product.Get("otc_code");
            o["otc_name"] = product.Get("otc_name");
            o["otc_prop"] = prop;
            o["otcexch_type"] = product.Get("otcexch_type");
            o["entrust_price"] = price.ToString(CultureInfo.InvariantCulture);
            o["entrust_amount"] = amount.ToString(CultureInfo.InvariantCulture);
            o["business_amount"] = "0";
            o["business_balance"] = "0";
            o["business_avg"] = "0";
            o["entrust_status"] = "2";
            o["status_name"] = "已报";
            o["withdraw_flag"] = "1";   // 1: may be withdrawn (the client refuses a cancel on 0)
            o["entrust_no_bb"] = req.Get("entrust_no_bb");
            o["operate"] = buy ? "买入" : "卖出";
            Row order = this[tableName].Add(o);
            if (tableName == "orders")
                Match(order, against);
            return Ok("entrust_no", order.Get("entrust_no"));
        }

        private void Match(Row order, Row against)
        {
            bool buy = IsBuy(order.Get("otc_prop"));
            foreach (Row other in against != null ? new List<Row> { against } : this["orders"].Rows.ToList())
            {
                decimal left = order.Dec("entrust_amount") - order.Dec("business_amount");
                if (left <= 0)
                    break;
                if (other == order || other.Get("otc_code") != order.Get("otc_code") || IsBuy(other.Get("otc_prop")) == buy
                    || !IsOpen(other))
                    continue;
                decimal bid = buy ? order.Dec("entrust_price") : other.Dec("entrust_price");
                decimal ask = buy ? other.Dec("entrust_price") : order.Dec("entrust_price");
                if (bid < ask)
                    continue;
                decimal qty = Math.Min(left, other.Dec("entrust_amount") - other.Dec("business_amount"));
                decimal dealPrice = other.Dec("entrust_price");
                Fill(order, qty, dealPrice);
                Fill(other, qty, dealPrice);
            }
        }

        private void Fill(Row order, decimal qty, decimal price)
        {
            Row acc = this["accounts"].Find("fund_account", order.Get("fund_account"));
            Row f = Funds(acc);
            Row product = Product(order.Get("otc_code"));
            Row h = Holding(acc, product, true);
            decimal value = qty * price;
            if (IsBuy(order.Get("otc_prop")))
            {
                decimal frozen = qty * order.Dec("entrust_price");
                f.Set("frozen_balance", f.Dec("frozen_balance") - frozen);
                f.Set("enable_balance", f.Dec("enable_balance") + frozen - value);
                f.Set("current_balance", f.Dec("current_balance") - value);
                h.Set("cost_balance", h.Dec("cost_balance") + value);
                h.Set("current_amount", h.Dec("current_amount") + qty);
                h.Set("enable_amount", h.Dec("enable_amount") + qty);
            }
            else
            {
                f.Set("enable_balance", f.Dec("enable_balance") + value);
                f.Set("current_balance", f.Dec("current_balance") + value);
                decimal avg = h.Dec("current_amount") > 0 ? h.Dec("cost_balance") / h.Dec("current_amount") : 0;
                h.Set("cost_balance", h.Dec("cost_balance") - avg * qty);
                h.Set("current_amount", h.Dec("current_amount") - qty);
                h.Set("frozen_amount", h.Dec("frozen_amount") - qty);
            }
            product.Set("last_price", price);
            h.Set("last_price", price);
            h.Set("cost_price", h.Dec("current_amount") > 0 ? Math.Round(h.Dec("cost_balance") / h.Dec("current_amount"), 4) : 0);
            h.Set("av_buy_price", h.Dec("cost_price"));
            h.Set("market_value", h.Dec("current_amount") * price);
            h.Set("income_balance", h.Dec("market_value") - h.Dec("cost_balance"));
            h.Set("income_balance_ratio", h.Dec("cost_balance") > 0 ? Math.Round(h.Dec("income_balance") / h.Dec("cost_balance") * 100, 2) : 0);
            order.Set("business_amount", order.Dec("business_amount") + qty);
            order.Set("business_balance", order.Dec("business_balance") + value);
            order.Set("business_avg", Math.Round(order.Dec("business_balance") / order.Dec("business_amount"), 4));
            bool done = order.Dec("business_amount") >= order.Dec("entrust_amount");
            order["entrust_status"] = done ? "8" : "7";
            order["status_name"] = done ? "已成" : "部成";
            order["withdraw_flag"] = done ? "0" : "1";
            Row d = new Row();
            d["fund_account"] = order.Get("fund_account");
            d["init_date"] = Today;
            d["business_date"] = Today;
            d["business_time"] = Now;
            d["business_no"] = NextNo();
            d["entrust_no"] = order.Get("entrust_no");
            d["otc_code"] = order.Get("otc_code");
            d["otc_name"] = order.Get("otc_name");
            d["otc_prop"] = order.Get("otc_prop");
            d["business_price"] = price.ToString(CultureInfo.InvariantCulture);
            d["business_amount"] = qty.ToString(CultureInfo.InvariantCulture);
            d["business_balance"] = value.ToString(CultureInfo.InvariantCulture);
            d["business_balance_fare"] = value.ToString(CultureInfo.InvariantCulture);
            d["fare0"] = "0";
            d["real_status"] = "0";
            this["deals"].Add(d);
            // the deal's settlement (delivery) note, and today's storage fee on what is now held
            this["delivery_notes"].Add(d);
            Row fee = this["fee_detail"].Rows.FirstOrDefault(r => r.Get("fund_account") == d.Get("fund_account") && r.Get("init_date") == Today
                                                                   && r.Get("otc_code") == d.Get("otc_code")) ?? this["fee_detail"].Add(d);
            fee.Set("current_amount", h.Dec("current_amount"));
            fee.Set("storage_fare", h.Dec("current_amount") * product.Dec("storage_fare"));
        }

        private Table CancelOrder(Row req, string tableName)
        {
            Row acc = Account(req);
            // entrust_no is a number: the client shows and sends it padded to six digits ("001001")
            string no = req.Get("entrust_no").TrimStart('0');
            Row o = this[tableName].Rows.FirstOrDefault(r => r.Get("entrust_no").TrimStart('0') == no && r.Get("fund_account") == acc.Get("fund_account"));
            if (o == null)
                throw new BizException(-601, "委托不存在");
            if (!IsOpen(o))
                throw new BizException(-602, "该委托不能撤单");
            decimal left = o.Dec("entrust_amount") - o.Dec("business_amount");
            if (IsBuy(o.Get("otc_prop")))
            {
                Row f = Funds(acc);
                decimal frozen = left * o.Dec("entrust_price");
                f.Set("frozen_balance", f.Dec("frozen_balance") - frozen);
                f.Set("enable_balance", f.Dec("enable_balance") + frozen);
            }
            else
            {
                Row h = Holding(acc, Product(o.Get("otc_code")), false);
                if (h != null)
                {
                    h.Set("enable_amount", h.Dec("enable_amount") + left);
                    h.Set("frozen_amount", h.Dec("frozen_amount") - left);
                }
            }
            o["entrust_status"] = o.Dec("business_amount") > 0 ? "5" : "6";
            o["status_name"] = o.Dec("business_amount") > 0 ? "部撤" : "已撤";
            o["withdraw_flag"] = "0";
            return Ok("entrust_no", o.Get("entrust_no"));
        }

        /// <summary>
        /// Listings (310970) are the open orders of a code, on a side (entrust_bs 1 buy, 2 sell), at a price
        /// and with an order number when these are sent. The request names no account, so they are every
        /// account's; a take (310971) names the taker, who cannot take an own order.
        /// </summary>
        private Table Listings(Row req)
        {
            Table result = new Table("listings", new[] { "error_no", "error_info", "entrust_no", "stock_code", "entrust_bs", "level_price", "amount", "client_name" });
            foreach (Row o in this["orders"].Rows.Where(o => IsOpen(o) && o.Get("otc_code") == req.Get("stock_code") && (IsBuy(o.Get("otc_prop")) ? "1" : "2") == req.Get("entrust_bs")
                                                         && (req.Get("level_price") == "" || SameValue(o.Get("entrust_price"), req.Get("level_price")))
                                                         && (req.Get("entrust_no") == "" || o.Get("entrust_no") == req.Get("entrust_no"))))
            {
                Row r = new Row();
                r["error_no"] = "0";
                r["entrust_no"] = o.Get("entrust_no");
                r["stock_code"] = o.Get("otc_code");
                r["entrust_bs"] = req.Get("entrust_bs");
                r["level_price"] = o.Get("entrust_price");
                r.Set("amount", o.Dec("entrust_amount") - o.Dec("business_amount"));
                r["client_name"] = this["accounts"].Find("fund_account", o.Get("fund_account")).Get("client_name");
                result.Add(r);
            }
            return result;
        }

        /// <summary>
        /// Takes (part of) a listing (310971): an order of the taker on the other side at the listing's
        /// price, matched with that listing only.
        /// </summary>
        private Table TakeListing(Row req)
        {
            Row acc = Account(req);
            Row l = this["orders"].Rows.FirstOrDefault(o => o.Get("entrust_no") == req.Get("entrust_no") && IsOpen(o)
                                                           && o.Get("fund_account") != acc.Get("fund_account"));
            if (l == null)
                throw new BizException(-701, "挂牌不存在或已摘完");
            if (req.Dec("entrust_amount") > l.Dec("entrust_amount") - l.Dec("business_amount"))
                throw new BizException(-702, "摘牌数量错误");
            Row o = new Row();
            o["client_id"] = acc.Get("client_id");
            o["otc_code"] = l.Get("otc_code");
            o["entrust_price"] = l.Get("entrust_price");
            o["entrust_amount"] = req.Get("entrust_amount");
            o["otc_prop"] = IsBuy(l.Get("otc_prop")) ? "0S0" : "0B0";
            return PlaceOrder(o, "orders", l);
        }
    }
}
