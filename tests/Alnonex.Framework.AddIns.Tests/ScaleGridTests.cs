/*
 * Checks that scaling a part that holds a DevExpress grid scales both the grid's size and its row
 * font without showing a failure message. A timer closes any modal form other than the host and
 * records that one appeared.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    [Collection("MainWindow")]
    public class ScaleGridTests
    {
        /// <summary>A part holding a grid, as the trading view's screens do.</summary>
        private class GridPart : Alnonex.Framework.UIFrame.AddInPartBase
        {
            public readonly GridControl Grid = new GridControl { Location = new Point(10, 10), Size = new Size(200, 100) };
            public readonly GridView View = new GridView();

            public GridPart()
            {
                Size = new Size(300, 200);
                Grid.MainView = View;
                Controls.Add(Grid);
            }
        }

        [Fact]
        public void ScaleAddInBaseScalesAPartWithAGridWithoutTheFailureMessage()
        {
            bool messageShown = false;
            using (Form host = new Form { ClientSize = new Size(400, 300) })
            using (Timer closer = new Timer { Interval = 200 })
            {
                // A failure shows a message box; close it so the test ends and report it.
                closer.Tick += delegate
                {
                    // The loop breaks right after closing a form, because closing changes
                    // OpenForms while it is being enumerated.
                    foreach (Form f in Application.OpenForms)
                        if (f != host && f.Modal) { messageShown = true; f.Close(); break; }
                };
                GridPart part = new GridPart();
                host.Controls.Add(part);
                host.Show();
                closer.Start();
                float designed = part.Grid.Font.Size;

                part.ScaleAddInBase(new SizeF(1.5f, 1.5f));

                Assert.False(messageShown);
                // The row font must be the designed size times the factor, to 2 decimals. For
                // example, 9 becomes 13.5. The grid width of 200 becomes 300.
                Assert.Equal(designed * 1.5f, part.View.Appearance.Row.Font.Size, 2);
                Assert.Equal(300, part.Grid.Width);
            }
        }
    }
}
