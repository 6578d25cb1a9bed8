/*
 * Checks that a DeckWorkspace keeps its shown smart parts as a stack. Each Show activates the
 * newest part, and a SmartPartClosing handler can veto a close by setting Cancel. A close that
 * goes through raises Closed and then activates the part below it. The shared log records the
 * order of all these events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.MVP.WinForms;
using Xunit;

namespace Alnonex.Framework.Core.Tests
{
    public class WorkspaceTests
    {
        [Fact]
        public void DeckWorkspaceRaisesItsEvents()
        {
            using (DeckWorkspace workspace = new DeckWorkspace())
            {
                List<string> log = new List<string>();
                bool refuse = true;
                workspace.SmartPartActivated += (s, e) => log.Add("activated " + ((Control)e.SmartPart).Name);
                // The handler reads refuse when the event fires, so flipping it later changes the
                // outcome of the second Close without re-subscribing.
                workspace.SmartPartClosing += (s, e) => { log.Add("closing " + ((Control)e.SmartPart).Name); e.Cancel = refuse; };
                workspace.SmartPartClosed += (s, e) => log.Add("closed " + ((Control)((WorkspaceEventArgs)e).SmartPart).Name);

                Panel a = new Panel { Name = "a" };
                Panel b = new Panel { Name = "b" };
                workspace.Show(a);
                workspace.Show(b);
                Assert.Same(b, workspace.ActiveSmartPart);

                // The first close is vetoed, so "closing b" is logged but b stays and no Closed or
                // activation follows.
                workspace.Close(b);
                Assert.Equal(2, workspace.SmartParts.Count);

                refuse = false;
                workspace.Close(b);

                // Closing b after a veto raises Closing again, then Closed, then reactivates a,
                // which was shown before b.
                Assert.Equal(new[] { "activated a", "activated b", "closing b", "closing b", "closed b", "activated a" }, log.ToArray());
                Assert.Single(workspace.SmartParts);
                Assert.Same(a, workspace.ActiveSmartPart);
            }
        }
    }
}
