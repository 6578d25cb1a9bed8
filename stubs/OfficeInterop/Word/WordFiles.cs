// Stand-in for Microsoft Office Word's file formats: the in-memory document is written to and read
// from Office Open XML through NPOI (XWPF), and exported to PDF through iTextSharp.
using System;
using System.IO;
using System.Linq;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using it = iTextSharp.text;
using itp = iTextSharp.text.pdf;

namespace Microsoft.Office.Interop.Word
{
    internal static class WordFiles
    {
        internal static void Save(Document doc, string fileName)
        {
            // This always writes an Office Open XML package, even under a .doc name or with
            // wdFormatDocument, whereas Word writes its binary .doc format for that format. Column
            // widths, borders and vertical alignment are not written.
            XWPFDocument xdoc = new XWPFDocument();
            foreach (object block in doc.Body)
            {
                Paragraph p = block as Paragraph;
                if (p != null)
                {
                    WriteParagraph(xdoc.CreateParagraph(), p);
                    continue;
                }
                Table t = (Table)block;
                XWPFTable xt = xdoc.CreateTable(t.Rows.Count, t.Columns.Count);
                for (int r = 1; r <= t.Rows.Count; r++)
                {
                    for (int c = 1; c <= t.Columns.Count; c++)
                    {
                        Cell cell = t.Rows[r].Cells[c];
                        XWPFTableCell xc = xt.GetRow(r - 1).GetCell(c - 1);
                        if (cell.Paragraph.Shading == WdColorIndex.wdGray25)
                        {
                            xc.SetColor("C0C0C0");
                        }
                        WriteParagraph(xc.Paragraphs[0], cell.Paragraph);
                    }
                }
            }
            // Page size and orientation go in the section properties (A4, twentieths of a point).
            bool landscape = doc.PageSetup.Orientation == WdOrientation.wdOrientLandscape;
            CT_SectPr sect = xdoc.Document.body.sectPr ?? (xdoc.Document.body.sectPr = new CT_SectPr());
            sect.pgSz = new CT_PageSz { w = landscape ? 16838UL : 11906UL, h = landscape ? 11906UL : 16838UL,
                orient = landscape ? ST_PageOrientation.landscape : ST_PageOrientation.portrait, orientSpecified = true };
            using (FileStream fs = File.Create(fileName))
            {
                xdoc.Write(fs);
            }
        }

        private static void WriteParagraph(XWPFParagraph xp, Paragraph p)
        {
            switch (p.Alignment)
            {
                case WdParagraphAlignment.wdAlignParagraphCenter:
                    xp.Alignment = ParagraphAlignment.CENTER;
                    break;
                case WdParagraphAlignment.wdAlignParagraphRight:
                    xp.Alignment = ParagraphAlignment.RIGHT;
                    break;
                default:
                    xp.Alignment = ParagraphAlignment.LEFT;
                    break;
            }
            if (p.Text.Length == 0)
            {
                return;
            }
            // All of a paragraph's text goes into one run with one set of formatting, because this
            // stub keeps formatting per paragraph and not per character as Word does.
            XWPFRun run = xp.CreateRun();
            run.SetText(p.Text);
            run.IsBold = p.Font.Bold != 0;
            run.IsItalic = p.Font.Italic != 0;
            run.IsStrikeThrough = p.Font.StrikeThrough != 0;
            if (p.Font.Underline != WdUnderline.wdUnderlineNone)
            {
                run.Underline = UnderlinePatterns.Single;
            }
            run.FontSize = p.Font.Size;
            if (!string.IsNullOrEmpty(p.Font.Name))
            {
                run.FontFamily = p.Font.Name;
            }
            int bgr = (int)p.Font.Color;
            run.SetColor(string.Format("{0:X2}{1:X2}{2:X2}", bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF));
        }

        internal static void Load(Document doc, string fileName)
        {
            XWPFDocument xdoc;
            using (FileStream fs = File.OpenRead(fileName))
            {
                xdoc = new XWPFDocument(fs);
            }
            doc.Body.Clear();
            CT_SectPr sect = xdoc.Document.body.sectPr;
            if (sect != null && sect.pgSz != null)
            {
                doc.PageSetup.Orientation = sect.pgSz.orient == ST_PageOrientation.landscape || sect.pgSz.w > sect.pgSz.h
                    ? WdOrientation.wdOrientLandscape : WdOrientation.wdOrientPortrait;
            }
            foreach (IBodyElement element in xdoc.BodyElements)
            {
                XWPFParagraph xp = element as XWPFParagraph;
                if (xp != null)
                {
                    Paragraph p = new Paragraph(doc);
                    ReadParagraph(xp, p);
                    doc.Body.Add(p);
                    continue;
                }
                XWPFTable xt = element as XWPFTable;
                if (xt == null)
                {
                    continue;
                }
                int columns = xt.Rows.Count == 0 ? 0 : xt.Rows.Max(r => r.GetTableCells().Count);
                Table t = new Table(xt.Rows.Count, columns);
                for (int r = 0; r < xt.Rows.Count; r++)
                {
                    var cells = xt.Rows[r].GetTableCells();
                    for (int c = 0; c < cells.Count; c++)
                    {
                        Cell cell = t.Rows[r + 1].Cells[c + 1];
                        if (cells[c].Paragraphs.Count > 0)
                        {
                            ReadParagraph(cells[c].Paragraphs[0], cell.Paragraph);
                        }
                        cell.Paragraph.Text = cells[c].GetText();
                        if (!string.IsNullOrEmpty(cells[c].GetColor()))
                        {
                            cell.Paragraph.Shading = WdColorIndex.wdGray25;
                        }
                    }
                }
                doc.Body.Add(t);
            }
            // Word always keeps a paragraph at the end of a document.
            if (!(doc.Body.LastOrDefault() is Paragraph))
            {
                doc.Body.Add(new Paragraph(doc));
            }
        }

        private static void ReadParagraph(XWPFParagraph xp, Paragraph p)
        {
            p.Text = xp.Text;
            p.Alignment = xp.Alignment == ParagraphAlignment.CENTER ? WdParagraphAlignment.wdAlignParagraphCenter
                : xp.Alignment == ParagraphAlignment.RIGHT ? WdParagraphAlignment.wdAlignParagraphRight
                : WdParagraphAlignment.wdAlignParagraphLeft;
            if (xp.Runs.Count > 0)
            {
                // Formatting is read back from the first run only. Underline, strike-through and
                // colour are not read, so they return to their defaults after a save and reopen.
                XWPFRun run = xp.Runs[0];
                p.Font.Bold = run.IsBold ? 1 : 0;
                p.Font.Italic = run.IsItalic ? 1 : 0;
                if (run.FontSize > 0)
                {
                    p.Font.Size = (float)run.FontSize;
                }
                p.Font.Name = run.FontFamily;
            }
        }

        internal static void ExportPdf(Document doc, string fileName)
        {
            // Every glyph in the PDF comes from the one font file named by
            // OfficeShared.PdfFontFile, so Font.Name has no effect on the PDF, unlike Word's
            // export, which uses the document's own fonts.
            itp.BaseFont baseFont = itp.BaseFont.CreateFont(OfficeShared.PdfFontFile, itp.BaseFont.IDENTITY_H, true);
            it.Rectangle pageSize = doc.PageSetup.Orientation == WdOrientation.wdOrientLandscape ? it.PageSize.A4.Rotate() : it.PageSize.A4;
            it.Document pdf = new it.Document(pageSize);
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                itp.PdfWriter writer = itp.PdfWriter.GetInstance(pdf, fs);
                pdf.Open();
                foreach (object block in doc.Body)
                {
                    Paragraph p = block as Paragraph;
                    if (p != null)
                    {
                        it.Paragraph ip = new it.Paragraph(p.Text.Length == 0 ? " " : p.Text, PdfFont(baseFont, p));
                        ip.Alignment = p.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? it.Element.ALIGN_CENTER
                            : p.Alignment == WdParagraphAlignment.wdAlignParagraphRight ? it.Element.ALIGN_RIGHT : it.Element.ALIGN_LEFT;
                        pdf.Add(ip);
                        continue;
                    }
                    Table t = (Table)block;
                    if (t.Columns.Count == 0)
                    {
                        continue;
                    }
                    itp.PdfPTable table = new itp.PdfPTable(t.Columns.Count);
                    table.WidthPercentage = 100;
                    if (t.Columns.All(c => c.PreferredWidthType == WdPreferredWidthType.wdPreferredWidthPercent && c.PreferredWidth > 0))
                    {
                        table.SetWidths(t.Columns.Select(c => c.PreferredWidth).ToArray());
                    }
                    foreach (Row row in t.Rows)
                    {
                        foreach (Cell cell in row.Cells)
                        {
                            itp.PdfPCell pc = new itp.PdfPCell(new it.Phrase(cell.Paragraph.Text, PdfFont(baseFont, cell.Paragraph)));
                            if (cell.Paragraph.Shading == WdColorIndex.wdGray25)
                            {
                                pc.BackgroundColor = new it.BaseColor(192, 192, 192);
                            }
                            table.AddCell(pc);
                        }
                    }
                    pdf.Add(table);
                }
                pdf.Close();
                writer.Close();
            }
        }

        private static it.Font PdfFont(itp.BaseFont baseFont, Paragraph p)
        {
            int style = 0;
            if (p.Font.Bold != 0) style |= it.Font.BOLD;
            if (p.Font.Italic != 0) style |= it.Font.ITALIC;
            if (p.Font.Underline != WdUnderline.wdUnderlineNone) style |= it.Font.UNDERLINE;
            int bgr = (int)p.Font.Color;
            return new it.Font(baseFont, p.Font.Size, style, new it.BaseColor(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF));
        }
    }
}
