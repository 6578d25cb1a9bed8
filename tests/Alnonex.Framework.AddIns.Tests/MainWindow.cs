using System;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Client;
using Alnonex.Framework.AddIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alnonex.Framework.AddIns.Tests
{
    /// <summary>
    /// One real main window for all tests (the first controller's work item is the global
    /// AddInWorkItem). The Alnonex.Framework.AddIns and quote types are indexed as the AddIns scan would index them.
    /// </summary>
    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindowCollection>, IDisposable
    {
        /// <summary>Closes the window after the last test, so nothing is left to the finalizer.</summary>
        public void Dispose()
        {
            MainWindow.Close();
        }
    }

    static class MainWindow
    {
        private static MainForm form;

        public static MainForm Form
        {
            get
            {
                if (form == null)
                {
                    foreach (Type type in typeof(AboutToolStripMenuItem).Assembly.GetTypes().Concat(typeof(MainWindow).Assembly.GetTypes())
                        .Concat(typeof(Alnonex.Framework.Quote.TimeLineChart).Assembly.GetTypes()))
                        foreach (Attribute a in type.GetCustomAttributes(false).OfType<Attribute>()
                            .Where(a => a is AddInPartAttribute || a is AddInToolStripItemAttribute))
                            if (!Utilities.IO.AddInObjectInfoList.Exists(i => i.Type == type && i.Attribute.GetType() == a.GetType()))
                                Utilities.IO.AddInObjectInfoList.Add(new AddInObjectInfo<Attribute>("Alnonex.Framework.AddIns.dll", type, a));
                    // The shipped home document holds the trading view (Alnonex.Framework.AddIns.Trade), which these tests do not load.
                    System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Documents", "HomePage.xml"));
                    form = new MainForm();
                    form.Show();
                    Application.DoEvents();
                }
                return form;
            }
        }

        public static void Close()
        {
            if (form == null) return;
            form.Dispose(); // not Close: that asks first (关闭主窗口时 每次询问)
            form = null;
        }

        public static T Item<T>() where T : ToolStripItem
        {
            return Form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()
                .Concat(s.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()))).OfType<T>().First();
        }
    }
}
