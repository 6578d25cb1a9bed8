/*
 * Builds the .xlsx export provider: the grid, file name, header and footer lists go to
 * ExportProviderBase, and fileBuilder gets an NPOI builder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;

namespace Alnonex.Framework.Office.Excel.NPOI.DataGridViewExport
{
    /// <summary>
    /// Excel 2007导出功能提供类
    /// </summary>
    public class NPOIXLSXExcelExportProvider : ExportProviderBase, IExportProvider
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="fileName"></param>
        /// <param name="headers"></param>
        /// <param name="footers"></param>
        public NPOIXLSXExcelExportProvider(DataGridView dgv, String fileName, List<Header> headers, List<Footer> footers)
            : base(dgv, fileName, headers, footers)
        {
            // The builder is given the same grid, so it reads the same columns and rows.
            this.fileBuilder = new NPOIXLSXExcelFileBuilder(dgv);
        }
    }
}
