// Stand-in for Microsoft.Office.Interop.Word: an in-memory document (paragraphs and tables)
// with the members the product calls. Files are written by WordFiles (NPOI / iTextSharp).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Application()
        {
            this.Options = new Options();
            this.Documents = new Documents(this);
            this.Selection = new Selection();
        }

        public bool Visible { get; set; }
        public string Caption { get; set; }
        public Options Options { get; private set; }
        public Documents Documents { get; private set; }
        public Selection Selection { get; private set; }

        public Document ActiveDocument
        {
            get
            {
                // With no document open this throws InvalidOperationException, where Word raises a
                // COM error. The active document is always the one added or opened last.
                if (this.Documents.Count == 0)
                {
                    throw new InvalidOperationException("No document is open.");
                }
                return this.Documents.Active;
            }
        }

        /// <summary>
        /// Closes every open document with the given save option.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document doc in this.Documents.ToList())
            {
                doc.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            }
        }
    }

    public class Options
    {
        public bool CheckSpellingAsYouType { get; set; }
        public bool CheckGrammarAsYouType { get; set; }
    }

    public class Selection
    {
        internal Range Range { get; set; }

        /// <summary>
        /// Resets the font of the selected paragraphs to the default.
        /// </summary>
        public void ClearFormatting()
        {
            if (this.Range != null)
            {
                foreach (Paragraph p in this.Range.Paragraphs)
                {
                    p.Font = new Font();
                    p.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                }
            }
        }
    }

    public class Documents : IEnumerable<Document>
    {
        private readonly Application app;
        private readonly List<Document> docs = new List<Document>();

        internal Documents(Application app)
        {
            this.app = app;
        }

        public int Count { get { return this.docs.Count; } }
        internal Document Active { get { return this.docs[this.docs.Count - 1]; } }

        /// <summary>
        /// New document; a template that names an existing file gives its content.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document doc = new Document(this.app);
            if (!OfficeShared.IsMissing(Template) && Template.ToString().Length > 0)
            {
                WordFiles.Load(doc, Template.ToString());
            }
            this.docs.Add(doc);
            return doc;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Only FileName is used, and the file is read as Office Open XML, so a binary .doc
            // that Word would open is not read here.
            Document doc = new Document(this.app);
            WordFiles.Load(doc, FileName.ToString());
            doc.FullName = FileName.ToString();
            this.docs.Add(doc);
            return doc;
        }

        internal void Remove(Document doc)
        {
            this.docs.Remove(doc);
        }

        public IEnumerator<Document> GetEnumerator() { return this.docs.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.docs.GetEnumerator(); }
    }

    public class Document
    {
        private readonly Application app;
        /// <summary>Paragraphs and tables in document order.</summary>
        internal readonly List<object> Body = new List<object>();

        internal Document(Application app)
        {
            this.app = app;
            this.PageSetup = new PageSetup();
            this.Paragraphs = new Paragraphs(this);
            this.Tables = new Tables(this);
            this.Body.Add(new Paragraph(this));
        }

        /// <summary>Path of the file last opened or saved; null for a new document.</summary>
        internal string FullName { get; set; }
        public PageSetup PageSetup { get; private set; }
        public Paragraphs Paragraphs { get; private set; }
        public Tables Tables { get; private set; }
        internal Application Application { get { return this.app; } }

        /// <summary>
        /// Document position of a paragraph: each earlier paragraph counts its text plus its mark.
        /// </summary>
        internal int StartOf(Paragraph para)
        {
            int start = 0;
            foreach (Paragraph p in this.Body.OfType<Paragraph>())
            {
                if (p == para) return start;
                start += p.Text.Length + 1;
            }
            throw new ArgumentException("The paragraph is not in this document.");
        }

        public Range Range(ref object Start, ref object End)
        {
            int start = Convert.ToInt32(Start), end = Convert.ToInt32(End);
            // Positions count body paragraphs only, each as its text plus its mark, so tables take
            // no positions as they do in Word. With "ab" then "cd", Range(4, 10) gives "d", cut at
            // the end of the paragraph.
            foreach (Paragraph p in this.Body.OfType<Paragraph>())
            {
                int pStart = this.StartOf(p);
                if (start >= pStart && start <= pStart + p.Text.Length)
                {
                    return new Range(p, start - pStart, Math.Min(end - pStart, p.Text.Length));
                }
            }
            throw new ArgumentOutOfRangeException("Start");
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            string name = FileName.ToString();
            // Like Word, a name without extension gets the one of the save format (.doc).
            if (System.IO.Path.GetExtension(name).Length == 0)
            {
                name += ".doc";
            }
            WordFiles.Save(this, name);
            this.FullName = name;
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // This saves only for wdSaveChanges on a document that has a path.
            // wdPromptToSaveChanges never prompts, and an unnamed document closes unsaved where
            // Word would ask.
            if (!OfficeShared.IsMissing(SaveChanges) && Convert.ToInt32(SaveChanges) == (int)WdSaveOptions.wdSaveChanges && this.FullName != null)
            {
                WordFiles.Save(this, this.FullName);
            }
            this.app.Documents.Remove(this);
        }

        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile,
            ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn,
            ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
        {
            List<string> lines = new List<string>();
            foreach (object block in this.Body)
            {
                Paragraph p = block as Paragraph;
                if (p != null)
                {
                    lines.Add(p.Text);
                    continue;
                }
                foreach (Row r in ((Table)block).Rows)
                {
                    lines.Add(string.Join("\t", r.Cells.Select(c => c.Range.Text)));
                }
            }
            // Every print argument is ignored; the text goes as plain lines to
            // OfficeShared.PrintLines, with each row's table cells joined by tabs.
            OfficeShared.PrintLines(this.FullName ?? "Document", lines);
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps,
            bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags, bool BitmapMissingFonts,
            bool UseISO19005_1, ref object FixedFormatExtClassPtr)
        {
            // Only OutputFileName is used: the output is always PDF, nothing is opened afterwards,
            // and the range, bookmark and PDF/A settings have no effect.
            WordFiles.ExportPdf(this, OutputFileName);
        }
    }

    public class PageSetup
    {
        public PageSetup()
        {
            this.PaperSize = WdPaperSize.wdPaperA4;
        }

        /// <summary>
        /// PaperSize and LayoutMode are only stored; files and PDFs are always A4, and only
        /// Orientation reaches them.
        /// </summary>
        public WdPaperSize PaperSize { get; set; }
        public WdLayoutMode LayoutMode { get; set; }
        public WdOrientation Orientation { get; set; }
    }

    public class Paragraphs : IEnumerable
    {
        private readonly Document doc;

        internal Paragraphs(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// Paragraphs inside table cells are neither counted nor enumerated, unlike Word's
        /// Paragraphs collection, which includes them.
        /// </summary>
        public int Count { get { return this.doc.Body.OfType<Paragraph>().Count(); } }

        /// <summary>1-based, as in Word.</summary>
        public Paragraph this[int index]
        {
            get { return this.doc.Body.OfType<Paragraph>().ElementAt(index - 1); }
        }

        /// <summary>
        /// Adds a new paragraph after the last one and returns it.
        /// </summary>
        public Paragraph Add()
        {
            Paragraph p = new Paragraph(this.doc);
            this.doc.Body.Add(p);
            return p;
        }

        public Paragraph Add(ref object Range)
        {
            // Range is ignored and the paragraph always goes last, whereas Word adds it before the
            // given range.
            return this.Add();
        }

        public IEnumerator GetEnumerator()
        {
            return this.doc.Body.OfType<Paragraph>().ToList().GetEnumerator();
        }
    }

    public class Paragraph
    {
        private readonly Document doc;

        internal Paragraph(Document doc)
        {
            this.doc = doc;
            this.Text = string.Empty;
            this.Font = new Font();
        }

        internal string Text { get; set; }
        internal Font Font { get; set; }
        internal WdColorIndex Shading { get; set; }
        internal Document Document { get { return this.doc; } }
        public WdParagraphAlignment Alignment { get; set; }
        public Range Range { get { return new Range(this); } }
    }

    public class Range
    {
        private readonly List<Paragraph> paras;
        private readonly int start = -1;
        private readonly int end = -1;

        internal Range(params Paragraph[] paras)
        {
            this.paras = paras.ToList();
        }

        internal Range(Paragraph para, int start, int end)
            : this(para)
        {
            this.start = start;
            this.end = end;
        }

        internal IList<Paragraph> Paragraphs { get { return this.paras; } }
        private bool IsSpan { get { return this.start >= 0; } }

        /// <summary>
        /// A whole paragraph's text ends with its mark "\r", as in Word; setting it replaces the text.
        /// </summary>
        public string Text
        {
            get
            {
                if (this.IsSpan)
                {
                    return this.paras[0].Text.Substring(this.start, this.end - this.start);
                }
                return string.Concat(this.paras.Select(p => p.Text + "\r"));
            }
            set
            {
                string text = value ?? string.Empty;
                Paragraph p = this.paras[0];
                if (this.IsSpan)
                {
                    p.Text = p.Text.Substring(0, this.start) + text + p.Text.Substring(this.end);
                }
                else
                {
                    // A "\r" in the new text does not start a new paragraph as it would in Word;
                    // only trailing marks are cut. Over several paragraphs, only the first one's
                    // text is replaced.
                    p.Text = text.TrimEnd('\r');
                }
            }
        }

        public int Start
        {
            get
            {
                Paragraph p = this.paras[0];
                int pStart = p.Document == null ? 0 : p.Document.StartOf(p);
                return pStart + (this.IsSpan ? this.start : 0);
            }
        }

        public Font Font { get { return this.paras[0].Font; } }

        public int Bold
        {
            // A range with mixed bold gives 0 here, where Word gives wdUndefined.
            get { return this.paras.All(p => p.Font.Bold != 0) ? 1 : 0; }
            set { foreach (Paragraph p in this.paras) p.Font.Bold = value; }
        }

        public void Select()
        {
            Document doc = this.paras[0].Document;
            if (doc != null)
            {
                doc.Application.Selection.Range = this;
            }
        }
    }

    public class Font
    {
        public Font()
        {
            this.Size = 10.5F;
            this.Color = WdColor.wdColorBlack;
        }

        public string Name { get; set; }
        public float Size { get; set; }
        public WdColor Color { get; set; }
        public int Bold { get; set; }
        public int Italic { get; set; }
        public int StrikeThrough { get; set; }
        public WdUnderline Underline { get; set; }
    }

    public class Tables : IEnumerable<Table>
    {
        private readonly Document doc;

        internal Tables(Document doc)
        {
            this.doc = doc;
        }

        public int Count { get { return this.doc.Body.OfType<Table>().Count(); } }

        /// <summary>
        /// Puts a new table of empty cells at the range's paragraph, which stays after the table.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Table table = new Table(NumRows, NumColumns);
            int at = this.doc.Body.IndexOf(Range.Paragraphs[0]);
            this.doc.Body.Insert(at < 0 ? this.doc.Body.Count : at, table);
            return table;
        }

        public IEnumerator<Table> GetEnumerator() { return this.doc.Body.OfType<Table>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    public class Table
    {
        internal Table(int rows, int columns)
        {
            this.Borders = new Borders();
            this.Rows = new Rows(this);
            this.Columns = new Columns();
            for (int c = 1; c <= columns; c++)
            {
                this.Columns.Add(new Column(this.Columns, c));
            }
            for (int r = 0; r < rows; r++)
            {
                this.Rows.AddRow();
            }
        }

        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public Borders Borders { get; private set; }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Rows : IEnumerable<Row>
    {
        private readonly Table table;
        private readonly List<Row> rows = new List<Row>();

        internal Rows(Table table)
        {
            this.table = table;
        }

        public int Count { get { return this.rows.Count; } }

        /// <summary>1-based.</summary>
        public Row this[int index] { get { return this.rows[index - 1]; } }

        internal Row AddRow()
        {
            Row row = new Row(this.table.Columns.Count);
            this.rows.Add(row);
            return row;
        }

        /// <summary>
        /// Appends an empty row at the end of the table.
        /// </summary>
        public Row Add(ref object BeforeRow)
        {
            // BeforeRow is ignored and the row is always appended, where Word inserts it before
            // that row.
            return this.AddRow();
        }

        public IEnumerator<Row> GetEnumerator() { return this.rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.rows.GetEnumerator(); }
    }

    public class Row
    {
        internal Row(int columns)
        {
            this.Cells = new Cells(columns);
        }

        public Cells Cells { get; private set; }
        public Range Range { get { return new Range(this.Cells.Select(c => c.Paragraph).ToArray()); } }
    }

    public class Cells : IEnumerable<Cell>
    {
        private readonly List<Cell> cells = new List<Cell>();

        internal Cells(int count)
        {
            this.Shading = new Shading(this);
            for (int i = 0; i < count; i++)
            {
                this.cells.Add(new Cell());
            }
        }

        public int Count { get { return this.cells.Count; } }

        /// <summary>1-based.</summary>
        public Cell this[int index] { get { return this.cells[index - 1]; } }
        public Shading Shading { get; private set; }

        public WdCellVerticalAlignment VerticalAlignment
        {
            get { return this.cells.Count == 0 ? WdCellVerticalAlignment.wdCellAlignVerticalTop : this.cells[0].VerticalAlignment; }
            set { foreach (Cell c in this.cells) c.VerticalAlignment = value; }
        }

        public IEnumerator<Cell> GetEnumerator() { return this.cells.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.cells.GetEnumerator(); }
    }

    public class Shading
    {
        private readonly Cells cells;

        internal Shading(Cells cells)
        {
            this.cells = cells;
        }

        public WdColorIndex BackgroundPatternColorIndex
        {
            get { return this.cells.Count == 0 ? WdColorIndex.wdAuto : this.cells[1].Paragraph.Shading; }
            set { foreach (Cell c in this.cells) c.Paragraph.Shading = value; }
        }
    }

    public class Cell
    {
        internal Cell()
        {
            this.Paragraph = new Paragraph(null);
        }

        internal Paragraph Paragraph { get; private set; }
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
        /// <summary>
        /// Cell text ends with "\r" only, where Word ends it with "\r\a". A cell paragraph has no
        /// document, so its Range.Start counts from 0 and Select does nothing.
        /// </summary>
        public Range Range { get { return new Range(this.Paragraph); } }
    }

    public class Columns : IEnumerable<Column>
    {
        private readonly List<Column> columns = new List<Column>();

        public int Count { get { return this.columns.Count; } }
        public Column First { get { return this.columns.Count == 0 ? null : this.columns[0]; } }
        /// <summary>1-based.</summary>
        public Column this[int index] { get { return this.columns[index - 1]; } }

        internal void Add(Column column)
        {
            this.columns.Add(column);
        }

        public IEnumerator<Column> GetEnumerator() { return this.columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.columns.GetEnumerator(); }
    }

    public class Column
    {
        private readonly Columns owner;

        internal Column(Columns owner, int index)
        {
            this.owner = owner;
            this.Index = index;
            this.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthAuto;
        }

        public int Index { get; private set; }
        public Column Next { get { return this.Index < this.owner.Count ? this.owner[this.Index + 1] : null; } }
        public WdPreferredWidthType PreferredWidthType { get; set; }
        public float PreferredWidth { get; set; }
    }
}
