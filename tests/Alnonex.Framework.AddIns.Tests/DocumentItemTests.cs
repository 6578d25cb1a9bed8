/*
 * Drives the shared main window through its tool-strip items and checks ActiveDocumentName after
 * each step. It creates two new documents, moves back and forward between them with the Last and
 * Next items, and then closes the active one.
 */
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    [Collection("MainWindow")]
    public class DocumentItemTests
    {
        [Fact]
        public void NewBackNextAndCloseChangeTheContainersDocuments()
        {
            var form = MainWindow.Form;
            MainWindow.Item<NewBlackDocumentToolStripItem>().PerformClick();
            string first = form.ActiveDocumentName;
            Assert.StartsWith("新文档", first);
            MainWindow.Item<NewBlackDocumentToolStripItem>().PerformClick();
            string second = form.ActiveDocumentName;
            // Each new blank document gets a name of its own, so the second differs from the
            // first.
            Assert.NotEqual(first, second);

            MainWindow.Item<LastToolStripItem>().PerformClick();
            Assert.Equal(first, form.ActiveDocumentName);
            MainWindow.Item<NextToolStripItem>().PerformClick();
            Assert.Equal(second, form.ActiveDocumentName);

            MainWindow.Item<CloseDocumentToolStripItem>().PerformClick();
            Assert.NotEqual(second, form.ActiveDocumentName);
        }
    }
}
