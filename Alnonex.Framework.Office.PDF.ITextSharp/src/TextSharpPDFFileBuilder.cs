/*
 * Renders a DataGridView as an iTextSharp PDF table, with optional title and footer paragraphs.
 * Init must run first: it records the visible non-button columns, sets an A4 page, creates empty
 * paragraph lists and loads the font. BuildHeader and BuildFooter queue paragraphs. The first
 * BuildColumnHeader call creates the table and may switch to a landscape page and a smaller font.
 * Later column-header, data-row and stat-row calls append cells in the key order of
 * visibleColIndexs, and the table wraps them into rows by column count. Save writes the headers,
 * the table and the footers, in that order, to the path given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using iTextSharp.text.exceptions;
using Alnonex.Framework.Office.DataGridViewExport;
using Header = Alnonex.Framework.Office.DataGridViewExport.Header;

namespace Alnonex.Framework.Office.PDF.ITextSharp.DataGridViewExport
{
    /// <summary>
    /// 文件导出
    /// </summary>
	/// <remarks>
	/// 依赖于itextsharp技术
	/// </remarks>
    internal sealed class TextSharpPDFFileBuilder : IFileBuilder
    {
        /// <summary>
        /// Read once per type from the PdfFontFile app setting. In the fallback path, the ",0"
        /// suffix selects the first face inside the TrueType collection file.
        /// </summary>
        private static readonly string fontName = System.Configuration.ConfigurationManager.AppSettings["PdfFontFile"] ?? "/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc,0";
        private IFileBuilder fileBuilder = null;//内部绘制PDF的对象
        private Document document = null;
        private PdfWriter writer = null;
        private PdfPTable table = null;
        private string filepath = null;
        private BaseFont baseFont = null;//文本字体
        private Rectangle pageSize = null;
        private List<Paragraph> headers = null;
        private List<Paragraph> footers = null;
        /// <summary>
        /// Applies to header, data and stat cells; it drops to 9 when the page is rotated to
        /// landscape.
        /// </summary>
        private float fontSize = 10;//文本大小
        private DataGridView dgv = null;
        /// <summary>
        /// Maps a column Name to its position among the included columns. Its key order decides
        /// both the width order and the order cells are added.
        /// </summary>
        Dictionary<string, int> visibleColIndexs = new Dictionary<string, int>();//可见列的索引值

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="dgv"></param>
        internal TextSharpPDFFileBuilder(DataGridView dgv)
        {
            this.dgv = dgv;
            this.filepath = string.Empty;
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="fileName"></param>
        internal TextSharpPDFFileBuilder(DataGridView dgv, string fileName)
        {
            this.dgv = dgv;
            this.filepath = fileName;
        }

        #region IFileBuilder 成员
        /// <summary>
        /// 初始化
        /// </summary>
        void IFileBuilder.Init()
        {
            // The counter advances only for included columns. With A visible, B hidden, C a button
            // column and D visible, the result is A=0 and D=1.
            int visibleColumnIndex = 0;
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Visible && !(column is DataGridViewButtonColumn))
                {
                    visibleColIndexs[column.Name] = visibleColumnIndex;
                    visibleColumnIndex++;
                }
            }
            pageSize = PageSize.A4;
            headers = new List<Paragraph>();
            footers = new List<Paragraph>();
            // IDENTITY_H gives horizontal Unicode encoding. Passing true embeds the font, so wide
            // (for example CJK) characters render in the PDF.
            baseFont = BaseFont.CreateFont(fontName, BaseFont.IDENTITY_H, true);
        }
        /// <summary>
        /// 生成表头
        /// </summary>
        /// <param name="header"></param>
        void IFileBuilder.BuildHeader(Header header, int index)
        {
            // A header paragraph holds the text, a line break and then a space chunk.
            Paragraph pg = new Paragraph();
            pg.Font = SetStyleFont(header.Font, header.Color, true);
            pg.Alignment = GetAlignParagraphCenter(header.Align);
            Chunk text = new Chunk(header.Text, pg.Font);
            pg.Add(text);
            pg.Add(Chunk.Newline);
            pg.Add(new Chunk(" ", pg.Font));  //添加新的空行,使文字向下顺延
            headers.Add(pg);
        }
        /// <summary>
        /// 生成脚注
        /// </summary>
        /// <param name="footer"></param>
        void IFileBuilder.BuildFooter(Footer footer,int index)
        {
            // The leading line break puts vertical space between the table above and the footer
            // text.
            Paragraph pa = new Paragraph();
            pa.Font = SetStyleFont(footer.Font, footer.Color, true);
            pa.Alignment = GetAlignParagraphCenter(footer.Align);
            Chunk text = new Chunk(footer.Text, pa.Font);
            pa.Add(Chunk.Newline);
            pa.Add(text);
            pa.Add(Chunk.Newline);
            footers.Add(pa);
        }
        /// <summary>
        /// 生成列头
        /// </summary>
        /// <param name="column"></param>
        void IFileBuilder.BuildColumnHeader(DataGridViewColumn column)
        {
            // Hidden and button columns add no cell, so the number of header cells matches the
            // table's column count.
            if(!visibleColIndexs.ContainsKey(column.Name))
            {
                return;
            }
            // The table is created lazily here. BuildDataRow and BuildStatRow add cells to it
            // directly, so a column-header call for an included column has to come before them.
            if (table == null)
            {
                table = new PdfPTable(visibleColIndexs.Count);
                int totalcharacter = 0;
                float totalWidth = 0;
                float[] widths = new float[visibleColIndexs.Count];//每列宽度
                for (int i = 0; i < visibleColIndexs.Count; i++)
                {
                    // Each column is looked up by the key at position i, so widths follow the same
                    // order as the cells.
                    DataGridViewColumn dataGridViewColumn = dgv.Columns[visibleColIndexs.Keys.ElementAt(i)];
                    //宽度集合
                    widths[i] = dataGridViewColumn.Width;
                    totalWidth += widths[i];
                    //计算表头的宽度
                    totalcharacter += string.IsNullOrEmpty((dataGridViewColumn).HeaderText) ? 0 : GetBytesCount((dataGridViewColumn).HeaderText);
                }
                //设置文字大小
                if (totalcharacter > 60)
                {
                    // Rotate swaps width and height. This only takes effect because Save creates
                    // the Document from pageSize later.
                    pageSize = pageSize.Rotate();
                    fontSize = 9;//表头字符数大于60 使用横向纸张（A4） 和 小号字体
                }
                table.WidthPercentage = 100;
                //设置列的宽度集合
                table.SetWidths(widths);
                table.DefaultCell.BorderWidth = 1;//设置表格的边框宽度
                table.DefaultCell.Padding = 1; //设置表格与内容的距离
                table.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;//内容居中
            }

            // The header cell uses the current fontSize, so the reduction above applies from the
            // first header cell onward.
            Chunk colText = new Chunk(column.HeaderText, new Font(baseFont, fontSize));
            Phrase pCol = new Phrase(colText);
            table.AddCell(pCol);
        }
        /// <summary>
        /// 生成数据
        /// </summary>
        /// <param name="row"></param>
        void IFileBuilder.BuildDataRow(DataGridViewRow row)
        {
            // Hidden rows add no cells, so the table stays column-aligned.
            if (!row.Visible)
            {
                return;
            }
            string value = "";

            object cellValue = null;
            // UI culture decides the language of boolean text, for example "zh-CN" gives 是/否 and
            // anything else Yes/No.
            string cultureName = Thread.CurrentThread.CurrentUICulture.Name;
            bool isChinese = cultureName.StartsWith("zh");
            foreach (KeyValuePair<string, int> item in visibleColIndexs)
            {
                // The cell's formatted (display) value is used rather than its raw value.
                cellValue = row.Cells[item.Key].FormattedValue;
                if (cellValue is bool)
                {
                    // Boolean values from check box columns are written as empty cells.
                    if (row.DataGridView.Columns[item.Key] is DataGridViewCheckBoxColumn)
                    {
                        value = "";
                    }
                    else
                    {
                        value = (bool)cellValue ? (isChinese ? "是" : "Yes") : (isChinese ? "否" : "No");
                    }
                }
                else
                {
                    // Convert.ToString returns an empty string for null, so empty cells still add
                    // a cell and keep the row aligned.
                    value = Convert.ToString(cellValue);
                }
                Chunk rowValue = new Chunk(value, new Font(baseFont, fontSize));
                Phrase pRowValue = new Phrase(rowValue);
                table.AddCell(pRowValue);
            }
        }
        /// <summary>
        /// 生成统计所有行
        /// </summary>
        /// <param name="statRow"></param>
        void IFileBuilder.BuildStatRow(IDictionary<string, object> statRow)
        {
            // Adds one bold cell per included column. Columns missing from statRow get a single
            // space, so the row stays full width.
            foreach (KeyValuePair<string, int> item in visibleColIndexs)
            {
                string value;
                if(statRow.ContainsKey(item.Key))
                {
                    value = Convert.ToString(statRow[item.Key]);
                }
                else
                {
                    value = " ";
                }
                Chunk ch = new Chunk(value, new Font(baseFont, fontSize, Font.BOLD));
                Phrase pg = new Phrase(ch);
                table.AddCell(pg);
            }
        }
        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="fileName"></param>
        void IFileBuilder.Save(string fileName)
        {
            // The Document is built only here, so it picks up any landscape rotation chosen during
            // column-header building.
            document = new Document(pageSize);
            // FileMode.Create replaces an existing file at the path.
            writer = PdfWriter.GetInstance(document, new FileStream(filepath, FileMode.Create));
            try
            {
                document.Open();
                foreach (Paragraph pc in headers)
                {
                    document.Add(pc);
                }
                document.Add(table);
                foreach (Paragraph pc in footers)
                {
                    document.Add(pc);
                }
            }
            catch (InvalidPdfException ex)
            {
                throw ex;
            }
            catch (DocumentException ex)
            {
                throw ex;
            }
            finally
            {
                // Both are closed in finally, so close is attempted even when adding content
                // throws.
                document.Close();
                writer.Close();
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 设置字体样式
        /// </summary>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="bold"></param>
        /// <returns></returns>
        private Font SetStyleFont(System.Drawing.Font font,System.Drawing.Color color,bool bold)
        {
            // Size and RGB come from the System.Drawing font and color; alpha is dropped. Style
            // flags are combined with OR, so bold plus italic gives BOLD|ITALIC.
            Font setFont = new Font(baseFont);
            setFont.Size = font.Size;
            setFont.SetColor(color.R,color.G,color.B);
            int fontstyle=0;
            if (font.Bold) fontstyle|=iTextSharp.text.Font.BOLD;
            if(font.Italic)fontstyle|=iTextSharp.text.Font.ITALIC;
            if(font.Underline)fontstyle|=iTextSharp.text.Font.UNDERLINE;
            setFont.SetStyle(fontstyle);
            return setFont;
        }
        /// <summary>
        /// 得到表头的文字对其方式
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        private int GetAlignParagraphCenter(Alignment align)
        {
            // Close maps to left, Centre to center and Far to right. Any other value falls back to
            // center.
            switch(align)
            {
                case Alignment.Close:
                    return Element.ALIGN_LEFT;
                case Alignment.Centre:
                    return Element.ALIGN_CENTER;
                case Alignment.Far:
                    return Element.ALIGN_RIGHT;
                default:
                    return Element.ALIGN_CENTER;
            }
        }
       /// <summary>
       /// 得到表头文字的总宽度
       /// </summary>
       /// <param name="str"></param>
       /// <returns></returns>
        private int GetBytesCount(string str)
        {
            int count = 0;
            foreach (char ch in str)
            {
                // Any character outside \x00-\xFF counts as 2. For example, "名称ID" gives 2+2+1+1 =
                // 6.
                if (Regex.IsMatch(ch.ToString(), @"[^\x00-\xFF]"))//全角字符
                    count += 2;
                else
                    count++;
            }
            return count;
        }
        #endregion
    }
}
