/*
 * Turns a DataGridView into an Excel 2007 (.xlsx) workbook through the IFileBuilder steps. Init
 * must run first, because it creates the workbook, the sheets, the column map and the shared
 * styles that every later step uses. The sheet count allows up to 60,000 grid rows per sheet.
 * Headers, column headers and footers are copied onto every sheet, while data and statistics rows
 * go to the first sheet still under the row limit, and all steps share one row cursor per sheet.
 * While data rows are written, the widest value per column is measured in bytes, and Save turns
 * that into column widths before writing the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using NPOI;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.Util;
using Alnonex.Framework.Office.DataGridViewExport;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace Alnonex.Framework.Office.Excel.NPOI.DataGridViewExport
{
    /// <summary>
    /// NPOI for Excel 2007生成器
    /// </summary>
    internal sealed class NPOIXLSXExcelFileBuilder : IFileBuilder
    {
        /// <summary>
        /// Row cap per sheet: it sizes the sheet count in Init and closes a sheet to data and
        /// statistics rows, counted on the same cursor that also counts header rows.
        /// </summary>
        const int MaxRow = 60000;
        /// <summary>
        /// Byte width above which a column is no longer re-measured and Save uses a fixed width of
        /// 28 characters.
        /// </summary>
        const int MaxBytesForColumnWidth = 28;
        XSSFWorkbook workbook;
        DataGridView dgv;
        /// <summary>
        /// Per-sheet row cursor shared by every Build method. BuildHeader writes at it and then
        /// advances, and BuildColumnHeader writes at it without advancing. Data, statistics and
        /// footer rows advance it before writing, so the column header row lands right after the
        /// headers and the body follows it.
        /// </summary>
        Dictionary<ISheet, int> sheetExportRowIndexs = new Dictionary<ISheet, int>();
        /// <summary>
        /// 导出的目标sheet集合
        /// </summary>
        List<ISheet> targetSheets = new List<ISheet>();
        /// <summary>
        /// 单元格样式
        /// </summary>
        ICellStyle dataCellStyle;
        /// <summary>
        /// Used instead of dataCellStyle for decimal values whose grid text matches the "{0:N}"
        /// format.
        /// </summary>
        ICellStyle dataCellStyleForDecimal;
        ICellStyle columnHeaderCellStyle;

        /// <summary>
        /// 导出数据字节数－－最大值
        /// </summary>
        Dictionary<string, int> colFormatValueMaxByteCounts = new Dictionary<string, int>();
        /// <summary>
        /// Maps each exported column name to its output column, numbered from 0 in dgv.Columns
        /// order with hidden and button columns skipped; e.g. visible A, hidden B and visible C
        /// give A→0 and C→1.
        /// </summary>
        Dictionary<string, int> visibleColIndexs = new Dictionary<string, int>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dgv"></param>
        internal NPOIXLSXExcelFileBuilder(DataGridView dgv)
        {
            this.dgv = dgv;
        }

        /// <summary>
        /// 初始化报表
        /// </summary>
        void IFileBuilder.Init()
        {
            // Width measurements start at zero for each export; the loop below sets an entry for
            // every exported column, which later lookups by column name rely on.
            colFormatValueMaxByteCounts.Clear();
            //构建Workbook
            workbook = new XSSFWorkbook();
            //添加文档信息
            POIXMLProperties properties = ((POIXMLDocument)this.workbook).GetProperties();
            properties.CoreProperties.Creator = "Alnonex";
            properties.CoreProperties.Created = DateTime.Now;
            properties.CoreProperties.Subject = "Alnonex DataGridView Excel Builder";
            properties.CoreProperties.Title = "Alnonex Excel";
            // i counts only exported columns, so output columns stay contiguous.
            int i = 0;
            //初始化格式化数据字节数数组
            //统计需要输出的列和对应的列索引
            foreach (var col in dgv.Columns)
            {
                if (((DataGridViewColumn)col).Visible && !(col is DataGridViewButtonColumn))
                {
                    colFormatValueMaxByteCounts[((DataGridViewColumn)col).Name] = 0;
                    visibleColIndexs[((DataGridViewColumn)col).Name] = i;
                    i++;
                }
            }
            //构建sheet
            int SheetCount = Math.Max(1, Convert.ToInt32(Math.Ceiling(Convert.ToDouble(dgv.Rows.Count) / MaxRow))); //每个sheet最大行数60,000，无数据行时也有一个sheet 
            for (int sheet = 0; sheet < SheetCount; sheet++)
            {
                // Sheets are named sheet1, sheet2 and so on, and each cursor starts at row 0.
                ISheet isheet = workbook.CreateSheet("sheet" + (sheet + 1));
                sheetExportRowIndexs[isheet] = 0;
                targetSheets.Add(isheet);
            }

            //构建通用数据单元格样式
            dataCellStyle = GetDataCellStyle();
            dataCellStyleForDecimal = GetDataCellStyleForDecimal();
            columnHeaderCellStyle = GetColumnHeaderCellStyle();
        }

        /// <summary>
        /// Maps the export Alignment to NPOI's; any value other than Center, Right and Left falls
        /// back to Center.
        /// </summary>
        private HorizontalAlignment GetExcelHorizontalAlignment(Alignment align)
        {
            switch (align)
            {
                case Alignment.Center:
                    return HorizontalAlignment.Center;
                case Alignment.Right:
                    return HorizontalAlignment.Right;
                case Alignment.Left:
                    return HorizontalAlignment.Left;
            }
            return HorizontalAlignment.Center;
        }

        private IFont GetCellFontFromDrawFont(Font font)
        {
            //从Drawing.Font获取NPOI的Excel单元格字体
            IFont cellFont = workbook.CreateFont();
            cellFont.FontName = font.FontFamily.Name;
            // The point size is truncated to a whole number, e.g. 10.5 pt becomes 10.
            cellFont.FontHeightInPoints = (short)font.SizeInPoints;
            cellFont.Boldweight = font.Bold ? (short)FontBoldWeight.Bold : (short)FontBoldWeight.Normal;
            cellFont.IsItalic = font.Italic;
            cellFont.IsStrikeout = font.Strikeout;
            // Only single underline is produced; otherwise Underline is left unset.
            if (font.Underline)
            {
                cellFont.Underline = FontUnderlineType.Single;
            }
            return cellFont;
        }

        private IFont GetDataCellFont()
        {
            //获取通用数据单元格字体
            IFont cellFont = workbook.CreateFont();
            cellFont.FontName = "Arial";
            cellFont.FontHeightInPoints = 9;
            cellFont.Boldweight = (short)FontBoldWeight.None;
            cellFont.IsItalic = false;
            cellFont.IsStrikeout = false;
            return cellFont;
        }

        private ICellStyle GetDataCellStyle()
        {
            //获取通用数据单元格样式
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.Alignment = HorizontalAlignment.Left;
            cellStyle.VerticalAlignment = VerticalAlignment.Bottom;
            cellStyle.WrapText = true;
            cellStyle.SetFont(GetDataCellFont());
            return cellStyle;
        }

        private ICellStyle GetDataCellStyleForDecimal()
        {
            //获取通用数据单元格样式
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.Alignment = HorizontalAlignment.Left;
            cellStyle.VerticalAlignment = VerticalAlignment.Bottom;
            cellStyle.WrapText = true;
            // The built-in "#,##0.00" format shows thousands separators and two decimals.
            cellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("#,##0.00");
            cellStyle.SetFont(GetDataCellFont());
            return cellStyle;
        }

        private IFont GetColumnHeaderCellFont()
        {
            //获取列标题单元格字体
            Font font = dgv.ColumnHeadersDefaultCellStyle.Font;
            IFont cellFont = workbook.CreateFont();
            cellFont.FontName = font.FontFamily.Name;
            cellFont.FontHeightInPoints = (short)font.SizeInPoints;
            cellFont.Boldweight = (short)FontBoldWeight.Bold;
            cellFont.IsItalic = font.Italic;
            cellFont.IsStrikeout = font.Strikeout;
            return cellFont;
        }

        private ICellStyle GetColumnHeaderCellStyle()
        {
            //构建列标题单元格样式，使用Column HeaderCell 的Style
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.Alignment = HorizontalAlignment.Center;
            cellStyle.VerticalAlignment = VerticalAlignment.Bottom;
            cellStyle.SetFont(GetColumnHeaderCellFont());
            return cellStyle;
        }

        /// <summary>
        /// Maps eight named colors to HSSF palette indices; gray becomes the 80 percent gray and
        /// anything else becomes black. System.Drawing.Color equality also compares how a color was
        /// created, so a color built from ARGB values does not match Color.Red even when the values
        /// are equal, and it becomes black.
        /// </summary>
        private short GetCellColorIndexFromDrawColor(Color color)
        {
            if (color == Color.Black)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Black.Index;
            }
            if (color == Color.White)
            {
                return global::NPOI.HSSF.Util.HSSFColor.White.Index;
            }
            if (color == Color.Red)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Red.Index;
            }
            if (color == Color.Green)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Green.Index;
            }
            if (color == Color.Blue)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Blue.Index;
            }
            if (color == Color.Yellow)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Yellow.Index;
            }
            if (color == Color.Orange)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Orange.Index;
            }
            if (color == Color.Gray)
            {
                return global::NPOI.HSSF.Util.HSSFColor.Grey80Percent.Index;
            }
            return global::NPOI.HSSF.Util.HSSFColor.Black.Index;
        }

        /// <summary>
        /// Counts each char above U+00FF, such as CJK characters, as 2 and every other char as 1,
        /// to approximate display width; e.g. "ab中文" gives 2 + 4 = 6, and an empty string gives 0.
        /// </summary>
        private int GetBytesCount(String str)
        {
            int bytesCount = 0;
            foreach (char c in str)
            {
                //匹配汉字，如果是汉字表示占用2个字节
                if (Regex.IsMatch(c.ToString(), @"[^\x00-\xff]"))
                {
                    bytesCount = bytesCount + 2;
                }
                else
                {
                    bytesCount = bytesCount + 1;
                }
            }
            return bytesCount;
        }

        /// <summary>
        /// Writes the header text into column 0 of the current row on every sheet and styles it
        /// from the header's font, color and alignment. It then advances each sheet's cursor.
        /// </summary>
        public void BuildHeader(Header header, int index)
        {
            foreach (var sheet in targetSheets)
            {
                int currentSheetRowIndex = sheetExportRowIndexs[sheet];
                IRow headerRow = sheet.CreateRow(currentSheetRowIndex);
                ICell headercell = headerRow.CreateCell(0);
                headercell.SetCellValue(header.Text);
                if (visibleColIndexs.Count != 1)
                {
                    // With one exported column no merge is added, since the region would be a
                    // single cell.
                    sheet.AddMergedRegion(new CellRangeAddress(currentSheetRowIndex, currentSheetRowIndex, 0, visibleColIndexs.Count - 1));
                }
                IFont font = GetCellFontFromDrawFont(header.Font);
                font.Color = GetCellColorIndexFromDrawColor(header.Color);

                // A new style is created per call because each header can carry its own font and
                // alignment.
                ICellStyle style = workbook.CreateCellStyle();
                style.VerticalAlignment = VerticalAlignment.Bottom;
                style.SetFont(font);
                style.Alignment = GetExcelHorizontalAlignment(header.Align);
                headercell.CellStyle = style;
                sheetExportRowIndexs[sheet]++;
            }
        }

        /// <summary>
        /// Unlike BuildHeader, the cursor advances before writing, so each footer lands one row
        /// below the last row written on that sheet.
        /// </summary>
        void IFileBuilder.BuildFooter(Footer footer, int index)
        {
            foreach (var sheet in targetSheets)
            {
                sheetExportRowIndexs[sheet]++;
                int currentSheetRowIndex = sheetExportRowIndexs[sheet];
                IRow footerRow = sheet.CreateRow(currentSheetRowIndex);
                ICell footerCell = footerRow.CreateCell(0);
                footerCell.SetCellValue(footer.Text);
                if (visibleColIndexs.Count != 1)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(currentSheetRowIndex, currentSheetRowIndex, 0, visibleColIndexs.Count - 1));
                }
                IFont font = GetCellFontFromDrawFont(footer.Font);
                font.Color = GetCellColorIndexFromDrawColor(footer.Color);

                ICellStyle style = workbook.CreateCellStyle();
                style.VerticalAlignment = VerticalAlignment.Bottom;
                style.SetFont(font);
                style.Alignment = GetExcelHorizontalAlignment(footer.Align);
                footerCell.CellStyle = style;
            }
        }
        void IFileBuilder.BuildColumnHeader(DataGridViewColumn column)
        {
            // Hidden and button columns were left out of the map in Init and get no header cell.
            if (!visibleColIndexs.ContainsKey(column.Name))
            {
                return;
            }
            ICell cell;
            IRow row;
            int currentSheetRowIndex;
            int currentCellIndex;
            foreach (var sheet in targetSheets)
            {
                currentSheetRowIndex = sheetExportRowIndexs[sheet];
                //定位行
                currentCellIndex = visibleColIndexs[column.Name];
                // All column headers share one row per sheet, so the row created for the first
                // column is reused by the rest.
                row = sheet.GetRow(currentSheetRowIndex);
                if (row == null)
                {
                    row = sheet.CreateRow(currentSheetRowIndex);
                }
                cell = row.CreateCell(currentCellIndex);
                cell.SetCellValue(column.HeaderText);
                cell.CellStyle = columnHeaderCellStyle;
            }
        }

        /// <summary>
        /// 取得可用sheet和所属行索引
        /// </summary>
        /// <returns></returns>
        private KeyValuePair<ISheet, int> GetCanUseExportSheetAndDataRowIndex()
        {
            // Returns the first sheet in the dictionary's enumeration whose cursor is below
            // MaxRow, together with that cursor; a null key means every sheet is full.
            foreach (KeyValuePair<ISheet, int> sheetRowIndex in sheetExportRowIndexs)
            {
                if (sheetRowIndex.Value < MaxRow)
                {
                    return sheetRowIndex;
                }
            }
            return new KeyValuePair<ISheet, int>(null, 0);
        }

        void IFileBuilder.BuildDataRow(DataGridViewRow row)
        {
            if (!row.Visible)
            {
                return;
            }
            //找出一行数据可以导出的目标sheet
            KeyValuePair<ISheet, int> target = GetCanUseExportSheetAndDataRowIndex();
            // When every sheet is full, the row is not written.
            if (target.Key == null)
            {
                return;
            }

            //更新导出sheet行信息
            sheetExportRowIndexs[target.Key]++;

            // The cursor was advanced first, so the row goes one below the previous row; the first
            // data row goes just below the column header row.
            int currentSheetRowIndex = sheetExportRowIndexs[target.Key];
            ISheet sheet = target.Key;
            IRow currentRow = null, tmpRow = null;
            ICell currentCell = null;
            string value = "";
            int tmpByteCount = 0;
            object vobj = null;
            // Boolean texts are in Chinese when the UI culture name starts with "zh", otherwise in
            // English.
            string cName = Thread.CurrentThread.CurrentUICulture.Name;
            bool isZHCN = cName.StartsWith("zh");
            bool needFormat = false;
            foreach (var col in visibleColIndexs)
            {
                needFormat = false;
                // FormattedValue is the text the grid displays, so each column's display format
                // carries into the sheet.
                vobj = row.Cells[col.Key].FormattedValue;
                if (vobj is Boolean)
                {
                    // Check box columns export an empty cell for booleans; other boolean values
                    // become Yes/No or 是/否.
                    if (row.DataGridView.Columns[col.Key] is DataGridViewCheckBoxColumn)
                    {
                        value = "";
                    }
                    else
                    {
                        value = (bool)vobj ? (isZHCN ? "是" : "Yes") : (isZHCN ? "否" : "No");
                    }
                }
                else
                {
                    value = Convert.ToString(vobj);
                    if (row.Cells[col.Key].Value is decimal)
                    {
                        // A decimal cell gets the number-format style only when its displayed text
                        // equals the current culture's "N" format, e.g. 1234.5 shown as
                        // "1,234.50"; a cell shown in any other format keeps the plain style.
                        if (String.Format("{0:N}", row.Cells[col.Key].Value).Equals(value))
                        {
                            needFormat = true;
                        }
                    }
                }
                if (value.Length > 0)
                {
                    tmpByteCount = colFormatValueMaxByteCounts[col.Key];

                    // Once a column's recorded width reaches 28, later values are no longer
                    // measured; empty values never change it.
                    if (tmpByteCount < MaxBytesForColumnWidth)
                    {
                        //统计当前列最大列（用于设置导出行列宽）
                        tmpByteCount = GetBytesCount(value);
                        if (colFormatValueMaxByteCounts[col.Key] < tmpByteCount)
                        {
                            colFormatValueMaxByteCounts[col.Key] = tmpByteCount;
                        }
                    }
                }
                // The row is looked up for every column but created only once, on the first cell.
                tmpRow = sheet.GetRow(currentSheetRowIndex);
                if (tmpRow == null)
                {
                    tmpRow = sheet.CreateRow(currentSheetRowIndex);
                }
                currentRow = tmpRow;
                //定位行
                currentCell = currentRow.CreateCell(col.Value);
                currentCell.SetCellValue(value);
                // Every cell is set as a string; matching decimals differ only in style.
                currentCell.CellStyle = needFormat ? dataCellStyleForDecimal : dataCellStyle;
            }
        }

        /// <summary>
        /// Writes a bold Arial 9 row to the sheet the next data row would use, placing each statRow
        /// value under the column of the same name. Keys that are not exported columns are ignored,
        /// and exported columns without a key stay empty. Values go through Convert.ToString and do
        /// not affect column widths.
        /// </summary>
        void IFileBuilder.BuildStatRow(IDictionary<string, object> statRow)
        {
            //找出一行数据可以导出的目标sheet
            KeyValuePair<ISheet, int> target = GetCanUseExportSheetAndDataRowIndex();
            if (target.Key == null)
            {
                return;
            }

            //更新导出sheet行信息
            sheetExportRowIndexs[target.Key]++;

            int currentSheetRowIndex = sheetExportRowIndexs[target.Key];
            ISheet sheet = target.Key;
            //设定导出统计数据样式
            ICellStyle style = workbook.CreateCellStyle();
            style.Alignment = HorizontalAlignment.Left;
            style.VerticalAlignment = VerticalAlignment.Bottom;
            style.WrapText = true;
            //构建统计行数据单元格样式
            IFont font = workbook.CreateFont();
            font.FontName = "Arial";
            font.FontHeightInPoints = (short)9;
            font.Boldweight = (short)FontBoldWeight.Bold;
            font.IsItalic = false;
            font.IsStrikeout = false;
            style.SetFont(font);

            //统计行 

            IRow currentRow = null;
            ICell currentCell = null;
            string value = "";
            foreach (var col in visibleColIndexs)
            {
                if (statRow.ContainsKey(col.Key))
                {
                    value = Convert.ToString(statRow[col.Key]);
                    currentRow = sheet.GetRow(currentSheetRowIndex);
                    if (currentRow == null)
                    {
                        currentRow = sheet.CreateRow(currentSheetRowIndex);
                    }
                    //定位行
                    currentCell = currentRow.CreateCell(col.Value);
                    currentCell.SetCellValue(value);
                    currentCell.CellStyle = style;
                }
            }
        }

        /// <summary>
        /// For every sheet, sets each exported column's width from the larger of its longest
        /// measured value and its header text, both in byte units, then writes the workbook to
        /// fileName.
        /// </summary>
        void IFileBuilder.Save(string fileName)
        {
            int widthCharStored = 0;
            int widthFlag = -1;
            //自动调整列宽
            foreach (var sheet in targetSheets)
            {
                foreach (KeyValuePair<string, int> col in visibleColIndexs)
                {
                    // Header text can raise the stored maximum, which then stays raised for the
                    // following sheets.
                    widthCharStored = GetBytesCount(dgv.Columns[col.Key].HeaderText);
                    widthFlag = colFormatValueMaxByteCounts[col.Key];
                    if (widthFlag < widthCharStored)
                    {
                        colFormatValueMaxByteCounts[col.Key] = widthCharStored;
                        widthFlag = widthCharStored;
                    }
                    UInt16 w = 0;
                    if (widthFlag > MaxBytesForColumnWidth)
                    {
                        // 28 * 256 caps the width at 28 characters, in NPOI's unit of 1/256 of a
                        // character.
                        w = 28 * 256;
                    }
                    else
                    {
                        // Adds two characters of padding: a measured 10 gives 256 * 10 + 512 =
                        // 3072, i.e. 12 characters.
                        w = Convert.ToUInt16(256 * widthFlag + 512);
                    }
                    sheet.SetColumnWidth(col.Value, w);
                }
            }
            //写入文件
            if (this.workbook != null)
            {
                // File.Create replaces any existing file at that path, and the using block closes
                // the stream after Write.
                using (FileStream fs = File.Create(fileName))
                {
                    this.workbook.Write(fs);
                }
            }
        }
    }
}
