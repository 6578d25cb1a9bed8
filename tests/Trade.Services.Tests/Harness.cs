using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using AddIns_Global_View;

// the trading view keeps its state in statics (GlobalData): one test at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Trade.Services.Tests
{
    /// <summary>
    /// The trading view on a form, logged in as 10001 against the stand-in trade server started
    /// in-process on a free port. Left-menu entries are opened through the view's own handlers;
    /// confirmation boxes that the screens raise are answered by <see cref="Answer"/>.
    /// </summary>
    public sealed class Harness : Trade.Tests.TradeHarness
    {
        /// <summary>Answer given to the next message boxes (Yes / OK).</summary>
        public DialogResult Answer = DialogResult.Yes;
        public readonly List<string> Boxes = new List<string>();
        /// <summary>Fills and submits a dialog form (not a message box) the test expects; without it the form is closed with OK.</summary>
        public Action<Form> OnDialog;
        // dialogs the program leaves undisposed after ShowDialog; disposed here, on the UI thread
        readonly List<Form> dialogs = new List<Form>();
        readonly System.Windows.Forms.Timer closer;

        public Harness()
        {
            InitConfig();
            SignIn("10001", "123456");

            closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) => CloseBoxes();
            closer.Start();

            MakeView();
            // the view's handle without OnLoad (its load wires the quote server and the main window,
            // which the program's start sets up); the services below need only T2 and GlobalData
            IntPtr handle = View.Handle;
            View.T2 = T2;
            // what the load does for a logged-in account: the grid column layout
            Call(View, "loadLayoutFromFile", LayoutFile);
            // and the left menu from tradeFunctionSet.xml (also picks the bank transfer kind)
            Call(View, "visibleTradeFunc");
            Pump(300);
        }

        /// <summary>Closes message boxes that are open (they run a modal loop in which the timer still ticks).</summary>
        void CloseBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Host || !f.Modal) continue;
                if (!f.GetType().Name.Contains("MessageBox") && OnDialog != null)
                {
                    Action<Form> fill = OnDialog;
                    OnDialog = null;
                    dialogs.Add(f);
                    Boxes.Add(f.GetType().Name);
                    // run outside this tick: the fill may raise a confirmation box of its own, which the
                    // timer answers on a later tick; a form left open is then cancelled
                    f.BeginInvoke(new Action(() =>
                    {
                        try { fill(f); }
                        finally { if (!f.IsDisposed && f.Visible) f.DialogResult = DialogResult.Cancel; }
                    }));
                    continue;
                }
                Boxes.Add(f.GetType().Name + ":" + string.Join(" ", Tree(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t))));
                f.DialogResult = f.GetType().Name.Contains("MessageBox") ? Answer : DialogResult.OK;
            }
        }

        /// <summary>Opens a left-menu entry the way a click on it does.</summary>
        public void Menu(string item)
        {
            PrepareScreen(item);
            Call(View, item + "_LinkClicked", null, null);
            Pump(300);
        }

        /// <summary>
        /// Screens read Resources\ColumnLayout.xml beside the running program when they are made;
        /// under the test runner that is the runner's folder. So the screen of the entry is made
        /// first (UCTrade.AddControl makes each screen once) and its column layouts are read from
        /// this folder, as they are from the program's folder when it runs.
        /// </summary>
        void PrepareScreen(string item)
        {
            GlobalData.LeftBtnNameEnum id;
            if (!Enum.TryParse(item, out id)) return;
            GlobalData.LeftBtnNameEnum saved = GlobalData.curItemID;
            GlobalData.curItemID = id;
            object trade = Get(View, "ucTrade1");
            Call(trade, "AddControl", item);
            GlobalData.curItemID = saved;
            foreach (FieldInfo f in trade.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                Control screen = f.GetValue(trade) as Control;
                if (screen == null) continue;
                foreach (FieldInfo lf in screen.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    if (lf.FieldType.Name != "MyColumnLayout") continue;   // internal to the trading add-in
                    object layout = lf.GetValue(screen);
                    if (layout != null && string.IsNullOrEmpty((string)Get(layout, "LayoutFileName")))
                    {
                        lf.FieldType.GetProperty("LayoutFileName", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(layout, LayoutFile, null);
                        Call(layout, "loadLayout");
                    }
                }
            }
        }

        public object Screen(string field) { return Get(Get(View, "ucTrade1"), field); }

        /// <summary>A direct query of the stand-in server, for checking what the screens did.</summary>
        public DataTable Query(int fn, params object[] more)
        {
            return Ask(fn, GlobalData.account, GlobalData.password, GlobalData.fundAccount, more);
        }

        public static decimal Dec(DataRow r, string c)
        {
            return decimal.Parse(Convert.ToString(r[c]), System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void Dispose()
        {
            closer.Stop();
            foreach (Form f in dialogs) if (!f.IsDisposed) f.Dispose();
            base.Dispose();
        }
    }
}
