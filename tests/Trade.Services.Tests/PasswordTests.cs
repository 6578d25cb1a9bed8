using System;
using System.Collections.Generic;
using System.Data;
using AddIns_Global_View;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Xunit;
using Xunit.Abstractions;

namespace Trade.Services.Tests
{
    public class PasswordTests
    {
        readonly ITestOutputHelper log;
        public PasswordTests(ITestOutputHelper log) { this.log = log; }

        static string Verify(Harness h, string password)
        {
            IT2ESBMessage msg = h.T2.GetT2Esbmsg(0, 331100);
            msg.SystemNo = 2;
            try
            {
                DataTable dt = h.T2.GetDataTable(msg, new List<string> { "account_content", "password", "input_content", "op_entrust_way" },
                    new List<object> { "10001", password, "1", "7" }, 5000);
                return dt == null || dt.Rows.Count == 0 ? "none" : Convert.ToString(dt.Rows[0]["error_no"]);
            }
            finally { h.T2.ReleaseT2Esbmsg(msg); }
        }

        [Fact]
        public void ChangePassword_TakesEffect()
        {
            using (Harness h = new Harness())
            {
                h.Menu("btnLeftChangePassword");
                object uc = h.Screen("UcChangePassword1");
                Harness.Get<hsLabelComboBox>(uc, "cmbPasswordType").Value = "2";
                Harness.Get<hsLabelTextBox>(uc, "tbOldPassword").Value = "123456";
                Harness.Get<hsLabelTextBox>(uc, "tbNewPassword").Value = "112233";
                Harness.Get<hsLabelTextBox>(uc, "tbConfirmPassword").Value = "112233";
                Harness.Call(uc, "btnChangePasswordOK_Click", null, EventArgs.Empty);
                Harness.Pump(200);
                log.WriteLine(string.Join("\n", h.Boxes));
                Assert.Contains(h.Boxes, b => b.Contains("密码修改成功"));
                Assert.Equal("112233", GlobalData.password);
                Assert.Equal("0", Verify(h, "112233"));
                Assert.Throws<T2Exception>(() => Verify(h, "123456"));
                // the fields are cleared after the reply
                Assert.Equal("", Harness.Get<hsLabelTextBox>(uc, "tbNewPassword").Value);
            }
        }
    }
}
