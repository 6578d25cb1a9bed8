/*
 * Connects the grid export provider to the iTextSharp PDF builder. The constructor passes the
 * grid, file name, headers and footers to the base constructor, then assigns a
 * TextSharpPDFFileBuilder created from the same grid and file name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;

namespace Alnonex.Framework.Office.PDF.ITextSharp.DataGridViewExport
{
    /// <summary>
    /// PDF导出模块
    /// </summary>
    /// <remarks>
	/// 依赖于itextsharp技术
	/// </remarks>
    public class TextSharpPDFExportProvider : ExportProviderBase, IExportProvider
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="dgv">导出控件</param>
        /// <param name="fileName">文件名</param>
        /// <param name="headers">表头</param>
        /// <param name="footers">表尾</param>
        public TextSharpPDFExportProvider(DataGridView dgv, string fileName, List<Header> headers, List<Footer> footers)
            : base(dgv, fileName, headers, footers)
        {
            // The builder receives only the grid and the file name, not the header or footer
            // lists.
            fileBuilder = new Alnonex.Framework.Office.PDF.ITextSharp.DataGridViewExport.TextSharpPDFFileBuilder(dgv, fileName);
        }
    }
}
