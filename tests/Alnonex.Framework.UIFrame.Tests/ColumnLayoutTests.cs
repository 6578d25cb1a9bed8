using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Xunit;

// one test at a time: libgdiplus measures text (a form's auto-scale size) unsafely from two threads
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alnonex.Framework.UIFrame.Tests
{
    public class ColumnLayoutTests
    {
        private static hsColumnLayoutToolStripButton Target()
        {
            hsDataGridView grid = new hsDataGridView();
            grid.Columns.Add("code", "代码");
            grid.Columns.Add("name", "名称");
            grid.Columns.Add("qty", "数量");
            grid.Columns.Add("id", "内部号");
            return new hsColumnLayoutToolStripButton { TargetGrid = grid, FunctionID = "619008", TargetGridHiddenColumns = "id" };
        }

        /// <summary>
        /// The column layout dialog moves a column up and unticks another; OK saves the layout under the
        /// function number, and a new grid with that number gets it when the layout is loaded.
        /// </summary>
        [Fact]
        public void LayoutSavedInTheDialogIsLoadedIntoANewGrid()
        {
            ColumnLayoutUtility.LayoutDirectory = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N"));
            using (ColumnLayoutForm form = new ColumnLayoutForm(Target()))
            {
                form.Show();
                CheckedListBox list = form.Controls.OfType<CheckedListBox>().Single();
                Assert.Equal(3, list.Items.Count);
                list.SelectedIndex = 2;
                form.Controls.OfType<Button>().Single(b => b.Text == "上移").PerformClick();
                list.SetItemChecked(0, false);
                form.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            }

            // the order is kept in the saved layout (Mono's DataGridView does not take DisplayIndex)
            Assert.Equal(new[] { "code", "qty", "name" }, ColumnLayoutUtility.ReadLayout("619008").OrderBy(i => i.DisplayIndex).Select(i => i.Name));
            hsColumnLayoutToolStripButton fresh = Target();
            Form part = new Form();
            part.Controls.Add(fresh.TargetGrid);
            part.Show();
            ColumnLayoutUtility.LoadColumnLayout(fresh);
            DataGridViewColumnCollection cols = fresh.TargetGrid.Columns;
            Assert.False(cols["code"].Visible);
            Assert.True(cols["qty"].Visible);
            Assert.False(cols["id"].Visible);
            part.Close();
            Directory.Delete(ColumnLayoutUtility.LayoutDirectory, true);
        }

        /// <summary>Grid settings: OK applies the row height to the grid and a later dialog reads it back.</summary>
        [Fact]
        public void GridSettingsAreAppliedAndReadBack()
        {
            ColumnLayoutUtility.LayoutDirectory = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N"));
            hsGridSettingsButton target = new hsGridSettingsButton { TargetGrid = Target().TargetGrid, FunctionID = "619008" };
            using (GridSettingsForm form = new GridSettingsForm(target))
            {
                form.Show();
                form.Controls.OfType<NumericUpDown>().First().Value = 30;
                form.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            }
            Assert.Equal(30, target.TargetGrid.RowTemplate.Height);
            using (GridSettingsForm again = new GridSettingsForm(new hsGridSettingsButton { TargetGrid = Target().TargetGrid, FunctionID = "619008" }))
            {
                Assert.Equal(30, again.Controls.OfType<NumericUpDown>().First().Value);
            }
            Directory.Delete(ColumnLayoutUtility.LayoutDirectory, true);
        }
    }
}
