/*
 * Exercises the HS control layer. Validater checks required, regex and custom rules in the order
 * they were added and reports only the first failure. It can also check a named group or drop one.
 * The tests also cover key/text combo boxes fed from pipe-separated strings or a DataTable, pinyin
 * initials of stock names, and themes read from Style.xml. The themes test swaps a private static
 * file path by reflection and restores it afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
using Xunit;

// one test at a time: libgdiplus measures text (a form's auto-scale size) unsafely from two threads
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alnonex.Framework.HSControls.Tests
{
    public class HSControlsTests
    {
        // AddInFormBase/AddInPartBase.DoValidate: validater.Validate(out msg, out ctrl) then validater.Show(ctrl, ref toolTip, ...)
        [Fact]
        public void RequiredFieldAndRegexStopValidationAtTheFirstBadControl()
        {
            using (Form form = new Form())
            {
                hsTextBox account = new hsTextBox();
                hsLabelTextBox amount = new hsLabelTextBox { LabelText = "金额" };
                form.Controls.Add(account);
                form.Controls.Add(amount);
                // The validater is tied to the form here; the second test passes null, so a form
                // is not needed just to validate.
                Validater validater = new Validater(form);
                validater.AddRequiredTextItem(account, "账号不能为空");
                // This overload returns the item so a group name can be set on it; "money" is then
                // used to validate or remove just this rule.
                UIValidater amountItem = validater.AddRequiredTextItem(amount, "金额不能为空", @"^\d+(\.\d{1,2})?$", "金额格式不正确");
                amountItem.GroupName = "money";

                string msg;
                Control bad;
                // Both fields are empty, but account was added first, so its message and control
                // are the ones returned.
                Assert.False(validater.Validate(out msg, out bad));
                Assert.Equal("账号不能为空", msg);
                Assert.Same(account, bad);

                account.Text = "10086";
                // Three decimal places fail the pattern, which allows only one or two, so the
                // required check passes but the regex message is reported.
                amount.Value = "12.345";
                Assert.False(validater.Validate(out msg, out bad));
                Assert.Equal("金额格式不正确", msg);
                Assert.Same(amount, bad);

                ToolTip tip = null;
                // tip is passed by ref as null and comes back set, so the caller can reuse the
                // same tooltip on later calls.
                validater.Show(bad, ref tip, "提示", msg);
                Assert.NotNull(tip);

                amount.Value = "12.34";
                Assert.True(validater.Validate(out msg, out bad));

                // 分组校验与移除
                amount.Value = "";
                // Account is emptied too, but the "money" group check below looks only at amount,
                // so amount is the control reported.
                account.Text = "";
                Assert.False(validater.Validate(out msg, out bad, "money"));
                Assert.Same(amount, bad);
                // Removing the group leaves "money" with no rules, so a group check passes while
                // the full check still fails on the empty account.
                validater.RemoveValidaters("money");
                Assert.True(validater.Validate(out msg, out bad, "money"));
                Assert.False(validater.Validate(out msg, out bad));
            }
        }

        [Fact]
        public void UnrequiredItemAllowsEmptyButChecksRegexAndCustomItemsRun()
        {
            TextBox phone = new TextBox();
            // With no form the validater still checks the controls it is given.
            Validater validater = new Validater(null);
            validater.AddUnRequiredTextItem(phone, @"^1\d{10}$", "手机号不正确");
            string msg;
            Control bad;
            // Empty text passes an unrequired item; the pattern is applied only once there is
            // text, so "123" fails it and an 11-digit number starting with 1 passes.
            Assert.True(validater.Validate(out msg, out bad));
            phone.Text = "123";
            Assert.False(validater.Validate(out msg, out bad));
            phone.Text = "13800138000";
            Assert.True(validater.Validate(out msg, out bad));

            // The custom check always fails, so after every built-in rule passes, its message is
            // what Validate returns.
            validater.AddCustomValidater((out string m, out Control c) => { m = "自定义"; c = phone; return false; });
            Assert.False(validater.Validate(out msg, out bad));
            Assert.Equal("自定义", msg);
        }

        // UCBankMoney: Items "0|人民币", KeyName "0", VisibleColumnIndexs "1", GetValueToString(0)
        [Fact]
        public void LabelComboBoxWithPipeItemsSelectsByKeyAndShowsVisibleColumn()
        {
            // Each item is "key|text"; KeyName "0" makes the first pipe field the key and
            // VisibleColumnIndexs "1" shows the second. Setting these between BeginInit and
            // EndInit lets DefaultSelect 0 pick the first item once initialisation ends.
            hsLabelComboBox currency = new hsLabelComboBox();
            ((System.ComponentModel.ISupportInitialize)currency.ComboBox).BeginInit();
            currency.DefaultSelect = 0;
            currency.Items.AddRange(new object[] { "0|人民币", "1|美元", "2|港币" });
            currency.KeyName = "0";
            currency.VisibleColumnIndexs = "1";
            ((System.ComponentModel.ISupportInitialize)currency.ComboBox).EndInit();

            // GetValueToString takes a pipe-field index here and a column name later, returning
            // that field of the selected item.
            Assert.Equal("0", currency.GetValueToString(0));
            Assert.Equal("人民币", currency.GetValueToString(1));
            Assert.Equal("人民币", currency.ComboBox.Text);

            ComboBoxValueChangedEventArgs seen = null;
            currency.ValueChanged += (s, e) => seen = e;
            // Value is set by key; ValueChanged reports the old key "0" and the new key "1", not
            // the display texts.
            currency.Value = "1";
            Assert.Equal("美元", currency.GetValueToString("1"));
            Assert.NotNull(seen);
            Assert.Equal("0", seen.OldValue);
            Assert.Equal("1", seen.NewValue);

            // UCBankMoney.clearBankMoneyPanel: the currencies stay to be chosen again
            currency.Clear();
            Assert.Equal(3, currency.Items.Count);
            Assert.Equal("", currency.GetValueToString(0));
        }

        // UCBankToEx / AppointmentHostingForm: DataTable source, GetValueToString("bank_no"), (DataTable)DataSource
        [Fact]
        public void ComboBoxBoundToTableReadsNamedColumnsOfTheSelectedRow()
        {
            DataTable banks = new DataTable();
            banks.Columns.Add("bank_no");
            banks.Columns.Add("bank_no_name");
            banks.Rows.Add("01", "工商银行");
            banks.Rows.Add("02", "建设银行");

            // With a DataTable source, KeyName and VisibleColumnIndexs name columns instead of
            // pipe positions.
            hsComboBox combo = new hsComboBox { KeyName = "bank_no", VisibleColumnIndexs = "bank_no_name", DefaultSelect = 0 };
            // DefaultSelect 0 selects the first row on binding, so Value is "01" before anything
            // is set.
            combo.DataSource = banks;
            Assert.Same(banks, (DataTable)combo.DataSource);
            Assert.Equal(2, combo.Items.Count);
            Assert.Equal("01", combo.Value);
            Assert.Equal("工商银行", combo.GetValueToString("bank_no_name"));

            combo.Value = "02";
            Assert.Equal("建设银行", combo.Text);
            // For a table source, the selected item is the DataRow itself.
            DataRow row = (DataRow)combo.GetSelectItem();
            Assert.Equal("02", row["bank_no"]);

            // 没有的键：自由输入的文字就是 Value（UCBuy 用 Value.Length 判断代码长度）
            combo.Value = "600000";
            // A key with no matching row selects nothing, yet Value still returns the typed text.
            Assert.Null(combo.GetSelectItem());
            Assert.Equal("600000", combo.Value);
        }

        // GlobalData: StockEnName = PinYinUtility.GetFirstPY(stockName, false)
        [Fact]
        public void PinyinInitialsOfStockNames()
        {
            // Initials come out in upper case. In "ST华 信" the Latin letters are kept as they are
            // and the space is dropped, giving STHX.
            Assert.Equal("PFYH", PinYinUtility.GetFirstPY("浦发银行", false));
            Assert.Equal("ZGPA", PinYinUtility.GetFirstPY("中国平安", false));
            Assert.Equal("STHX", PinYinUtility.GetFirstPY("ST华 信", false));
            // Passing true gives lower case; a null name gives an empty string instead of
            // throwing.
            Assert.Equal("gzmt", PinYinUtility.GetFirstPY("贵州茅台", true));
            Assert.Equal("", PinYinUtility.GetFirstPY(null, false));
        }

        // BaseTheme.Initialize reads Style.xml beside the executable and calls ControlTheme.Init per Theme;
        // AddInFormBase.SetTheme then maps the name with ControlTheme.Adapter and calls SetTheme.
        [Fact]
        public void ThemesLoadFromStyleXmlAndColourControls()
        {
            // BaseTheme resolves Style.xml from Application.StartupPath, which under the xunit console is the
            // runner's folder; point it at the Style.xml this project ships (copied beside the test dll).
            string testDir = AppDomain.CurrentDomain.BaseDirectory;
            // Running the static constructor first stops it from running later and overwriting the
            // path set just below.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseTheme).TypeHandle);
            System.Reflection.FieldInfo styleFile = typeof(BaseTheme).GetField("StyleFileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // The original path is kept so the finally block can restore it for any other test
            // using BaseTheme.
            string original = (string)styleFile.GetValue(null);
            styleFile.SetValue(null, Path.Combine(testDir, "Style.xml"));
            try
            {
                ControlTheme loader = new ControlTheme();
                loader.Initialize();
                // Themes are listed in the order the file gives them, and the first becomes
                // BaseTheme.Theme.
                Assert.Equal(new[] { "默认", "浪漫", "棕色", "浅蓝" }, BaseTheme.GetAllTheme().ToArray());
                ControlTheme current = BaseTheme.Theme as ControlTheme;
                Assert.NotNull(current);
                Assert.Equal("默认", current.Name);
                Assert.Equal(Color.FromArgb(40, 111, 152).ToArgb(), current.MenuStrip_Text_DefaultColor.ToArgb());

                ControlTheme brown = (ControlTheme)BaseTheme.GetTheme("棕色");
                // Adapter maps a theme's display name to the HSControl_THEME value that SetTheme
                // and controls take.
                Assert.Equal(HSControl_THEME.Brown, ControlTheme.Adapter(brown.Name));
                Assert.Equal(Color.FromArgb(245, 238, 228).ToArgb(), brown.Form_BackColor.ToArgb());

                // Switching a clone to brown changes only the clone; the static background still
                // holds the current theme's AddPart colour, as the next assert shows.
                ControlTheme formTheme = (ControlTheme)current.Clone();
                formTheme.SetTheme(ControlTheme.Adapter("棕色"));
                Assert.Equal(brown.Form_BackColor, formTheme.Form_BackColor);
                Assert.Equal(current.AddPart_BackColor, ControlTheme.Static_BackColor);

                hsButton button = new hsButton();
                ((IHSControlSkinBase)button).HSTheme = HSControl_THEME.Brown;
                Assert.Equal(Color.FromArgb(230, 214, 192).ToArgb(), button.BackColor.ToArgb());
                Assert.True(button.CustomTheme);
            }
            finally
            {
                styleFile.SetValue(null, original);
            }
        }
    }
}
