/*
 * Exports a DataGridView to PDF. The base export class drives a PDFFileBuilder, which lays the
 * grid out in a Word document and converts it on save.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using MSword = Microsoft.Office.Interop.Word;
namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    public class PDFExportProvider : ExportProviderBase
    {

        public PDFExportProvider(DataGridView dgv, string fileName, List<Header> headers, List<Footer> footers)
            : base(dgv, fileName, headers, footers)
        {
            fileBuilder = new PDFFileBuilder(dgv);
        }
    }
}
