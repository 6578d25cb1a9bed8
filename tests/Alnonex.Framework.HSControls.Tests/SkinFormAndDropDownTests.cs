/*
 * Shows controls on live forms and pumps messages so layout and drop-downs run. A SkinForm shifts
 * child controls down by its caption height. hsComboBox opens a multi-column ListView inside a
 * ToolStripDropDown, raising HSInitCustomStyle per row. A row can be chosen with Down and Enter
 * sent to the drop-down.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnonex.Framework.HSControls.Skin;
using Xunit;
namespace Alnonex.Framework.HSControls.Tests
{
    public class SkinFormAndDropDownTests
    {
        [Fact]
        public void SkinFormShiftsContentBelowCaptionAndComboOpensMultiColumnList()
        {
            using (SkinForm f = new SkinForm())
            {
                f.ClientSize = new Size(300, 200);
                Button b = new Button { Location = new Point(10, 10) };
                f.Controls.Add(b);
                hsComboBox combo = new hsComboBox { Location = new Point(10, 50), VisibleColumnIndexs = "0,1" };
                f.Controls.Add(combo);
                combo.DataSource = new[] { "0|人民币", "1|美元" };
                int seen = 0;
                // The event fires once per list row with the row's ListView set, so two source
                // strings give a count of 2.
                combo.HSInitCustomStyle += (d, item) => { seen++; Assert.NotNull(item.ListView); };
                hsLabelTextBox tb = new hsLabelTextBox { Location = new Point(10, 90), AutoCompleteDisplayColumn = "Name" };
                f.Controls.Add(tb);
                tb.AutoCompleteDataSource = new[] { new { Name = "浦发银行" }, new { Name = "中国平安" } };
                f.Show();
                Application.DoEvents();
                // The button was placed at y 10, and the SkinForm moved it below its drawn
                // caption.
                Assert.Equal(10 + f.CaptionHeight, b.Top);
                combo.DroppedDown = true;
                // Opening the popup needs more than one message pump before its rows exist.
                Application.DoEvents(); Application.DoEvents();
                Assert.Equal(2, seen);
                tb.TextBox.Focus();
                // Typed text that only partly matches the completion list is left as the value and
                // not replaced.
                tb.Value = "pf";
                Application.DoEvents();
                Assert.Equal("pf", tb.Value);
                f.Close();
            }
        }

        /// <summary>The drop-down lists every row from its top edge and picks one with Down and Enter, which Mono hands to the drop-down.</summary>
        [Fact]
        public void ComboDropDownShowsEveryRowAndPicksWithDownEnter()
        {
            using (Form f = new Form())
            {
                hsComboBox combo = new hsComboBox { VisibleColumnIndexs = "0,1" };
                f.Controls.Add(combo);
                combo.DataSource = new[] { "10002|李四", "10001|张三" };
                combo.SelectedIndex = 0;
                f.Show();
                combo.DroppedDown = true;
                Application.DoEvents(); Application.DoEvents();
                BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
                // The popup and its list are private, so they are read by field name.
                ListView list = (ListView)typeof(hsComboBox).GetField("popupList", all).GetValue(combo);
                ToolStripDropDown popup = (ToolStripDropDown)typeof(hsComboBox).GetField("popup", all).GetValue(combo);
                Assert.Equal(0, list.Top);
                Assert.True(list.GetItemRect(1).Bottom <= list.ClientSize.Height, "second row cut off");
                // Keys are fed to the popup's OnPreviewKeyDown. Down moves from row 0 ("10002") to
                // row 1, and Enter commits "10001" as the value.
                foreach (Keys k in new[] { Keys.Down, Keys.Enter })
                    typeof(Control).GetMethod("OnPreviewKeyDown", all).Invoke(popup, new object[] { new PreviewKeyDownEventArgs(k) });
                Assert.Equal("10001", combo.Value);
                f.Close();
            }
        }
    }
}
