/*
 * Exports a DataGridView to a Word document by giving the base export class a WordFileBuilder,
 * which writes the grid through Word interop.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using word = Microsoft.Office.Interop.Word;
namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    public class WordExportProvider : ExportProviderBase
    {

        public WordExportProvider(DataGridView dgv, string fileName, List<Header> headers, List<Footer> footers)
            : base(dgv, fileName, headers, footers)
        {
            this.fileBuilder = new WordFileBuilder(dgv);
        }



    }
}
