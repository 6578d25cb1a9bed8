/*
 * Checks the shipped add-in assembly against the running main window. Every type marked as an
 * add-in tool strip item must appear on one of the window's tool strips, and every add-in part
 * name must be reachable from the saved "MainMenuStrip" navigation. Two recursive walkers flatten
 * nested tool strip items and navigation items depth-first, so both checks also see submenu
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Entity;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    /// <summary>
    /// Tests in the "MainWindow" xUnit collection run one after another, so they never use
    /// MainWindow.Form at the same time.
    /// </summary>
    [Collection("MainWindow")]
    public class ShippedConfigTests
    {
        /// <summary>
        /// Yields each item before its drop-down children, recursing to any depth; items that have
        /// no drop-down contribute only themselves.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    foreach (ToolStripItem child in Items(dropDown.DropDownItems))
                        yield return child;
            }
        }

        private static IEnumerable<NavigationItem> Flatten(IEnumerable<NavigationItem> items)
        {
            return items.SelectMany(i => new[] { i }.Concat(Flatten(i.Items)));
        }

        [Fact]
        public void TheMainWindowHoldsEveryToolStripItemAndItsMenuOpensEveryView()
        {
            var form = MainWindow.Form;
            var assembly = typeof(AboutToolStripMenuItem).Assembly;
            var shown = form.Controls.OfType<ToolStrip>().SelectMany(s => Items(s.Items)).Select(i => i.GetType()).ToList();
            // Only ToolStrips placed directly in the form's Controls are searched. A MenuStrip is
            // a ToolStrip, so menu items count too, and an item counts when its exact runtime type
            // matches.
            var missing = assembly.GetTypes().Where(t => t.IsDefined(typeof(AddInToolStripItemAttribute), false) && !shown.Contains(t)).Select(t => t.Name).ToList();
            Assert.Empty(missing);
            // The total is pinned, so adding or removing a marked add-in item type means changing
            // 48 as well.
            Assert.Equal(48, assembly.GetTypes().Count(t => t.IsDefined(typeof(AddInToolStripItemAttribute), false)));

            var parts = Flatten(VersionUtility.Deserialize<Navigation>("MainMenuStrip").Items).Select(n => n.AddInPartName).Where(n => n != null).ToList();
            var partNames = assembly.GetTypes().SelectMany(t => t.GetCustomAttributes(typeof(AddInPartAttribute), false).Cast<AddInPartAttribute>()).Select(a => a.Name).ToList();
            Assert.Equal(7, partNames.Count);
            // Except treats both lists as sets, so a part name needs only one navigation entry,
            // and extra navigation entries are allowed.
            Assert.Empty(partNames.Except(parts));
        }
    }
}
