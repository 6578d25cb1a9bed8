using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class BankTests
    {
        readonly ITestOutputHelper log;
        public BankTests(ITestOutputHelper log) { this.log = log; }

        static decimal Funds(Harness h) { return Harness.Dec(h.Query(619014).Rows[0], "enable_balance"); }
        static decimal Bank(Harness h) { return Harness.Dec(h.Query(332262, "bank_no", "01", "bank_password", "111111").Rows[0], "occur_balance"); }

        [Fact]
        public void BankToExchange_MovesMoney()
        {
            using (Harness h = new Harness())
            {
                decimal funds = Funds(h), bank = Bank(h);
                h.Menu("btnLeftBankToEx");
                object uc = h.Screen("UcBankToEx1");
                hsLabelComboBox banks = Harness.Get<hsLabelComboBox>(uc, "cmbInBankName");
                Assert.True(Harness.PumpUntil(() => banks.GetValueToString("bank_no") != ""), "bank list (331157) not filled");
                Harness.Get<Control>(uc, "tbInFundPassword").Text = "654321";
                Harness.Get<Control>(uc, "tbInApplyAmount").Text = "1000";
                Harness.Call(uc, "btnInOpr_Click", null, EventArgs.Empty);
                bool moved = Harness.PumpUntil(() => Funds(h) == funds + 1000m);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.True(moved, "funds did not rise by 1000");
                Assert.Equal(bank - 1000m, Bank(h));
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
                hsLabelComboBox banks = Harness.Get<hsLabelComboBox>(uc, "cmbOutBnakName");
                Assert.True(Harness.PumpUntil(() => banks.GetValueToString("bank_no") != ""), "bank list (331157) not filled");
                Harness.Get<Control>(uc, "tbOutFundPassword").Text = "654321";
                Harness.Get<Control>(uc, "tbOutAmount").Text = "500";
                Harness.Call(uc, "btnOutOpr_Click", null, EventArgs.Empty);
                bool moved = Harness.PumpUntil(() => Funds(h) == funds - 500m);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.True(moved, "funds did not drop by 500");
                Assert.Equal(bank + 500m, Bank(h));
            }
        }
    }
}
