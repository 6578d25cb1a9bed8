// Stand-in for Microsoft.Office.Interop.Excel: application, workbooks, sheets and ranges with the
// members the product calls, kept in an NPOI workbook (.xls through HSSF, .xlsx through XSSF).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            this.Workbooks = new Workbooks(this);
            this.DisplayAlerts = true;
            this.DefaultFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        /// <summary>Folder where a never-saved workbook goes on Save.</summary>
        public string DefaultFilePath { get; set; }
        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// Closes the open workbooks without saving.
        /// </summary>
        public void Quit()
        {
            // With DisplayAlerts on, Excel asks about unsaved workbooks on Quit, but this stub
            // drops them without asking.
            foreach (Workbook book in this.Workbooks.ToList())
            {
                book.Close(false, Type.Missing, Type.Missing);
            }
        }
    }

    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly Application app;
        private readonly List<Workbook> books = new List<Workbook>();
        private int newCount;

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        public int Count { get { return this.books.Count; } }

        /// <summary>
        /// New workbook with one sheet, in the Excel 97-2003 format until saved otherwise.
        /// </summary>
        public Workbook Add(object Template)
        {
            // Template is ignored here, unlike Excel, which bases the new workbook on it.
            IWorkbook wb = new HSSFWorkbook();
            wb.CreateSheet("Sheet1");
            this.newCount++;
            Workbook book = new Workbook(this.app, wb, null, "Book" + this.newCount);
            this.books.Add(book);
            return book;
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Password, ReadOnly and the other options are ignored here, whereas Excel uses
            // Password to open a protected workbook.
            IWorkbook wb;
            using (FileStream fs = File.OpenRead(Filename))
            {
                wb = WorkbookFactory.Create(fs);
            }
            Workbook book = new Workbook(this.app, wb, Filename, Path.GetFileNameWithoutExtension(Filename));
            this.books.Add(book);
            return book;
        }

        public Workbook _Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru)
        {
            return this.Open(Filename, UpdateLinks, ReadOnly, Format, Password, WriteResPassword, IgnoreReadOnlyRecommended,
                Origin, Delimiter, Editable, Notify, Converter, AddToMru, Type.Missing, Type.Missing);
        }

        internal void Remove(Workbook book)
        {
            this.books.Remove(book);
        }

        public IEnumerator<Workbook> GetEnumerator() { return this.books.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.books.GetEnumerator(); }
    }

    public class Workbook
    {
        private readonly Application app;
        private readonly string name;

        internal Workbook(Application app, IWorkbook wb, string fullName, string name)
        {
            this.app = app;
            this.Book = wb;
            this.FullName = fullName;
            this.name = name;
            this.Sheets = new Sheets(this);
        }

        internal IWorkbook Book { get; private set; }
        /// <summary>Path of the file; null until the workbook is saved.</summary>
        public string FullName { get; private set; }
        public Sheets Sheets { get; private set; }
        public Sheets Worksheets { get { return this.Sheets; } }

        /// <summary>
        /// Saves to its file, or a never-saved workbook into the application's default folder.
        /// </summary>
        public void Save()
        {
            if (this.FullName == null)
            {
                this.FullName = Path.Combine(this.app.DefaultFilePath, this.name + (this.Book is XSSFWorkbook ? ".xlsx" : ".xls"));
            }
            ExcelFiles.Write(this.Book, this.FullName);
        }

        /// <summary>
        /// Writes a copy to the file, in the format its extension names; the workbook keeps its own path.
        /// </summary>
        public void SaveCopyAs(object Filename)
        {
            ExcelFiles.Write(this.Book, Filename.ToString());
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string fileName = Filename.ToString();
            if (Path.GetExtension(fileName).Length == 0)
            {
                // Like Excel, a name without extension gets the one of the file format.
                bool xlsx = OfficeShared.IsMissing(FileFormat) ? this.Book is XSSFWorkbook
                    : Convert.ToInt32(FileFormat) == (int)XlFileFormat.xlOpenXMLWorkbook;
                fileName += xlsx ? ".xlsx" : ".xls";
            }
            // When the file exists and alerts are on, Excel asks whether to replace it, but this
            // stub throws instead; with alerts off, both overwrite it.
            if (File.Exists(fileName) && this.app.DisplayAlerts)
            {
                throw new IOException("File exists: " + fileName);
            }
            this.Book = ExcelFiles.Write(this.Book, fileName);
            this.FullName = fileName;
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (OfficeShared.IsTrue(SaveChanges))
            {
                if (!OfficeShared.IsMissing(Filename))
                {
                    this.FullName = Filename.ToString();
                }
                this.Save();
            }
            this.app.Workbooks.Remove(this);
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            // Type is ignored, so an XPS request also writes PDF, and From, To and Quality have no
            // effect, unlike Excel.
            ExcelFiles.ExportPdf(this.Book, Filename.ToString());
        }

        public void PrintOutEx(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName, object IgnorePrintAreas)
        {
            // The printer, copies, page range and preview arguments are ignored here, unlike
            // Excel.
            OfficeShared.PrintLines(this.name, ExcelFiles.TextLines(this.Book));
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count { get { return this.book.Book.NumberOfSheets; } }

        /// <summary>1-based index or sheet name; the item is a Worksheet.</summary>
        public object this[object Index]
        {
            get
            {
                ISheet sheet = Index is string ? this.book.Book.GetSheet((string)Index) : this.book.Book.GetSheetAt(Convert.ToInt32(Index) - 1);
                if (sheet == null)
                {
                    throw new ArgumentException("No sheet " + Index);
                }
                return new Worksheet(this.book, sheet);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= this.Count; i++)
            {
                yield return this[i];
            }
        }
    }

    public class Worksheet
    {
        private readonly Workbook book;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            this.book = book;
            this.Sheet = sheet;
        }

        internal ISheet Sheet { get; private set; }
        public string Name { get { return this.Sheet.SheetName; } }
        public Range Cells { get { return new Range(this.Sheet, -1, -1); } }

        public void Activate()
        {
            this.book.Book.SetActiveSheet(this.book.Book.GetSheetIndex(this.Sheet));
        }
    }

    public class Range
    {
        private readonly ISheet sheet;
        /// <summary>0-based cell; -1 for the whole sheet.</summary>
        private readonly int row;
        private readonly int col;

        internal Range(ISheet sheet, int row, int col)
        {
            this.sheet = sheet;
            this.row = row;
            this.col = col;
        }

        /// <summary>
        /// The cell at the 1-based row and column of this range; setting it sets the cell's value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(this.sheet, Math.Max(this.row, 0) + Convert.ToInt32(RowIndex) - 1, Math.Max(this.col, 0) + Convert.ToInt32(ColumnIndex) - 1); }
            set { ((Range)this[RowIndex, ColumnIndex]).SetValue(value); }
        }

        public Interior Interior { get { return new Interior(this); } }

        public object Value2
        {
            // On a whole-sheet range this throws, whereas Excel's Value2 gives a two-dimensional
            // array.
            get { return ExcelFiles.ValueOf(this.GetCell(false)); }
            set { this.SetValue(value); }
        }

        public object get_Value(object RangeValueDataType)
        {
            // This is the same as Value2 here, whereas Excel's Value, unlike Value2, gives dates
            // as DateTime and currency as decimal.
            return this.Value2;
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            this.SetValue(value);
        }

        internal ICell GetCell(bool create)
        {
            if (this.row < 0)
            {
                throw new InvalidOperationException("The range is the whole sheet.");
            }
            IRow r = this.sheet.GetRow(this.row) ?? (create ? this.sheet.CreateRow(this.row) : null);
            if (r == null)
            {
                return null;
            }
            return r.GetCell(this.col) ?? (create ? r.CreateCell(this.col) : null);
        }

        private void SetValue(object value)
        {
            ExcelFiles.SetValue(this.GetCell(true), value);
        }

        /// <summary>
        /// Replaces text in every text cell of the range; returns true when a cell changed.
        /// </summary>
        public bool Replace(object What, object Replacement, object LookAt, object SearchOrder, object MatchCase,
            object MatchByte, object SearchFormat, object ReplaceFormat)
        {
            // LookAt, MatchCase and SearchOrder are ignored, so a match is always ordinal,
            // case-sensitive and on part of the text, and only string cells change. Excel can
            // match whole cells, ignore case and also search numbers and formulas.
            string what = Convert.ToString(What), with = Convert.ToString(Replacement);
            if (what.Length == 0)
            {
                return false;
            }
            bool changed = false;
            IEnumerable<ICell> cells = this.row < 0 ? this.sheet.Cast<IRow>().SelectMany(r => r.Cells) : new[] { this.GetCell(false) }.Where(c => c != null);
            foreach (ICell cell in cells.ToList())
            {
                if (cell.CellType == CellType.String && cell.StringCellValue.Contains(what))
                {
                    cell.SetCellValue(cell.StringCellValue.Replace(what, with));
                    changed = true;
                }
            }
            return changed;
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// Excel palette index (1-56) of the fill; NPOI's indexed colours are the same palette from 8 on.
        /// </summary>
        public object ColorIndex
        {
            get
            {
                ICell cell = this.range.GetCell(false);
                // A cell without fill gives 0 here, whereas Excel gives xlColorIndexNone (-4142).
                return cell == null || cell.CellStyle.FillPattern == FillPattern.NoFill ? 0 : cell.CellStyle.FillForegroundColor - 7;
            }
            set
            {
                ICell cell = this.range.GetCell(true);
                IWorkbook wb = cell.Sheet.Workbook;
                ICellStyle style = wb.CreateCellStyle();
                style.CloneStyleFrom(cell.CellStyle);
                style.FillForegroundColor = (short)(Convert.ToInt32(value) + 7);
                style.FillPattern = FillPattern.SolidForeground;
                cell.CellStyle = style;
            }
        }
    }
}
