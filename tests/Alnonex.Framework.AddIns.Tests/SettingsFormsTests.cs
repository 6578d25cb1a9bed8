/*
 * Tests that the two settings dialogs save their choice and show it again. Each test edits the
 * dialog, confirms it, calls AddInUtility.Reload to read the saved settings back as at a new
 * start, and reopens the dialog to check it. The finally blocks restore the in-memory settings.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    /// <summary>A part of the group "常用", the group FormFuncSettings offers as favourites.</summary>
    [AddInPart("测试常用插件", "常用", "tests", "1.0", "常用测试")]
    public class FavouritePart : Alnonex.Framework.UIFrame.AddInPartBase
    {
    }

    [Collection("MainWindow")]
    public class SettingsFormsTests
    {
        /// <summary>
        /// Unlike the other files' helpers, this one also finds public fields.
        /// </summary>
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        [Fact]
        public void FormSettingsSavesTheWorkspaceLimitAndShowsItAtTheNextOpen()
        {
            var form = MainWindow.Form;
            int old = AddInUtility.WorkSpaceMaxCount;
            // Gives a value that differs from the current one and never exceeds 50: 10 gives 11,
            // 49 gives 50, and 50 or more gives 49.
            int expected = old >= 50 ? 49 : old + 1;
            try
            {
                using (FormSettings dialog = new FormSettings(old))
                {
                    dialog.Show();
                    Application.DoEvents();
                    Field<NumericUpDown>(dialog, "txtCount").Value = expected;
                    Field<Button>(dialog, "hsOK").PerformClick();
                    Assert.Equal(expected, dialog.Count);
                }
                // Read back from Config\AddInSettings.xml, as at the next start.
                AddInUtility.Reload();
                Assert.Equal(expected, AddInUtility.WorkSpaceMaxCount);
                // The dialog is opened with 1 but must show the saved value.
                using (FormSettings again = new FormSettings(1))
                {
                    again.Show();
                    Application.DoEvents();
                    Assert.Equal(expected, Field<NumericUpDown>(again, "txtCount").Value);
                }
            }
            finally
            {
                AddInUtility.WorkSpaceMaxCount = old;
            }
        }

        [Fact]
        public void FormFuncSettingsSavesTheChosenFavouriteAndListsItAtTheNextOpen()
        {
            var form = MainWindow.Form;
            // The list is cleared before and after the test, so the state left by other tests does
            // not affect it.
            AddInUtility.AddInPartList = null;
            try
            {
                using (FormFuncSettings dialog = new FormFuncSettings())
                {
                    dialog.Show();
                    Application.DoEvents();
                    ListBox ready = Field<ListBox>(dialog, "lbReady");
                    Assert.Contains("测试常用插件", ready.Items.Cast<object>().Select(o => o.ToString()));
                    ready.SelectedItem = "测试常用插件";
                    // The button sits on the second page, which is not shown: its handler is called.
                    typeof(FormFuncSettings).GetMethod("btnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null });
                }
                AddInUtility.Reload();
                // After the reload, the saved list holds exactly the chosen part's type.
                Assert.Equal(typeof(FavouritePart), AddInUtility.AddInPartList.Single().Type);
                using (FormFuncSettings again = new FormFuncSettings())
                {
                    again.Show();
                    Application.DoEvents();
                    Assert.Equal(new object[] { "测试常用插件" }, Field<ListBox>(again, "lbSelect").Items.Cast<object>().ToArray());
                }
            }
            finally
            {
                AddInUtility.AddInPartList = null;
            }
        }
    }
}
