/*
 * Wraps an Excel interop Application and Workbook. The constructor starts a hidden Excel and opens
 * an existing file. The instance can then replace delimited text across all sheets, save, print or
 * export to PDF, and CloseDocument closes the workbook and quits Excel. Two static helpers each
 * run a full open, act and close cycle on their own Excel instance: one converts a file to PDF and
 * reports success, and the other replaces text and saves a copy.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace Alnonex.Framework.Office.Microsoft
{
    public class HSExcel
    {
        /// <summary>
        /// Set by the constructor and cleared by CloseDocument; after that, the instance methods
        /// that use WorkBook would fail.
        /// </summary>
        private Excel::Workbook wBook;
        private Excel::Application eApp;

        public Excel::Workbook WorkBook
        {
            set { this.wBook = value; }
            get { return this.wBook; }
        }
        public Excel::Application Application
        {
            set { this.eApp = value; }
            get { return this.eApp; }
        }

        public HSExcel(string filePath)
        {
            this.CreateNewExcelDocument(filePath);
        }

        /// <summary>
        /// Opens the file at templateName as an existing workbook rather than creating a blank one.
        /// </summary>
        public void CreateNewExcelDocument(string templateName)
        {
            object missing = Type.Missing;
            this.Application = new Excel::Application();
            this.Application.Visible = false;
            try
            {
                this.WorkBook = this.Application.Workbooks.Open(templateName, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                // A failed Open quits the started Excel instance, so no hidden Excel stays running.
                this.Application.Quit();
                this.Application = null;
                throw;
            }
        }

        /// <summary>
        /// 关闭课件object
        /// </summary>
        public void CloseDocument(bool isSave)
        {
            // Each part is closed only if it is still set, so a second call does nothing but the
            // garbage collection passes; isSave decides whether workbook changes are written.
            object Missing = Type.Missing;
            if (WorkBook != null)
            {
                this.WorkBook.Close(isSave, Missing, Missing);//是否保存，两个选项都是默认
                this.WorkBook = null;
            }
            if (Application != null)
            {
                this.Application.Quit();
                this.Application = null;
            }
            // Two collect-and-finalize passes let the runtime release the COM wrappers of the
            // closed objects.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// 将Excel文件另存为PDF格式文件
        /// </summary>
        /// <param name="targetPath">要另存成的PDF格式文件的路径</param>
        public void ExcelConvertPdf(string targetPath)
        {
            Excel.XlFixedFormatType paramExportFormat = Excel.XlFixedFormatType.xlTypePDF;
            object paramMissing = Type.Missing;
            // Exports the whole workbook at standard quality, with document properties included
            // and print areas honoured because IgnorePrintAreas is false.
            this.WorkBook.ExportAsFixedFormat(paramExportFormat, targetPath, Excel.XlFixedFormatQuality.xlQualityStandard, true, false, paramMissing, paramMissing, paramMissing, paramMissing);
        }



        /// <summary>
        /// Delimiters put around each key before searching; they persist between calls.
        /// </summary>
        public string BeginStr { set; get; }
        public string EndStr { set; get; }
        /// <summary>
        /// Stores the delimiters, then replaces each key in turn; e.g. BeginStr {, EndStr } and key
        /// Name replace every {Name} with that key's value.
        /// </summary>
        public void ReplaceText(Dictionary<string, string> texts, string BeginStr, string EndStr)
        {
            this.BeginStr = BeginStr;
            this.EndStr = EndStr;
            foreach (string key in texts.Keys)
            {
                this.ReplaceText(key, texts[key]);
            }
        }

        /// <summary>
        /// Called on its own, it uses the delimiters from the last dictionary call; null delimiters
        /// concatenate as empty strings, so the key is searched for bare.
        /// </summary>
        public void ReplaceText(string strOld, string strNew)
        {
            strOld = this.BeginStr + strOld + this.EndStr;
            // Excel sheets are 1-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= this.WorkBook.Sheets.Count; i++)
            {
                Excel.Worksheet sht = (Excel.Worksheet)this.WorkBook.Sheets[i];
                sht.Cells.Replace(strOld, strNew, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }

        }

        /// <summary>
        /// Saves with Excel's default format for the new path and leaves the access mode unchanged.
        /// </summary>
        public void SaveAs(string newFilePath)
        {
            this.WorkBook.SaveAs(newFilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public void Print()
        {
            System.Reflection.Missing miss = System.Reflection.Missing.Value;
            // Every print option is left to Excel's default.
            this.WorkBook.PrintOutEx(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }
        /// <summary>
        /// Returns true only when both the open and the export complete; any exception in them is
        /// swallowed and reported as false. The finally block closes the workbook and quits Excel
        /// on either path.
        /// </summary>
        public static bool ExcelConvertPdf(string sourcePath, string targetPath)
        {
            Excel.XlFixedFormatType paramExportFormat = Excel.XlFixedFormatType.xlTypePDF;
            bool result = false;
            object paramMissing = Type.Missing;
            //Create COM Objects
            //you need add the Reference to Microsoft.Office.Interop.Excel assembly.
            Excel.Application appExcel = null;
            Excel.Workbook wbExcel = null;

            try
            {
                appExcel = new Excel.Application();
                object target = targetPath;
                wbExcel = appExcel.Workbooks.Open(sourcePath, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing);
                wbExcel.ExportAsFixedFormat(paramExportFormat, target, Excel.XlFixedFormatQuality.xlQualityStandard, true, false, paramMissing, paramMissing, paramMissing, paramMissing);
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (wbExcel != null)
                {
                    wbExcel.Close(true, paramMissing, paramMissing);
                    wbExcel = null;
                }
                if (appExcel != null)
                {
                    appExcel.Quit();
                    appExcel = null;
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return result;

        }

        /// <summary>
        /// Opens filePath in its own hidden Excel, replaces strOld with strNew on each sheet, saves
        /// the result as newFilePath and quits Excel. The source workbook is closed without saving.
        /// A sheet whose replace fails is skipped, and the remaining sheets are still processed.
        /// </summary>
        public static void ExcelReplace(string filePath, string strOld, string strNew, string newFilePath)
        {
            Excel.Application app = new Excel.Application();
            app.Visible = false;
            string FileName = filePath;
            Excel.Workbook excelDoc = app.Workbooks._Open(FileName, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value);

            Excel.Worksheet sht = (Excel.Worksheet)excelDoc.Sheets[1];

            int sheetCount = excelDoc.Sheets.Count;
            for (int i = 1; i <= sheetCount; i++)//添加try-catch
            {
                try
                {
                    sht = (Excel.Worksheet)excelDoc.Sheets[i];
                    sht.Cells.Replace(strOld, strNew, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing);
                }
                catch { }
            }

            excelDoc.SaveAs(newFilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // COM references are released in the order sheet, workbook, application, each once it
            // is no longer used.
            NAR(sht);
            excelDoc.Close(false, Type.Missing, Type.Missing);
            NAR(excelDoc);
            app.Quit();
            NAR(app);
            GC.Collect();
        }
        /// <summary>
        /// Releases the runtime wrapper of a COM object and ignores any error, such as one raised
        /// for an argument that is not a COM object.
        /// </summary>
        private static void NAR(object o)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch { }
            finally
            {
                o = null;
            }
        }

    }
}
