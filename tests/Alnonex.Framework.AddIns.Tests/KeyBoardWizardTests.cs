/*
 * Checks the code wizard on the main window's tool strip. Once laid out, the wizard takes width.
 * Typing into it opens a KeyBoardWizardForm that lists matching codes and narrows them by name.
 * Pressing Enter on a row hands that code to the main window's Args and disposes the wizard. The
 * code table is built in a temporary SQLite file and placed in MemoryCache under the key the
 * wizard reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    [Collection("MainWindow")]
    public class KeyBoardWizardTests
    {
        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            // All flattens a control tree depth first, with each control listed before its
            // children.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void TheWizardBoxTakesRoomOnTheToolStrip()
        {
            MainWindow.Form.PerformLayout();
            Assert.True(MainWindow.Item<KeyBoardWizardItem>().Width > 0);
        }

        [Fact]
        public void TypingInTheWizardBoxListsTheMatchingCodesAndEnterOpensTheCode()
        {
            var form = MainWindow.Form;
            // The SecurityCollection table of Quotation.db3, read with the wizard's own query into
            // the cache the wizard fills from the database on first use.
            string db = Path.Combine(Path.GetTempPath(), "kbw_" + Guid.NewGuid().ToString("N") + ".db3");
            var sql = new SQLiteDataHandler(db, null);
            sql.ExecuteNonQuery("CREATE TABLE SecurityCollection (StockID TEXT NOT NULL, StockName TEXT, MarketType TEXT)");
            sql.ExecuteNonQuery("INSERT INTO SecurityCollection VALUES ('600000','浦发银行','1'),('600036','招商银行','1'),('000001','平安银行','2')");
            // Any earlier entry is removed first, because MemoryCache.Add leaves an existing key
            // unchanged.
            MemoryCache.Default.Remove("SecurityStock");
            MemoryCache.Default.Add("SecurityStock", sql.ExecuteDataTable("Select StockID, StockName, MarketType From SecurityCollection"), new CacheItemPolicy());

            var item = MainWindow.Item<KeyBoardWizardItem>();
            item.Text = "600";
            Application.DoEvents();

            var wizard = (KeyBoardWizardForm)typeof(KeyBoardWizardItem).GetField("kbwForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(item);
            Assert.True(wizard.Visible);
            Assert.Equal("", item.Text);
            var list = All(wizard).OfType<ListBox>().Single();
            // Only the first six characters of each row, the code, are compared; "600" matches
            // 600000 and 600036 but not 000001.
            Assert.Equal(new[] { "600000", "600036" }, list.Items.Cast<object>().Select(i => i.ToString().Substring(0, 6)).ToArray());

            All(wizard).OfType<TextBox>().Single().Text = "招商";
            // The name filter leaves a single row, 600036, out of the two listed before.
            Assert.Equal("600036", list.Items.Cast<object>().Single().ToString().Substring(0, 6));
            list.SelectedIndex = 0;
            typeof(KeyBoardWizardForm).GetMethod("lbxKeyWizard_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(wizard, new object[] { list, new KeyEventArgs(Keys.Enter) });
            Assert.Equal("600036", form.Args);
            Assert.True(wizard.IsDisposed);
            MemoryCache.Default.Remove("SecurityStock");
            File.Delete(db);
        }
    }
}
