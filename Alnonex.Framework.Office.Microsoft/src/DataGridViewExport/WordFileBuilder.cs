/*
 * Writes a DataGridView into a hidden Word document through Office interop. Init records which
 * grid columns are exported and opens an A4 portrait document. Each header and footer call fills
 * the document's last paragraph and appends a fresh one. The first column-header call creates the
 * table and each call fills one cell of its first row; data rows then fill rows 2 onward and stat
 * rows are appended at the end. Init must run first, and a column header must be built before any
 * data or stat row, since those write into the table it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using word = Microsoft.Office.Interop.Word;
namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    sealed class WordFileBuilder : IFileBuilder
    {
        /// <summary>
        /// Maps a column Name to its 1-based Word table column, in the grid's Columns order; e.g. A
        /// visible, B hidden, C a button column and D visible give A to 1 and D to 2.
        /// </summary>
        Dictionary<string, int> visibleColIndexs = new Dictionary<string, int>();
        /// <summary>
        /// Stays -1 until the first visible data row is written, then holds the Word row that the
        /// latest data row went to.
        /// </summary>
        int dataRowIndexInWordTable = -1;
        DataGridView dgv;
        word::Application wApp;
        word::Document wDoc;
        word::Table wTable;

        internal WordFileBuilder(DataGridView dgv)
        {
            this.dgv = dgv;
        }

        void IFileBuilder.Init()
        {
            // Resets the row cursor so the first data row after Init lands on Word row 2.
            this.dataRowIndexInWordTable = -1;
            int index = 1;
            foreach (DataGridViewColumn clm in this.dgv.Columns)
            {
                // Hidden and button columns get no entry, and every later step looks columns up in
                // this map, so they are left out of the export.
                if (clm.Visible && !(clm is DataGridViewButtonColumn))
                {
                    this.visibleColIndexs[clm.Name] = index;
                    index++;
                }
            }
            // Word runs hidden, and this instance stays open until Save quits it.
            this.wApp = new word::Application();
            this.wApp.Visible = false;

            object missing = System.Reflection.Missing.Value;
            // Missing.Value lets Word use its defaults for the optional arguments of
            // Documents.Add.
            this.wDoc = wApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            this.wDoc.PageSetup.PaperSize = word::WdPaperSize.wdPaperA4;//设置文档的大小
            this.wDoc.PageSetup.LayoutMode = word::WdLayoutMode.wdLayoutModeLineGrid;//按网格对齐
            this.wDoc.PageSetup.Orientation = word::WdOrientation.wdOrientPortrait;//纸张为 纵向

        }

        /// <summary>
        /// Reuses the document's current last paragraph, so headers stack in the order they are
        /// built.
        /// </summary>
        void IFileBuilder.BuildHeader(Header header, int index)
        {
            //create a paragraph in the doc befor adding the table.
            word::Paragraph para = wDoc.Paragraphs[wDoc.Paragraphs.Count];
            // The font is applied before the text is set, and the paragraph then takes the
            // header's alignment.
            SetWordFont(para.Range.Font, header.Font, header.Color, true);
            para.Range.Text = header.Text;
            para.Alignment = GetWordAlignParagraphCenter(header.Align);
            //Creates a new paragraph immediately after the last paragraph in the collection
            object mssing = System.Reflection.Missing.Value;
            wDoc.Paragraphs.Add(ref mssing);
        }

        /// <summary>
        /// Works like BuildHeader: the footer fills whichever paragraph is last at the time of the
        /// call, so where it sits relative to the table depends on when it is called.
        /// </summary>
        void IFileBuilder.BuildFooter(Footer footer, int index)
        {
            word::Paragraph para = wDoc.Paragraphs[wDoc.Paragraphs.Count];
            SetWordFont(para.Range.Font, footer.Font, footer.Color, true);
            para.Range.Text = footer.Text;
            para.Alignment = GetWordAlignParagraphCenter(footer.Align);
            //Creates a new paragraph immediately after the last paragraph in the collection
            object mssing = System.Reflection.Missing.Value;
            wDoc.Paragraphs.Add(ref mssing);
        }

        void IFileBuilder.BuildColumnHeader(DataGridViewColumn column)
        {
            // Columns not in the map, such as hidden or button columns, return before the table is
            // touched.
            if (!this.visibleColIndexs.ContainsKey(column.Name))
            {
                return;
            }
            // Only the first exported column header creates the table; every call then writes its
            // own header cell.
            if (this.wTable == null)
            { //create word table.cell(0,0) is the first word paragraph，and please do not set the range start bigger than 0
                word::Paragraph para = wDoc.Paragraphs[wDoc.Paragraphs.Count];
                para.Range.Select();
                this.wApp.Selection.ClearFormatting();
                // The table is anchored to a new paragraph after the current last one, so headers
                // already written stay above it.
                para = wDoc.Paragraphs.Add(); //this is the useful code
                object defaultTableBehavior = System.Reflection.Missing.Value;
                object autoFitBehavior = System.Reflection.Missing.Value;
                // The table has the grid's visible row count plus one header row; hidden grid rows
                // are skipped later.
                this.wTable = wDoc.Tables.Add(para.Range, this.dgv.Rows.GetRowCount(DataGridViewElementStates.Visible) + 1, this.visibleColIndexs.Count, ref defaultTableBehavior, ref autoFitBehavior);
                // Row 1 is the header row, shaded grey, centred vertically and bold.
                wTable.Rows[1].Cells.Shading.BackgroundPatternColorIndex = word::WdColorIndex.wdGray25;
                wTable.Borders.Enable = 1; //enable the table border
                wTable.Rows[1].Cells.VerticalAlignment = word::WdCellVerticalAlignment.wdCellAlignVerticalCenter;//vertical align center.
                wTable.Rows[1].Range.Bold = 1;
                // Sums grid column widths in pixels and header text in byte units; the widths set
                // the column proportions and the byte count sets the page orientation.
                float totalTextBytesCount = 0;
                float totalDgvColWidth = 0;
                Dictionary<string, float> realColWidths = new Dictionary<string, float>(this.visibleColIndexs.Count);
                DataGridViewColumn dgvColTemp = null;
                foreach (var visibleColInex in this.visibleColIndexs)
                {
                    dgvColTemp = this.dgv.Columns[visibleColInex.Key];
                    realColWidths[visibleColInex.Key] = dgvColTemp.Width;
                    totalDgvColWidth += realColWidths[visibleColInex.Key];
                    //caculate the text bytes count.
                    totalTextBytesCount += string.IsNullOrEmpty(dgvColTemp.HeaderText) ? 0 : GetBytesCount(dgvColTemp.HeaderText);
                }
                //为 wod 表格设置单元格宽度。按比例设置，总宽度为 pdf 的宽度
                foreach (var visibleColInex in this.visibleColIndexs)
                {
                    // Walks the Word columns from the first one to find the column whose 1-based
                    // Index equals the mapped number.
                    var wordCol = this.wTable.Columns.First;
                    while (wordCol != null)
                    {
                        if (wordCol.Index == visibleColInex.Value)
                        {
                            break;
                        }
                        wordCol = wordCol.Next;
                    }

                    wordCol.PreferredWidthType = word::WdPreferredWidthType.wdPreferredWidthPercent;
                    // Each column gets its share of the total grid width as a percentage; e.g.
                    // grid widths 100 and 300 give 25% and 75%.
                    wordCol.PreferredWidth = realColWidths[visibleColInex.Key] / totalDgvColWidth * 100;
                }
                // calc the bytes length，the content is 31 ,and the A4 prog width is 47,mybe adujst to landscape.
                if (totalTextBytesCount > 60)
                {
                    // Header texts totalling more than 60 byte units switch the page to landscape.
                    // For example, ten six-letter ASCII headers total exactly 60 and stay
                    // portrait, while three headers of 11 Chinese characters each give 66.
                    this.wDoc.PageSetup.Orientation = word::WdOrientation.wdOrientLandscape;//be landscape.
                }

            }
            // Writes this column's header text into its mapped cell of row 1.
            this.wTable.Rows[1].Cells[visibleColIndexs[column.Name]].Range.Text = column.HeaderText;
        }



        /// <summary>
        /// Hidden grid rows are skipped, which matches a table sized from the visible row count.
        /// </summary>
        void IFileBuilder.BuildDataRow(DataGridViewRow row)
        {
            if (!row.Visible)
            {
                return;
            }
            // The first visible row goes to Word row 2 below the header and each later one to the
            // next row; e.g. the third visible row lands on row 4.
            if (this.dataRowIndexInWordTable == -1)
            {
                this.dataRowIndexInWordTable = 2; //first data row
            }
            else
            {
                this.dataRowIndexInWordTable++;
            }
            var wRow = this.wTable.Rows[this.dataRowIndexInWordTable];
            word::Cell wCell = null;
            string content = "";
            object value = null;
            // UI culture names starting with zh get Chinese yes/no words for boolean cells; every
            // other culture gets English.
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            bool isChina = culture.StartsWith("zh");
            foreach (var visibleColInex in this.visibleColIndexs)
            {
                // FormattedValue carries the grid's display formatting into the document; a null
                // value becomes an empty string through Convert.ToString.
                value = row.Cells[visibleColInex.Key].FormattedValue;
                if (value is bool)
                {
                    content = (bool)value ? (isChina ? "是" : "Yes") : (isChina ? "否" : "No");
                }
                else
                {
                    content = Convert.ToString(value);
                }
                wCell = wRow.Cells[visibleColInex.Value]; //Get the table cell that located at certain row and certain col
                wCell.Range.Text = content;
            }
        }

        /// <summary>
        /// Appends one new bold row only when statRow has a key for at least one exported column.
        /// Keys for other columns are ignored, and exported columns without a key stay blank. Each
        /// call that qualifies adds another row at the end of the table.
        /// </summary>
        void IFileBuilder.BuildStatRow(System.Collections.Generic.IDictionary<string, object> statRow)
        {
            word::Row wRow = null;
            word::Cell wCell = null;
            string content;
            foreach (var visibleColInex in this.visibleColIndexs)
            {
                if (statRow.ContainsKey(visibleColInex.Key))
                {
                    if (wRow == null)
                    {
                        object missing = System.Reflection.Missing.Value;
                        wRow = wTable.Rows.Add(ref missing);
                    }
                    content = Convert.ToString(statRow[visibleColInex.Key]);
                    wCell = wRow.Cells[visibleColInex.Value];
                    wCell.Range.Font.Bold = 1;
                    wCell.Range.Text = content;
                }
            }
        }

        void IFileBuilder.Save(string fileName)
        {
            // The path reaches HSWord.SaveAs with its extension removed; e.g. report.pdf becomes
            // report in the same folder.
            HSWord.SaveAs(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetFileNameWithoutExtension(fileName)), this.wDoc);
            // Closes the document and Word; the fields are then cleared, so the builder needs Init
            // again before any further use.
            HSWord.CloseDocument(this.wDoc, this.wApp);
            this.wDoc = null;
            this.wApp = null;
            // Two collect-and-finalize passes let the runtime release the COM wrappers of the
            // dropped Word objects.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// Counts each character outside the 0x00 to 0xFF range as two units and every other
        /// character as one; e.g. two Chinese characters followed by ID give 2+2+1+1 = 6.
        /// </summary>
        private int GetBytesCount(string str)
        {
            int count = 0;
            foreach (char C in str)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(C.ToString(), @"[^\x00-\xff]"))   //修改后的匹配中文正则表达式
                {
                    count += 2;
                }
                else
                {
                    count += 1;
                }
            }

            return count;
        }


        /// <returns>default is center</returns>
        private word::WdParagraphAlignment GetWordAlignParagraphCenter(Alignment align)
        {
            // Left, Center and Right map one to one onto Word paragraph alignments.
            switch (align)
            {
                case Alignment.Left:
                    return word::WdParagraphAlignment.wdAlignParagraphLeft;
                case Alignment.Center:
                    return word::WdParagraphAlignment.wdAlignParagraphCenter;
                case Alignment.Right:
                    return word::WdParagraphAlignment.wdAlignParagraphRight;
            }
            return word::WdParagraphAlignment.wdAlignParagraphCenter;

        }


        /// <summary>
        /// Copies the family name, size and colour, plus the bold, italic, strikeout and underline
        /// flags, from the drawing font onto the Word font, and returns that same Word font object.
        /// </summary>
        private word::Font SetWordFont(word::Font wordFont, System.Drawing.Font font, System.Drawing.Color color, bool bold)
        {
            wordFont.Name = font.FontFamily.Name;
            wordFont.Size = font.Size;
            wordFont.Color = GetWordColorByDrawColor(color);

            wordFont.Bold = font.Bold ? 1 : 0;
            wordFont.Italic = font.Italic ? 1 : 0;
            wordFont.StrikeThrough = font.Strikeout ? 1 : 0;
            // Casting 1 to WdUnderline gives a single underline, and 0 gives none.
            wordFont.Underline = (word::WdUnderline)(font.Underline ? 1 : 0);
            return wordFont;
        }

        /// <summary>
        /// Matches eight named colours by equality and returns black for anything else.
        /// System.Drawing.Color equality also compares the colour's name, so a colour built from
        /// the same ARGB values as Red does not match and comes out black.
        /// </summary>
        private word::WdColor GetWordColorByDrawColor(System.Drawing.Color color)
        {

            if (color == System.Drawing.Color.Black)
            {
                return word::WdColor.wdColorBlack;
            }
            if (color == System.Drawing.Color.White)
            {
                return word::WdColor.wdColorWhite;
            }
            if (color == System.Drawing.Color.Red)
            {
                return word::WdColor.wdColorRed;
            }
            if (color == System.Drawing.Color.Green)
            {
                return word::WdColor.wdColorGreen;
            }
            if (color == System.Drawing.Color.Blue)
            {
                return word::WdColor.wdColorBlue;
            }
            if (color == System.Drawing.Color.Yellow)
            {
                return word::WdColor.wdColorYellow;
            }
            if (color == System.Drawing.Color.Orange)
            {
                return word::WdColor.wdColorOrange;
            }
            if (color == System.Drawing.Color.Gray)
            {
                // Gray is mapped to Word's 25% grey.
                return word::WdColor.wdColorGray25;
            }
            return word::WdColor.wdColorBlack;
        }
    }
}
