// tradeBizUnity.GetDataTable, the Excel import behind the pre-buy / pre-sell screens: a sheet
// written with NPOI is read back, first row as column names, columns picked and renamed by the caller.
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace AddIns_Global_View.Tests
{
    public class ExcelImportTests
    {
        /// <summary>
        /// Builds a header row of five captions and two data rows, the second with no quantity
        /// cell, and saves the workbook to a fresh temp folder; the file format follows the
        /// workbook type passed in.
        /// </summary>
        private static string WriteSheet(IWorkbook book, string file)
        {
            ISheet sheet = book.CreateSheet("预买单");
            string[] head = { "选择", "代码", "名称", "价格", "数量" };
            IRow r0 = sheet.CreateRow(0);
            for (int c = 0; c < head.Length; c++) r0.CreateCell(c).SetCellValue(head[c]);
            IRow r1 = sheet.CreateRow(1);
            r1.CreateCell(0).SetCellValue("checked");
            r1.CreateCell(1).SetCellValue("600519");
            r1.CreateCell(2).SetCellValue("贵州茅台");
            // Price and quantity are numeric cells, yet the table is expected to return them as
            // strings, 1528.5 as "1528.5" and 200 as "200".
            r1.CreateCell(3).SetCellValue(1528.5);
            r1.CreateCell(4).SetCellValue(200);
            IRow r2 = sheet.CreateRow(2);
            // The first cell decides the check column: "checked" is expected to read back as true
            // and "Unchecked" as false.
            r2.CreateCell(0).SetCellValue("Unchecked");
            r2.CreateCell(1).SetCellValue("000002");
            r2.CreateCell(2).SetCellValue("万科A");
            // Row 2 stops at the price, so its quantity cell does not exist and entrust_amount
            // must come back as DBNull.
            r2.CreateCell(3).SetCellValue(7.35);
            string path = Path.Combine(TestEnv.NewTempDir(), file);
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }

        [Theory]
        [InlineData("import.xlsx")]
        [InlineData("import.xls")]
        public void ReadsSheetBackIntoCallerColumns(string file)
        {
            // An .xls name gets an HSSFWorkbook and an .xlsx name an XSSFWorkbook, so each case
            // exercises the matching reader; "import.xlsx" does not end with ".xls".
            string path = WriteSheet(file.EndsWith(".xls") ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook(), file);
            try
            {
                // The lists pair by position: the sheet column captioned sheetColumns[i] becomes
                // the table column named columns[i].
                List<string> columns = new List<string> { "check", "stock_code", "stock_name", "entrust_price", "entrust_amount" };
                List<string> sheetColumns = new List<string> { "选择", "代码", "名称", "价格", "数量" };
                DataTable dt = tradeBizUnity.GetDataTable(columns, sheetColumns, path);

                Assert.Equal(columns, new List<string> { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName, dt.Columns[2].ColumnName, dt.Columns[3].ColumnName, dt.Columns[4].ColumnName });
                // Only the check column is typed bool; the others hold the cell text.
                Assert.Equal(typeof(bool), dt.Columns["check"].DataType);
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal(true, dt.Rows[0]["check"]);
                Assert.Equal("600519", dt.Rows[0]["stock_code"]);
                Assert.Equal("贵州茅台", dt.Rows[0]["stock_name"]);
                Assert.Equal("1528.5", dt.Rows[0]["entrust_price"]);
                Assert.Equal("200", dt.Rows[0]["entrust_amount"]);
                Assert.Equal(false, dt.Rows[1]["check"]);
                Assert.Equal("万科A", dt.Rows[1]["stock_name"]);
                Assert.Equal(System.DBNull.Value, dt.Rows[1]["entrust_amount"]);
            }
            finally
            {
                // WriteSheet made a folder of its own, so the whole folder is removed, not just
                // the file.
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        [Fact]
        public void NoExtensionGivesNullAndMissingFileGivesEmptyTable()
        {
            // A path with no extension yields null, while a missing .xlsx file still yields a
            // table with the requested column and no rows.
            Assert.Null(tradeBizUnity.GetDataTable(new List<string> { "a" }, new List<string> { "a" }, "/tmp/noextension"));
            DataTable empty = tradeBizUnity.GetDataTable(new List<string> { "a" }, new List<string> { "a" }, "/tmp/agv-missing-file.xlsx");
            Assert.Equal(1, empty.Columns.Count);
            Assert.Empty(empty.Rows);
        }
    }
}
