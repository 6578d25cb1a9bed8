/*
 * Tests the add-in controller and settings against a throwaway base directory. Menus and tool
 * strips are built from navigation and tool strip configs serialized there. A test clock item is
 * registered as an add-in so the controller can create it, inject its dependency and set its
 * parameters. The constructor points VersionUtility at a fresh temp folder and registers the clock
 * type once; Dispose restores the old base directory and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Entity;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;
using Xunit;

namespace Alnonex.Framework.Core.Tests
{
    /// <summary>
    /// Registered under the key "TestClock". The controller fills Greeter from the work item's
    /// services and sets the AddInParameter properties from saved string values.
    /// </summary>
    [AddInToolStripItem("TestClock")]
    public class ClockToolStripItem : ToolStripLabel
    {
        [Dependency]
        public IGreeter Greeter { get; set; }

        [AddInParameter]
        public int Interval { get; set; }

        [AddInParameter]
        public string Format { get; set; }
    }

    public class AddInControllerTests : IDisposable
    {
        private readonly string dir;
        private readonly string oldBase;

        public AddInControllerTests()
        {
            oldBase = VersionUtility.BaseDirectory;
            dir = Path.Combine(Path.GetTempPath(), "core-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Serialize and Deserialize in these tests then read and write under this directory,
            // so saved configs never reach the real one.
            VersionUtility.BaseDirectory = dir;
            // xUnit creates a new instance for every test, so this check keeps the shared static
            // list from gaining a duplicate entry each time.
            if (!Utilities.IO.AddInObjectInfoList.Any(i => i.Type == typeof(ClockToolStripItem)))
                Utilities.IO.AddInObjectInfoList.Add(new AddInObjectInfo<Attribute>("Alnonex.Framework.Core.Tests.dll", typeof(ClockToolStripItem), new AddInToolStripItemAttribute("TestClock")));
        }

        public void Dispose()
        {
            VersionUtility.BaseDirectory = oldBase;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MenuBuiltFromSavedConfigRunsItsItemClick()
        {
            Navigation nav = new Navigation();
            NavigationItem trade = new NavigationItem { Name = "miTrade", Text = "交易" };
            trade.Items.Add(new NavigationItem { Name = "miBuy", Text = "买入", AddInPartName = "买入" });
            // An entry whose Text is "-" becomes a separator. An entry with only ToolStripItem set
            // is built through the loader delegate under that key.
            trade.Items.Add(new NavigationItem { Text = "-" });
            trade.Items.Add(new NavigationItem { ToolStripItem = "TestClock" });
            nav.Items.Add(trade);
            VersionUtility.Serialize("MainMenuStrip", nav);

            WorkItem workItem = new WorkItem();
            workItem.Services.Add<IGreeter>(new Greeter());
            AddInController controller = new AddInController(workItem);
            AddInArgsInfo clicked = null;
            bool loaded = false;

            using (MenuStrip menu = new MenuStrip())
            {
                // The click handler reads the AddInArgsInfo that the controller stores in the
                // clicked item's Tag.
                controller.CreateMenu(
                    () => VersionUtility.Deserialize<Navigation>("MainMenuStrip"),
                    m => loaded = m == menu,
                    menu,
                    (s, e) => clicked = (AddInArgsInfo)((ToolStripItem)s).Tag,
                    key => controller.LoadToolStripItem(key, false, false),
                    null);

                ToolStripMenuItem top = (ToolStripMenuItem)menu.Items["miTrade"];
                Assert.Equal(3, top.DropDownItems.Count);
                Assert.IsType<ToolStripSeparator>(top.DropDownItems[1]);
                ClockToolStripItem clock = Assert.IsType<ClockToolStripItem>(top.DropDownItems[2]);
                // A set Greeter shows the item was created through the work item with its
                // services.
                Assert.NotNull(clock.Greeter);

                // The click must reach the handler carrying the part name from the saved config.
                top.DropDownItems["miBuy"].PerformClick();
            }

            Assert.True(loaded);
            Assert.NotNull(clicked);
            Assert.Equal("买入", clicked.AddInPartName);
        }

        [Fact]
        public void ToolStripFromSavedConfigRestoresParameters()
        {
            ToolStripObject config = new ToolStripObject();
            ToolStripItemObject entry = new ToolStripItemObject { Key = "TestClock" };
            entry.Parameters.Add(new ToolStripParameter { Name = "Interval", Value = "500" });
            entry.Parameters.Add(new ToolStripParameter { Name = "Format", Value = "HH:mm" });
            config.Items.Add(entry);
            // An unknown key is skipped without an exception, so the strip ends with exactly one
            // item.
            config.Items.Add(new ToolStripItemObject { Key = "NoSuchItem" });
            VersionUtility.Serialize("MenuStripObject", config);

            WorkItem workItem = new WorkItem();
            AddInController controller = new AddInController(workItem);
            using (ToolStrip strip = new ToolStrip())
            {
                controller.LoadToolStrip(() => VersionUtility.Deserialize<ToolStripObject>("MenuStripObject"), strip, null);

                ClockToolStripItem clock = Assert.IsType<ClockToolStripItem>(Assert.Single(strip.Items.Cast<ToolStripItem>()));
                // Saved values are strings and are converted to the property types: "500" becomes
                // the int 500.
                Assert.Equal(500, clock.Interval);
                Assert.Equal("HH:mm", clock.Format);
                // The created item is also registered in the work item's Items under its key.
                Assert.Same(clock, workItem.Items.Get("TestClock"));
            }
        }

        [Fact]
        public void SettingsArePersistedAndAnnounced()
        {
            // Reload starts from the persisted settings. The handler keeps only the last change
            // type, and Scale is expected because the scale factor is set last.
            AddInUtility.Reload();
            SystemPropertyType? seen = null;
            SystemPropertyChangedEventHandler handler = e => seen = e.SystemPropertyType;
            AddInUtility.SystemPropertyChanged += handler;
            try
            {
                AddInUtility.Status = AddInStatus.Editable;
                AddInUtility.ScaleFactor = 1.25f;
            }
            finally
            {
                AddInUtility.SystemPropertyChanged -= handler;
            }
            Assert.Equal(SystemPropertyType.Scale, seen);

            AddInUtility.Reload();
            // After the reload, Status reads back as Edit although Editable was set, and the scale
            // factor returns as a ScaleSize of 1.25.
            Assert.Equal(AddInStatus.Edit, AddInUtility.Status);
            Assert.Equal(1.25f, AddInUtility.ScaleSize);
            // Restores Run and 1 so that the persisted settings do not carry over into other
            // tests.
            AddInUtility.Status = AddInStatus.Run;
            AddInUtility.ScaleFactor = 1f;
        }

        [Fact]
        public void PanelShowsContentsUnderItsTheme()
        {
            using (Form host = new Form())
            {
                AddInPanel panel = new AddInPanel("工作区1");
                panel.Dock = DockStyle.Fill;
                host.Controls.Add(panel);
                Label part = new Label { Name = "part", AccessibleName = "行情" };
                AddInContent content = new AddInContent(part);
                panel.AddContent(content, Alnonex.Framework.AddIn.WinForms.Docking.DockState.Document);

                Assert.Same(content, panel.Contents.Cast<object>().Single());
                // The tab text is taken from the wrapped control's AccessibleName.
                Assert.Equal("行情", ((AddInContent)panel.Contents[0]).DockHandler.TabText);
                Assert.Equal("行情", (string)content.AddPart.AccessibleName);
            }
        }
    }
}
