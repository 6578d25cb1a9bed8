/*
 * Exports a DataGridView to an .xlsx workbook by giving the base export class an
 * XLSXExcelFileBuilder, which builds on the Excel file builder.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    public class XLSXExcelExportProvider : ExportProviderBase
    {

        public XLSXExcelExportProvider(DataGridView dgv, string fileName, List<Header> headers, List<Footer> footers)
            : base(dgv, fileName, headers, footers)
        {
            this.fileBuilder = new XLSXExcelFileBuilder(dgv);
        }
    }
}
