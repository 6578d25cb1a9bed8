// tradeBizUnity's quote export (outPortDataToExcle's "quoteData" rows): the header from
// getQuoteColumnName, one row per quote, depth columns zero when fewer than five levels, and the
// flat count as members less risers and fallers; the file written is read back through NPOI.
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddIns_Global_View.Tests
{
    public class QuoteExportTests
    {
        [Fact]
        public void QuoteRowsGoToTheSheetUnderTheirColumns()
        {
            // Two offer volumes, no bid volumes, no offer prices and five bid prices, so the
            // export must fill the missing depth levels with zeros; the flat count is 10 - 6 - 3 =
            // 1.
            QuoteData q = new QuoteData
            {
                StockID = "600519", StockName = "贵州茅台", preClose = 1528m, last = 1531.59m,
                offerList = new List<long> { 10, 20 }, bidList = new List<long>(),
                offerPriceList = new List<decimal>(), bidPriceList = new List<decimal> { 1, 2, 3, 4, 5 },
                memberCount = 10, riseCount = 6, fallCount = 3, tradeStatus = "TRADE"
            };
            List<string> columns = tradeBizUnity.getQuoteColumnName();
            // The sheet is built through Excel interop; the test writes the header into row 1, so
            // quoteDataExportToExcel with index 0 is expected to fill row 2.
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook workbook = xlApp.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
            for (int c = 0; c < columns.Count; c++)
                worksheet.Cells[1, c + 1] = columns[c];
            tradeBizUnity.quoteDataExportToExcel(worksheet, q, 0);
            string file = Path.Combine(TestEnv.NewTempDir(), "行情.xlsx");
            // SaveCopyAs writes the file without changing the workbook, and the file is then read
            // back through NPOI.
            workbook.SaveCopyAs(file);

            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                IRow head = sheet.GetRow(0), row = sheet.GetRow(1);
                Assert.Equal(61, columns.Count);
                Assert.Equal("最新价", head.GetCell(7).StringCellValue);
                Assert.Equal("600519", row.GetCell(0).ToString());
                Assert.Equal(1531.59, row.GetCell(7).NumericCellValue);
                // Cell 26 is a depth column with no data and reads 0; the 5 in cell 45 can only
                // come from bidPriceList; cell 57 holds the flat count of 1.
                Assert.Equal(0, row.GetCell(26).NumericCellValue);
                Assert.Equal(5, row.GetCell(45).NumericCellValue);
                Assert.Equal(1, row.GetCell(57).NumericCellValue);
                Assert.Equal("TRADE", row.GetCell(60).ToString());
            }
        }
    }
}
