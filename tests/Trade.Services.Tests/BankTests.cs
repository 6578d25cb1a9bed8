/*
 * Exercises the bank transfer, bank balance, transfer history, HK transfer and coin deposit
 * screens against the harness's server. Funds and Bank read the exchange and bank balances
 * straight from queries 619014 and 332262, before and after each operation, so each transfer is
 * checked as an exact difference on both sides. Screens are opened by menu item, filled through
 * their named controls and driven by calling their click handlers. Each wait first holds off until
 * the screen's bank or coin list has been filled by its own request. The Enter-key tests send raw
 * window messages to the amount box, queuing the character message behind the key-down so it
 * arrives while the first box is open, then count the boxes that follow.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class BankTests
    {
        readonly ITestOutputHelper log;
        public BankTests(ITestOutputHelper log) { this.log = log; }

        /// <summary>
        /// Available funds: enable_balance of the first row of 619014, read as a decimal by
        /// Harness.Dec.
        /// </summary>
        static decimal Funds(Harness h) { return Harness.Dec(h.Query(619014).Rows[0], "enable_balance"); }
        /// <summary>
        /// Bank balance of bank 01, asked with 111111, which the tests use as the bank password;
        /// occur_balance of the first row.
        /// </summary>
        static decimal Bank(Harness h) { return Harness.Dec(h.Query(332262, "bank_no", "01", "bank_password", "111111").Rows[0], "occur_balance"); }
        /// <summary>The HK$ transfer group (YZZZXGGroup in tradeFunctionSet.xml) sets the view's payMentFlag to 2.</summary>
        static void HKGroup(Harness h) { h.View.GetType().GetField("payMentFlag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(h.View, 2); }

        [Fact]
        public void BankToExchange_RefusesAWrongBankPassword_AndMovesMoney()
        {
            using (Harness h = new Harness())
            {
                // Both balances are read first because every check below is an exact difference
                // from them.
                decimal funds = Funds(h), bank = Bank(h);
                h.Menu("btnLeftBankToEx");
                object uc = h.Screen("UcBankToEx1");
                hsLabelComboBox banks = Harness.Get<hsLabelComboBox>(uc, "cmbInBankName");
                // The bank combo is filled by a reply; submitting before it arrives would carry no
                // bank_no.
                Assert.True(Harness.PumpUntil(() => banks.GetValueToString("bank_no") != ""), "bank list (331157) not filled");
                // the payment password is the bank's (111111): the fund password is refused
                Harness.Get<Control>(uc, "tbInFundPassword").Text = "654321";
                Harness.Get<Control>(uc, "tbInApplyAmount").Text = "1000";
                Harness.Call(uc, "btnInOpr_Click", null, EventArgs.Empty);
                // The refusal is found by its text among the recorded boxes, and the next line
                // shows no money moved.
                Assert.True(Harness.PumpUntil(() => h.Boxes.Any(b => b.Contains("入金失败"))), "wrong bank password not refused: " + string.Join(" | ", h.Boxes));
                Assert.Equal(funds, Funds(h));
                Harness.Get<Control>(uc, "tbInFundPassword").Text = "111111";
                Harness.Get<Control>(uc, "tbInApplyAmount").Text = "1000";
                Harness.Call(uc, "btnInOpr_Click", null, EventArgs.Empty);
                // The result is kept before logging so the boxes are written out even when the
                // move fails.
                bool moved = Harness.PumpUntil(() => Funds(h) == funds + 1000m);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.True(moved, "funds did not rise by 1000");
                // The bank side must fall by the same 1000, e.g. a bank balance of 5000 must read
                // 4000.
                Assert.Equal(bank - 1000m, Bank(h));
            }
        }

        /// <summary>银行余额: the currency list keeps its designer items when the screen opens, so 人民币 can be picked.</summary>
        [Fact]
        public void BankBalance_PicksRMB_AndShowsTheBalance()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftBankMoney1");   // opened first: it asks for the bank list (331157) itself
                // The screen's own request fills the shared tradeBizUnity.bankInfoDT; the wait
                // ends when it is no longer null.
                Assert.True(Harness.PumpUntil(() => AddIns_Global_View.tradeBizUnity.bankInfoDT != null), "bank list (331157) not filled");
                object uc = h.Screen("UcBankMoney1");
                hsLabelComboBox currency = Harness.Get<hsLabelComboBox>(uc, "hsLabelComboBox1");
                // Selects by value 0; GetValueToString(1) then reads the second column's text of
                // the picked item.
                currency.Value = "0";
                Assert.Equal("人民币", currency.GetValueToString(1));
                // a wrong bank password: the refusal shows in the view's bottom strip
                Harness.Get<Control>(uc, "txtPwd").Text = "000000";
                Harness.Call(uc, "hsButton27_Click", null, EventArgs.Empty);
                ToolStripItem info = Harness.Get<ToolStripItem>(h.View, "toolStripLabelInfo");
                Assert.True(Harness.PumpUntil(() => info.Text.Contains("银行密码错误")), "no refusal: " + info.Text);
                // The refusal must land in the label that stays on hsToolStrip1's main area, not
                // in its overflow, so it can be seen.
                Assert.Same(Harness.Get<ToolStrip>(h.View, "hsToolStrip1"), info.Owner);
                Assert.Equal(ToolStripItemPlacement.Main, info.Placement);
                Harness.Get<Control>(uc, "txtPwd").Text = "111111";
                Harness.Call(uc, "hsButton27_Click", null, EventArgs.Empty);
                Control balance = Harness.Get<Control>(uc, "hsTextBox4");
                Assert.True(Harness.PumpUntil(() => balance.Text != ""), "no balance: " + string.Join(" | ", h.Boxes));
                // The shown text parses as a decimal equal to the bank's own balance.
                Assert.Equal(Bank(h), decimal.Parse(balance.Text));
            }
        }

        [Fact]
        public void ExchangeToBank_MovesMoneyBack()
        {
            using (Harness h = new Harness())
            {
                decimal funds = Funds(h), bank = Bank(h);
                h.Menu("btnLeftExToBank");
                object uc = h.Screen("UcExToBank1");
                // 提交申请 can be clicked: it does not lie under the 可转金额 label, which is scaled with the font
                Assert.False(Harness.Get<Control>(uc, "btnOutOpr").Bounds.IntersectsWith(Harness.Get<Control>(uc, "hsLabel52").Bounds));
                hsLabelComboBox banks = Harness.Get<hsLabelComboBox>(uc, "cmbOutBnakName");
                Assert.True(Harness.PumpUntil(() => banks.GetValueToString("bank_no") != ""), "bank list (331157) not filled");
                // Unlike a deposit, a withdrawal is made with 654321, the password the deposit
                // test shows being refused.
                Harness.Get<Control>(uc, "tbOutFundPassword").Text = "654321";
                Harness.Get<Control>(uc, "tbOutAmount").Text = "500";
                Harness.Call(uc, "btnOutOpr_Click", null, EventArgs.Empty);
                bool moved = Harness.PumpUntil(() => Funds(h) == funds - 500m);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.True(moved, "funds did not drop by 500");
                // Funds fall by 500 and the bank rises by the same 500.
                Assert.Equal(bank + 500m, Bank(h));
            }
        }

        /// <summary>转账流水 by 交易类型: 01 入金 lists only the transfers into the exchange (transfer_direction 1), 02 出金 only those out (2).</summary>
        [Fact]
        public void TransferHistory_ListsOnlyTheChosenType()
        {
            using (Harness h = new Harness())
            {
                // Two transfers are seeded straight through 333000: 1000 in (direction 1) with the
                // bank password, then 500 out (direction 2) with 654321; the order makes the
                // unfiltered list read "1,2".
                h.Query(333000, "bank_no", "01", "money_type", "0", "occur_balance", 1000, "transfer_direction", "1", "fund_password", "111111");
                h.Query(333000, "bank_no", "01", "money_type", "0", "occur_balance", 500, "transfer_direction", "2", "fund_password", "654321");
                h.Menu("btnLeftTransfer");
                object uc = h.Screen("UcTransfer1");
                GridView grid = Harness.Get<GridView>(uc, "DgvPaymentHisToryQueryView");
                // Joins the grid's transfer_direction values in row order, e.g. "1,2" for both
                // seeded rows.
                Func<string> shown = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToString(grid.GetDataRow(i)["transfer_direction"])));
                Assert.True(Harness.PumpUntil(() => shown() == "1,2"), "all types (00): " + shown());
                foreach (string type in new[] { "01", "02" })
                {
                    Harness.Get<hsLabelComboBox>(uc, "cmbTransType").Value = type;
                    Harness.Call(uc, "btnTransQuery_Click", null, EventArgs.Empty);
                    // Substring(1) turns "01" into "1" and "02" into "2", so each type must list
                    // exactly its one seeded transfer.
                    Assert.True(Harness.PumpUntil(() => shown() == type.Substring(1)), type + " lists: " + shown());
                }
            }
        }

        [Fact]
        public void HKTransfer_IsApplied_AndCancelled()
        {
            using (Harness h = new Harness())
            {
                // Set before the menu opens so the screens take the HK path.
                HKGroup(h);
                h.Menu("btnLeftBankToExHK");
                object uc = h.Screen("UcBankToExHK1");
                hsLabelComboBox banks = Harness.Get<hsLabelComboBox>(uc, "cmbInBankNameHK");
                Assert.True(Harness.PumpUntil(() => banks.GetValueToString("bank_no") != ""), "bank list (619700) not filled");
                // The currency combo must default to money_type 0.
                Assert.Equal("0", Harness.Get<hsLabelComboBox>(uc, "cmbInMoneyTypeHK").GetValueToString("money_type"));
                Harness.Get<Control>(uc, "tbInApplyAmountHK").Text = "300";
                Harness.Call(uc, "btnInOprHK_Click", null, EventArgs.Empty);
                // Reruns 619703 each time and finds the transfer by its 300 amount, so later calls
                // see its current status.
                Func<DataRow> mine = () => h.Query(619703).Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["occur_balance"]) == "300");
                Assert.True(Harness.PumpUntil(() => mine() != null), "HK transfer (619702) not applied: " + string.Join(" | ", h.Boxes));
                // The serial number identifies the transfer in the screen's grid, where the amount
                // alone may not.
                string serial = Convert.ToString(mine()["serial_no"]);

                // today's HK transfers (619703) on the same screen; cancel the new one (619704)
                GridView grid = Harness.Get<GridView>(uc, "DgvPaymentQueryHK1View");
                Func<int, bool> isMine = i => Convert.ToString(grid.GetDataRow(i)["serial_no"]) == serial;
                Harness.Call(uc, "btnInQueryHK_Click", null, EventArgs.Empty);
                Assert.True(Harness.PumpUntil(() => Enumerable.Range(0, grid.RowCount).Any(isMine)), "HK transfer not in the list (619703)");
                int at = Enumerable.Range(0, grid.RowCount).First(isMine);
                // The row is both focused and selected before the cancel handler runs.
                grid.FocusedRowHandle = at;
                grid.SelectRow(at);
                Harness.Call(uc, "btnInCancleHK_Click", null, EventArgs.Empty);
                // The test takes status 9 as cancelled, re-reading 619703 through mine until it
                // shows.
                Assert.True(Harness.PumpUntil(() => Convert.ToString(mine()["status"]) == "9"), "HK transfer not cancelled (619704): " + string.Join(" | ", h.Boxes));
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        [Fact]
        public void HKWithdrawal_IsApplied()
        {
            using (Harness h = new Harness())
            {
                // 银证转账(香港) 出金: opening it asks the bank info (619700) that fills the bank and, by it, the account combo
                HKGroup(h);
                h.Menu("btnLeftExToBankHK");
                object uc = h.Screen("UcExToBankHK1");
                hsLabelComboBox account = Harness.Get<hsLabelComboBox>(uc, "cmbOutBnakAccountHK");
                // The account combo is filled from the bank that the 619700 reply put in the bank
                // combo, so a non-empty bank_account shows both arrived.
                Assert.True(Harness.PumpUntil(() => account.GetValueToString("bank_account") != ""), "bank and account not filled: " + string.Join(" | ", h.Boxes));
                Harness.Get<Control>(uc, "tbOutAmountHK").Text = "200";
                Harness.Call(uc, "btnOutOprHK_Click", null, EventArgs.Empty);
                // trans_type 02 with amount 200 marks this withdrawal among the day's HK
                // transfers.
                Assert.True(Harness.PumpUntil(() => h.Query(619703).Rows.Cast<DataRow>().Any(r => Convert.ToString(r["occur_balance"]) == "200" && Convert.ToString(r["trans_type"]) == "02")),
                    "HK withdrawal (619702) not applied: " + string.Join(" | ", h.Boxes));
                Assert.True(Harness.PumpUntil(() => h.Boxes.Any(b => b.Contains("出入金成功"))), "no success notice: " + string.Join(" | ", h.Boxes));
            }
        }

        [Fact]
        public void HKBankBalance_IsShown()
        {
            using (Harness h = new Harness())
            {
                // 银证转账(香港) 银行余额: the bank-info reply binds the bank combo for this item too; the currencies stay after the panel is cleared
                HKGroup(h);
                h.Menu("btnLeftBankMoney");
                object uc = h.Screen("UcBankMoney1");
                // The bank combo must reach bank 01 before the query can be sent.
                Assert.True(Harness.PumpUntil(() => Harness.Get<hsLabelComboBox>(uc, "CombBox3").GetValueToString("bank_no") == "01"), "bank not filled (619700)");
                Harness.Get<hsLabelComboBox>(uc, "hsLabelComboBox1").Value = "0";
                Harness.Get<Control>(uc, "txtPwd").Text = "111111";
                Harness.Call(uc, "hsButton27_Click", null, EventArgs.Empty);
                Control balance = Harness.Get<Control>(uc, "TxtBox4");
                // Both conditions sit inside the wait, so the comparison retries until the text
                // matches the bank's balance.
                Assert.True(Harness.PumpUntil(() => balance.Text != "" && Bank(h) == decimal.Parse(balance.Text)),
                    "balance (332262) not shown: " + string.Join(" | ", h.Boxes));
            }
        }

        [Fact]
        public void CoinDeposit_ShowsTheAddress_AndRefreshesTheWallet()
        {
            using (Harness h = new Harness())
            {
                // 充币: the coin list (319214); a click on a coin's button asks for its address (319211)
                h.Menu("btnLeftXNBCZ");
                object uc = h.Screen("UcChongBi");
                GridView grid = Harness.Get<GridView>(uc, "dgvChongBiView");
                Assert.True(Harness.PumpUntil(() => grid.RowCount > 0), "coin list (319214) not shown");
                // Row index of USDT in the coin grid; First throws if the list lacks it.
                int usdt = Enumerable.Range(0, grid.RowCount).First(i => Convert.ToString(grid.GetDataRow(i)["trade_coin_code"]) == "USDT");
                // Reads USDT's in_address for trade account 10001 afresh on each call.
                Func<string> address = () => Convert.ToString(h.Query(319211, "trade_account", "10001", "trade_coin_code", "USDT").Rows.Cast<DataRow>()
                    .First(r => Convert.ToString(r["trade_coin_code"]) == "USDT")["in_address"]);
                // shown stays null until the dialog callback runs, which is how the wait knows the
                // dialog appeared.
                string before = address(), shown = null;
                // the address dialog (ChongBiForm): read it, then 刷新钱包 (319215); the harness closes it
                h.OnDialog = f =>
                {
                    // The dialog must hold exactly one TextBox, which carries the address.
                    shown = f.Controls.OfType<TextBox>().Single().Text;
                    // The wallet refresh changes the stored address, so the wait ends on address()
                    // != before while the dialog must have shown the old one.
                    Harness.Call(f, "btnRefresh_Click", null, EventArgs.Empty);
                };
                // Called with the USDT row index, as a click on that row's button would be.
                Harness.Call(uc, "getAddress", usdt);
                Assert.True(Harness.PumpUntil(() => shown != null && address() != before), "address dialog or wallet refresh missing: " + string.Join(" | ", h.Boxes));
                Assert.Equal(before, shown);
                // Every modal dialog must have closed once the wait ends.
                Assert.True(Harness.PumpUntil(() => !Application.OpenForms.OfType<Form>().Any(f => f.Modal)), "a dialog is left open");
                log.WriteLine(string.Join("\n", h.Boxes));
            }
        }

        /// <summary>Enter in 转账金额 submits once: the KeyPress, which the key's character reaches while the first submit's box is open, submitted a second time.</summary>
        [Fact]
        public void ExchangeToBank_EnterInTheAmountSubmitsOnce()
        {
            using (Harness h = new Harness())
            {
                decimal funds = Funds(h);
                h.Menu("btnLeftExToBank");
                object uc = h.Screen("UcExToBank1");
                hsLabelComboBox banks = Harness.Get<hsLabelComboBox>(uc, "cmbOutBnakName");
                Assert.True(Harness.PumpUntil(() => banks.GetValueToString("bank_no") != ""), "bank list (331157) not filled");
                Harness.Get<Control>(uc, "tbOutFundPassword").Text = "654321";
                Control amount = Harness.Get<Control>(uc, "tbOutAmount");
                amount.Text = "500";
                // BeginInvoke queues the WM_CHAR for Enter (13); it runs only when messages are
                // next pumped, that is, inside the modal box that the key-down below opens.
                amount.BeginInvoke(new Action(() => Harness.Call(amount, "ProcessKeyMessage", Message.Create(amount.Handle, 0x102 /* WM_CHAR */, (IntPtr)13, IntPtr.Zero))));
                // The key-down is handled at once, on this call, so the first submit and its box
                // start here.
                Harness.Call(amount, "ProcessKeyMessage", Message.Create(amount.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(int)Keys.Enter, IntPtr.Zero));
                Assert.True(Harness.PumpUntil(() => Funds(h) == funds - 500m), "funds did not drop by 500");
                // Extra pumping gives a second submit time to show a box before the boxes are
                // counted.
                Harness.Pump(300);
                log.WriteLine(string.Join("\n", h.Boxes));
                // Exactly one Yes/No confirmation may appear for the one key press.
                Assert.Equal(1, h.Boxes.Count(b => b.Contains("Yes No")));
                // the second submit found the amount cleared and warned (警告: 转账金额不能为空)
                Assert.DoesNotContain(h.Boxes, b => b.Contains("警告"));
            }
        }

        [Fact]
        public void BankToExchange_EnterInTheAmountSubmitsOnce()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftBankToEx");
                Control amount = Harness.Get<Control>(h.Screen("UcBankToEx1"), "tbInApplyAmount");
                // WndProc is invoked by reflection so both messages take the control's full window
                // procedure.
                System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Action<int> send = msg => wndProc.Invoke(amount, new object[] { Message.Create(amount.Handle, msg, (IntPtr)13, IntPtr.Zero) });
                // Cleared so only the boxes raised by this one key press are counted; no amount is
                // typed.
                h.Boxes.Clear();
                // Enter: the key's character message is queued behind it, so it comes while the first box is open
                amount.BeginInvoke(new Action(() => send(0x102)));
                send(0x100);
                Harness.Pump(500);
                Assert.True(h.Boxes.Count == 1, string.Join(" | ", h.Boxes));
            }
        }
    }
}
