// Stand-in for Microsoft Office Excel's file formats: NPOI writes .xls (HSSF) and .xlsx (XSSF),
// converting the cells between the two when the target format differs; iTextSharp writes PDF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using it = iTextSharp.text;
using itp = iTextSharp.text.pdf;

namespace Microsoft.Office.Interop.Excel
{
    internal static class ExcelFiles
    {
        /// <summary>
        /// Writes the workbook in the format of the file's extension and returns the workbook so written.
        /// </summary>
        internal static IWorkbook Write(IWorkbook wb, string fileName)
        {
            bool xlsx = !string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase);
            if (xlsx != (wb is XSSFWorkbook))
            {
                wb = Convert(wb, xlsx);
            }
            using (FileStream fs = File.Create(fileName))
            {
                wb.Write(fs);
            }
            return wb;
        }

        /// <summary>
        /// Copies sheets, cell values, column widths, merged cells and text styles into a workbook of the other format.
        /// </summary>
        private static IWorkbook Convert(IWorkbook source, bool xlsx)
        {
            IWorkbook target = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<short, ICellStyle> styles = new Dictionary<short, ICellStyle>();
            for (int s = 0; s < source.NumberOfSheets; s++)
            {
                ISheet from = source.GetSheetAt(s);
                ISheet to = target.CreateSheet(from.SheetName);
                int maxCol = 0;
                foreach (IRow row in from)
                {
                    IRow newRow = to.CreateRow(row.RowNum);
                    foreach (ICell cell in row.Cells)
                    {
                        ICell newCell = newRow.CreateCell(cell.ColumnIndex);
                        SetValue(newCell, ValueOf(cell));
                        ICellStyle style;
                        if (!styles.TryGetValue(cell.CellStyle.Index, out style))
                        {
                            style = CopyStyle(source, cell.CellStyle, target);
                            styles[cell.CellStyle.Index] = style;
                        }
                        newCell.CellStyle = style;
                        maxCol = Math.Max(maxCol, cell.ColumnIndex);
                    }
                }
                for (int c = 0; c <= maxCol; c++)
                {
                    to.SetColumnWidth(c, from.GetColumnWidth(c));
                }
                for (int m = 0; m < from.NumMergedRegions; m++)
                {
                    to.AddMergedRegion(from.GetMergedRegion(m));
                }
            }
            return target;
        }

        private static ICellStyle CopyStyle(IWorkbook source, ICellStyle from, IWorkbook target)
        {
            ICellStyle style = target.CreateCellStyle();
            // Only alignment, wrapping, fill and these font fields carry over, and borders, number
            // formats and other style parts stay at their defaults, whereas Excel keeps them when
            // it saves in the other format.
            style.Alignment = from.Alignment;
            style.VerticalAlignment = from.VerticalAlignment;
            style.WrapText = from.WrapText;
            style.FillPattern = from.FillPattern;
            style.FillForegroundColor = from.FillForegroundColor;
            IFont font = from.GetFont(source);
            IFont newFont = target.CreateFont();
            newFont.FontName = font.FontName;
            newFont.FontHeightInPoints = font.FontHeightInPoints;
            newFont.IsBold = font.IsBold;
            newFont.IsItalic = font.IsItalic;
            newFont.Color = font.Color;
            style.SetFont(newFont);
            return style;
        }

        internal static object ValueOf(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                // Error cells give null here, whereas Excel's Value2 gives the error as an Int32
                // code.
                default:
                    return null;
            }
        }

        internal static void SetValue(ICell cell, object value)
        {
            if (value == null)
            {
                cell.SetBlank();
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal
                || value is sbyte || value is ushort || value is uint || value is ulong)
            {
                cell.SetCellValue(System.Convert.ToDouble(value));
            }
            else
            {
                // Strings are stored as text and a DateTime as its string, whereas Excel turns a
                // numeric string into a number and a DateTime into a date serial.
                cell.SetCellValue(System.Convert.ToString(value));
            }
        }

        internal static string TextOf(ICell cell)
        {
            object v = ValueOf(cell);
            return v == null ? string.Empty : System.Convert.ToString(v);
        }

        internal static IList<string> TextLines(IWorkbook wb)
        {
            List<string> lines = new List<string>();
            for (int s = 0; s < wb.NumberOfSheets; s++)
            {
                foreach (IRow row in wb.GetSheetAt(s))
                {
                    lines.Add(string.Join("\t", row.Cells.Select(TextOf)));
                }
            }
            return lines;
        }

        /// <summary>
        /// Each sheet becomes a table of its used cells, one page flow per sheet.
        /// </summary>
        internal static void ExportPdf(IWorkbook wb, string fileName)
        {
            // Excel's PDF export keeps cell formats, widths and fills, but this stub prints only
            // each cell's text in one 9-point font, in columns of equal width.
            itp.BaseFont baseFont = itp.BaseFont.CreateFont(OfficeShared.PdfFontFile, itp.BaseFont.IDENTITY_H, true);
            it.Font font = new it.Font(baseFont, 9);
            it.Document pdf = new it.Document(it.PageSize.A4);
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                itp.PdfWriter writer = itp.PdfWriter.GetInstance(pdf, fs);
                pdf.Open();
                bool any = false;
                for (int s = 0; s < wb.NumberOfSheets; s++)
                {
                    ISheet sheet = wb.GetSheetAt(s);
                    List<IRow> rows = sheet.Cast<IRow>().ToList();
                    int columns = rows.Count == 0 ? 0 : rows.Max(r => (int)r.LastCellNum);
                    if (columns <= 0)
                    {
                        continue;
                    }
                    itp.PdfPTable table = new itp.PdfPTable(columns);
                    table.WidthPercentage = 100;
                    foreach (IRow row in rows)
                    {
                        for (int c = 0; c < columns; c++)
                        {
                            table.AddCell(new it.Phrase(TextOf(row.GetCell(c)), font));
                        }
                    }
                    if (any)
                    {
                        pdf.NewPage();
                    }
                    pdf.Add(table);
                    any = true;
                }
                if (!any)
                {
                    pdf.Add(new it.Paragraph(" "));
                }
                pdf.Close();
                writer.Close();
            }
        }
    }
}
