/*
 * Exports a two-row grid through DataGridViewExportForm into files under a per-test temp directory
 * and reads them back. The xlsx is opened with NPOI and all its cells are joined into one string,
 * so the asserts check content without fixing cell positions. The second test switches FormatIndex
 * between PDF and Word on one form. It also checks that a blank name is refused with an
 * InvalidOperationException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Alnonex.Framework.UIFrame.Tests
{
    public class ExportFormTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "uiframe_export_" + Guid.NewGuid().ToString("N"));

        public ExportFormTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch { }
        }

        private static DataGridView MakeGrid()
        {
            // With AllowUserToAddRows off, the grid has no empty new-row line, so none can reach
            // the export.
            DataGridView dgv = new DataGridView { AllowUserToAddRows = false };
            dgv.Columns.Add("code", "代码");
            dgv.Columns.Add("qty", "数量");
            dgv.Rows.Add("600570", "100");
            dgv.Rows.Add("000001", "200");
            return dgv;
        }

        [Fact]
        public void ExportForm_WritesXlsxWithTheGridsRows()
        {
            using (DataGridView dgv = MakeGrid())
            using (DataGridViewExportForm form = new DataGridViewExportForm(dgv, new[] { Path.Combine(dir, "持仓") }, false))
            {
                // Given a base name without an extension, the form's default format makes FileName
                // end in .xlsx.
                Assert.EndsWith(".xlsx", form.FileName);
                string file = form.ExportFile();
                using (FileStream fs = File.OpenRead(file))
                {
                    XSSFWorkbook wb = new XSSFWorkbook(fs);
                    var sheet = wb.GetSheetAt(0);
                    string all = "";
                    // Rows absent from the sheet come back null and are skipped. Every cell is
                    // appended with a separator so that header and values can be searched in one
                    // string.
                    for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                    {
                        var row = sheet.GetRow(r);
                        if (row == null) continue;
                        foreach (var cell in row) all += cell.ToString() + "|";
                    }
                    Assert.Contains("代码", all);
                    Assert.Contains("600570", all);
                    Assert.Contains("000001", all);
                }
            }
        }

        [Fact]
        public void ExportForm_WritesPdfAndDoc_AndAsksForAName()
        {
            using (DataGridView dgv = MakeGrid())
            using (DataGridViewExportForm form = new DataGridViewExportForm(dgv, new[] { "" }, false))
            {
                form.FormatIndex = 1;
                form.FileName = Path.Combine(dir, "grid.pdf");
                string pdf = form.ExportFile();
                // A PDF file starts with the four ASCII bytes %PDF, which is all that is checked
                // of its content.
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));

                form.FormatIndex = 2;
                // Setting FormatIndex to 2 swaps the extension of the earlier grid.pdf name to
                // .doc.
                Assert.EndsWith(".doc", form.FileName);
                string doc = form.ExportFile();
                Assert.True(File.Exists(doc));
                Assert.True(new FileInfo(doc).Length > 0);

                form.FileName = " ";
                // A name made only of a space counts as empty, and ExportFile throws with the
                // message the user would see.
                Assert.Equal("文件名不能为空，请重新输入！", Assert.Throws<InvalidOperationException>(() => form.ExportFile()).Message);
            }
        }
    }
}
