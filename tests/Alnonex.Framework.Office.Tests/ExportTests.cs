/*
 * Round-trips a small DataGridView through each export provider and reads the output back with
 * NPOI or iTextSharp. The grid has four columns with one hidden and three rows, plus one header
 * and one footer line. Checks cover cell positions, hidden columns and rows, totals rows, page
 * orientation, and Word template replacement. Every test writes into its own temporary folder,
 * which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using Alnonex.Framework.Office.Excel.NPOI.DataGridViewExport;
using Alnonex.Framework.Office.Microsoft.DataGridViewExport;
using Alnonex.Framework.Office.PDF.ITextSharp.DataGridViewExport;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using Xunit;
using excel = Microsoft.Office.Interop.Excel;

namespace Alnonex.Framework.Office.Tests
{
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder and files
        /// such as grid.xlsx cannot collide.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "office-tests-" + Guid.NewGuid().ToString("N"));

        public ExportTests()
        {
            Directory.CreateDirectory(this.dir);
        }

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        /// <summary>
        /// 3 visible columns (one hidden) and 3 rows of known values.
        /// </summary>
        private static DataGridView MakeGrid()
        {
            DataGridView dgv = new DataGridView();
            // Without this the grid keeps a blank new-row line that exporters could count as data.
            dgv.AllowUserToAddRows = false;
            dgv.Columns.Add("code", "代码");
            dgv.Columns.Add("name", "名称");
            dgv.Columns.Add("secret", "Hidden");
            dgv.Columns.Add("price", "价格");
            // The hidden column must not appear in any export, so price lands in the third output
            // column.
            dgv.Columns["secret"].Visible = false;
            dgv.Rows.Add("600001", "茅台", "x", "1700.50");
            dgv.Rows.Add("600002", "Apple", "y", "12.00");
            dgv.Rows.Add("600003", "银行", "z", "5.25");
            return dgv;
        }

        private static List<Header> Headers()
        {
            return new List<Header> { new Header("持仓记录") };
        }

        private static List<Footer> Footers()
        {
            return new List<Footer> { new Footer("导出时间") };
        }

        /// <summary>
        /// Expects headings at headingRow and data in the three rows below. Column 3 must be absent
        /// because the hidden column is skipped, not left blank.
        /// </summary>
        private static void AssertSheetHasGrid(ISheet sheet, int headingRow)
        {
            IRow heading = sheet.GetRow(headingRow);
            Assert.Equal(new[] { "代码", "名称", "价格" }, Enumerable.Range(0, 3).Select(c => heading.GetCell(c).StringCellValue).ToArray());
            Assert.Null(heading.GetCell(3));
            Assert.Equal("600001", sheet.GetRow(headingRow + 1).GetCell(0).StringCellValue);
            Assert.Equal("Apple", sheet.GetRow(headingRow + 2).GetCell(1).StringCellValue);
            Assert.Equal("5.25", sheet.GetRow(headingRow + 3).GetCell(2).StringCellValue);
        }

        [Fact]
        public void NpoiXlsxExport_WritesTitleHeadingsAndRows()
        {
            string file = Path.Combine(this.dir, "grid.xlsx");
            using (DataGridView dgv = MakeGrid())
            {
                IExportProvider provider = new NPOIXLSXExcelExportProvider(dgv, file, Headers(), Footers());
                provider.Export();
            }
            using (FileStream fs = File.OpenRead(file))
            {
                XSSFWorkbook wb = new XSSFWorkbook(fs);
                ISheet sheet = wb.GetSheetAt(0);
                // Title is row 0, headings row 1 and data rows 2–4, so the footer follows at row
                // 5.
                Assert.Equal("持仓记录", sheet.GetRow(0).GetCell(0).StringCellValue);
                AssertSheetHasGrid(sheet, 1);
                Assert.Equal("导出时间", sheet.GetRow(5).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void NpoiXlsxExport_EmptyGridStillHasASheetWithHeadings()
        {
            string file = Path.Combine(this.dir, "empty.xlsx");
            using (DataGridView dgv = MakeGrid())
            {
                // With no data rows, the sheet still has the title and heading rows.
                dgv.Rows.Clear();
                new NPOIXLSXExcelExportProvider(dgv, file, Headers(), Footers()).Export();
            }
            using (FileStream fs = File.OpenRead(file))
            {
                Assert.Equal("代码", new XSSFWorkbook(fs).GetSheetAt(0).GetRow(1).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void ITextSharpPdfExport_WritesReadablePdf()
        {
            string file = Path.Combine(this.dir, "grid.pdf");
            using (DataGridView dgv = MakeGrid())
            {
                ExportProviderBase provider = new TextSharpPDFExportProvider(dgv, file, Headers(), Footers());
                // StatRow adds a totals row keyed by column name; 1700.50 + 12.00 + 5.25 =
                // 1717.75.
                provider.StatRow = new Dictionary<string, object> { { "price", "1717.75" } };
                provider.Export();
            }
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(file);
            Assert.True(reader.NumberOfPages >= 1);
            reader.Close();
        }

        [Fact]
        public void OfficeWordExport_WritesDocumentWithTable()
        {
            string file = Path.Combine(this.dir, "grid.doc");
            using (DataGridView dgv = MakeGrid())
            {
                new WordExportProvider(dgv, file, Headers(), Footers()).Export();
            }
            Assert.True(File.Exists(file));
            using (FileStream fs = File.OpenRead(file))
            {
                XWPFDocument doc = new XWPFDocument(fs);
                Assert.Equal("持仓记录", doc.Paragraphs[0].Text);
                XWPFTable table = doc.Tables[0];
                // One heading row and three data rows; no StatRow is set, so there is no totals
                // row.
                Assert.Equal(4, table.Rows.Count);
                Assert.Equal("价格", table.GetRow(0).GetCell(2).GetText());
                Assert.Equal("茅台", table.GetRow(1).GetCell(1).GetText());
                Assert.Contains(doc.Paragraphs, p => p.Text == "导出时间");
            }
        }

        [Fact]
        public void OfficeWordExport_HiddenRowLeavesNoBlankRowBeforeTheTotals()
        {
            string file = Path.Combine(this.dir, "filtered.doc");
            using (DataGridView dgv = MakeGrid())
            {
                // Hiding the second row leaves heading, two data rows and the totals row, which is
                // 4 table rows. The third grid row moves up to table row 2.
                dgv.Rows[1].Visible = false;
                WordExportProvider provider = new WordExportProvider(dgv, file, Headers(), Footers());
                // The total covers only the visible rows: 1700.50 + 5.25 = 1705.75.
                provider.StatRow = new Dictionary<string, object> { { "price", "1705.75" } };
                provider.Export();
            }
            using (FileStream fs = File.OpenRead(file))
            {
                XWPFTable table = new XWPFDocument(fs).Tables[0];
                Assert.Equal(4, table.Rows.Count);
                Assert.Equal("银行", table.GetRow(2).GetCell(1).GetText());
                Assert.Equal("1705.75", table.GetRow(3).GetCell(2).GetText());
            }
        }

        [Fact]
        public void OfficeXlsxExport_WritesWorkbook()
        {
            string file = Path.Combine(this.dir, "grid.xlsx");
            using (DataGridView dgv = MakeGrid())
            {
                // This provider writes through Excel itself, yet the result must have the same
                // layout as the NPOI export.
                new XLSXExcelExportProvider(dgv, file, Headers(), Footers()).Export();
            }
            using (FileStream fs = File.OpenRead(file))
            {
                XSSFWorkbook wb = new XSSFWorkbook(fs);
                ISheet sheet = wb.GetSheetAt(0);
                Assert.Equal("持仓记录", sheet.GetRow(0).GetCell(0).StringCellValue);
                AssertSheetHasGrid(sheet, 1);
            }
        }

        [Fact]
        public void OfficePdfExport_ConvertsThroughWord()
        {
            string file = Path.Combine(this.dir, "grid.pdf");
            using (DataGridView dgv = MakeGrid())
            {
                new PDFExportProvider(dgv, file, Headers(), Footers()).Export();
            }
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(file);
            Assert.True(reader.NumberOfPages >= 1);
            reader.Close();
        }

        [Fact]
        public void OfficePdfExport_WideHeadingsTurnLandscape()
        {
            string file = Path.Combine(this.dir, "wide.pdf");
            using (DataGridView dgv = MakeGrid())
            {
                // Eight long extra headings make the table too wide for portrait, so the PDF's
                // first page is expected to be wider than tall.
                for (int i = 0; i < 8; i++)
                {
                    dgv.Columns.Add("extra" + i, "较长的列标题" + i);
                }
                new PDFExportProvider(dgv, file, Headers(), Footers()).Export();
            }
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(file);
            iTextSharp.text.Rectangle size = reader.GetPageSizeWithRotation(1);
            Assert.True(size.Width > size.Height);
            reader.Close();
        }

        [Fact]
        public void HSWord_FillsTemplateAndConvertsToPdf()
        {
            string template = Path.Combine(this.dir, "template.docx");
            XWPFDocument tdoc = new XWPFDocument();
            // {name} occurs twice in one run, so ReplaceText must replace every occurrence, not
            // just the first.
            tdoc.CreateParagraph().CreateRun().SetText("客户：{name}，日期：{date}。{name}");
            using (FileStream fs = File.Create(template))
            {
                tdoc.Write(fs);
            }
            string saved = Path.Combine(this.dir, "filled.docx");
            string pdf = Path.Combine(this.dir, "filled.pdf");
            Alnonex.Framework.Office.Microsoft.HSWord word = new Alnonex.Framework.Office.Microsoft.HSWord(template);
            word.ReplaceText(new Dictionary<string, string> { { "name", "张三" }, { "date", "2024-01-02" } }, "{", "}");
            word.SaveAs(saved);
            word.WordConvertPdf(pdf);
            // The document is closed without saving because SaveAs has already written the filled
            // copy.
            word.CloseDocument(false);

            using (FileStream fs = File.OpenRead(saved))
            {
                Assert.Equal("客户：张三，日期：2024-01-02。张三", new XWPFDocument(fs).Paragraphs[0].Text);
            }
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
            Assert.Equal(1, reader.NumberOfPages);
            reader.Close();
        }

        [Fact]
        public void ExcelStandIn_WritesCellsAsTradeBizUnityDoes()
        {
            string file = Path.Combine(this.dir, "quote.xlsx");
            excel.Application xlApp = new excel.Application();
            xlApp.DefaultFilePath = this.dir;
            xlApp.DisplayAlerts = false;
            excel.Workbook workbook = xlApp.Workbooks.Add(excel.XlWBATemplate.xlWBATWorksheet);
            excel.Worksheet worksheet = (excel.Worksheet)workbook.Worksheets[1];
            worksheet.Cells[1, 1] = "代码";
            ((excel.Range)worksheet.Cells[1, 1]).Interior.ColorIndex = 15;
            worksheet.Cells[2, 1] = "600001";
            worksheet.Cells[2, 2] = 12.5;
            // Save with no file name writes into DefaultFilePath under the default book name,
            // which the last assert checks.
            workbook.Save();
            workbook.SaveCopyAs(file);
            // The new workbook is closed and Excel quits before NPOI reads the copy.
            workbook.Close(null, null, null);
            xlApp.Quit();

            using (FileStream fs = File.OpenRead(file))
            {
                XSSFWorkbook wb = new XSSFWorkbook(fs);
                ISheet sheet = wb.GetSheetAt(0);
                Assert.Equal("代码", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(22, sheet.GetRow(0).GetCell(0).CellStyle.FillForegroundColor);
                Assert.Equal(12.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
            }
            Assert.True(File.Exists(Path.Combine(this.dir, "Book1.xls")));
        }
    }
}
