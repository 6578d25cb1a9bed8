/*
 * Produces a PDF by passing every build call unchanged to an inner WordFileBuilder and converting
 * that builder's output on save. Save first has the inner builder write to a temp path, then hands
 * that file to a converter. The temp file is deleted only when conversion reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    sealed class PDFFileBuilder : IFileBuilder
    {
        IFileBuilder fileBuilder;
        internal PDFFileBuilder(DataGridView dgv)
        {
            this.fileBuilder = new WordFileBuilder(dgv);
        }

        void IFileBuilder.Init()
        {
            this.fileBuilder.Init();


        }

        void IFileBuilder.BuildHeader(Header header, int index)
        {
            this.fileBuilder.BuildHeader(header, index);
        }

        void IFileBuilder.BuildFooter(Footer footer, int index)
        {
            this.fileBuilder.BuildFooter(footer, index);
        }

        void IFileBuilder.BuildColumnHeader(DataGridViewColumn column)
        {
            this.fileBuilder.BuildColumnHeader(column);
        }



        void IFileBuilder.BuildDataRow(DataGridViewRow row)
        {
            this.fileBuilder.BuildDataRow(row);
        }



        void IFileBuilder.BuildStatRow(System.Collections.Generic.IDictionary<string, object> statRow)
        {
            this.fileBuilder.BuildStatRow(statRow);
        }

        void IFileBuilder.Save(string fileName)
        {
            // A new GUID under the system temp folder gives each export its own temp name, with no
            // extension yet.
            string tempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());
            this.fileBuilder.Save(tempFile);

            bool isConvertSuccess = false;
            if (this.fileBuilder is WordFileBuilder)
            {
                // The extension is added only after the inner save, so the converter gets the name
                // with .doc while the save call got it without one.
                tempFile += ".doc";
                isConvertSuccess = HSWord.WordConvertPdf(tempFile, fileName);
            }
            else if (this.fileBuilder is ExcelFileBuilder)
            {
                tempFile += ".xls";
                isConvertSuccess = HSExcel.ExcelConvertPdf(tempFile, fileName);
            }
            else
            {

                // A builder of any other type stops the export with an exception before any
                // conversion.
                throw new Exception("Can't support the file format.");
            }

            // After a failed conversion the temp file is kept; after a successful one a failed
            // delete is ignored, so the export still completes.
            if (isConvertSuccess)
            {
                try
                {
                    System.IO.FileInfo tempFileInfo = new System.IO.FileInfo(tempFile);
                    tempFileInfo.Delete();
                }
                catch
                {

                }
            }

        }
    }
}
