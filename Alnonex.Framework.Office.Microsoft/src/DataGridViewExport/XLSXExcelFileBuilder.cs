/*
 * Produces an .xlsx file in two passes. Every build call goes unchanged to an inner
 * ExcelFileBuilder, whose Save writes a temp workbook. Save here then reopens that file in hidden
 * Excel, writes back the cell contents the inner builder listed in largeCellIndexContents, and
 * saves in Open XML format at the target path. The temp file is deleted whether or not these steps
 * succeed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using System.IO;
using excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    sealed class XLSXExcelFileBuilder : IFileBuilder
    {
        IFileBuilder fileBuilder;
        DataGridView dgv;
        internal XLSXExcelFileBuilder(DataGridView dgv)
        {
            this.dgv = dgv;
            this.fileBuilder = new ExcelFileBuilder(dgv);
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
            string tempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());
            this.fileBuilder.Save(tempFile);
            HSExcel excel = null;
            try
            {
                // The .xls extension is added after the inner save, which received the bare GUID
                // path.
                tempFile += ".xls";
                excel = new HSExcel(tempFile);
                excel.Application.Visible = false;
                //格式化样式
                if (excel.WorkBook.Sheets.Count != 1)
                {
                    // Any sheet count other than one ends Save early without writing the target
                    // file, while the finally block still deletes the temp file.
                    return;
                }
                ExcelFileBuilder fileBulder = this.fileBuilder as ExcelFileBuilder;
                // Each key holds a row and a column as passed to Cells, and each value is written
                // back into that cell of the first sheet.
                if (fileBulder.largeCellIndexContents.Count > 0)
                {
                    excel::Worksheet worksheet = excel.WorkBook.Sheets[1] as excel::Worksheet;
                    worksheet.Activate();//激活当前Sheet，这条语句必须要有否则会失败。
                    excel::Range range;
                    foreach (var kp in fileBulder.largeCellIndexContents)
                    {
                        range = worksheet.Cells[kp.Key.Key, kp.Key.Value] as excel::Range;
                        range.set_Value(Missing.Value, kp.Value);

                    }
                }

                // The target path loses its extension before SaveAs; e.g. report.xlsx becomes
                // report in the same folder.
                fileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetFileNameWithoutExtension(fileName));
                // Alerts are turned off during the save so that prompts, such as one about
                // replacing an existing file, do not block the hidden Excel.
                excel.Application.DisplayAlerts = false;
                excel.WorkBook.SaveAs(fileName, excel::XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, Type.Missing, Type.Missing, excel::XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                excel.Application.DisplayAlerts = true;
                excel.CloseDocument(false);
                excel = null;
            }
            catch
            {
                // On failure Excel is closed without saving, and the exception is rethrown to the
                // caller.
                if (excel != null)
                {
                    excel.CloseDocument(false);
                    excel = null;
                }
                throw;
            }
            finally
            {
                // The temp delete runs on every exit path, and any error it raises is ignored.
                try
                {
                    FileInfo tempFileInfo = new FileInfo(tempFile);
                    tempFileInfo.Delete();
                }
                catch
                {
                }
            }
        }
    }
}
