/*
 * Runs Word through COM automation. The constructor starts a hidden Word instance and adds a
 * document based on a template path, and keeps the document and application in two fields that the
 * instance methods then use. ReplaceText fills delimited placeholders, Print and WordConvertPdf
 * output the document, SaveAs writes it to a file, and CloseDocument closes it, quits Word and
 * clears both fields. After CloseDocument, the methods that read those fields need a new
 * CreateNewWordDocument call first. The static overloads take the document and application as
 * arguments, and the static WordConvertPdf opens, exports and closes its own Word instance in one
 * call.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Alnonex.Framework.Office.Microsoft
{
    /// <summary>
    /// 处理Word的相关操作
    /// </summary>
    public class HSWord
    {

        /// <summary>
        /// Word文档
        /// </summary>
        private global::Microsoft.Office.Interop.Word.Document wDoc;

        /// <summary>
        /// Word应用
        /// </summary>
        private global::Microsoft.Office.Interop.Word.Application wApp;


        /// <summary>
        /// 当前Word文档
        /// </summary>
        public Document Document
        {
            get
            {
                return wDoc;
            }
            set
            {
                wDoc = value;
            }
        }


        /// <summary>
        /// 当前Word程序
        /// </summary>
        public global::Microsoft.Office.Interop.Word.Application Application
        {
            get
            {
                return wApp;
            }
            set
            {
                wApp = value;
            }
        }

        /// <summary>
        /// Word is started during construction, and any creation failure is thrown from the
        /// constructor. filePath is used as the template for Documents.Add, so the result is a new
        /// document based on that file, not the file itself opened for editing.
        /// </summary>
        public HSWord(string filePath)
        {
            this.CreateNewWordDocument(filePath);
        }

        /// <summary>
        /// 创建新的Word文档
        /// </summary>
        /// <param name="templateName">模板文件名</param>
        public bool CreateNewWordDocument(string templateName)
        {
            try 
            {   
                // The fields are passed by ref, and the static overload writes them only after Add
                // succeeds, so on failure they keep their previous values.
                return CreateNewWordDocument(templateName,ref wDoc,ref wApp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 创建新的Word文档
        /// </summary>
        /// <param name="templateName">模板文件名</param>
        public static bool CreateNewWordDocument(string templateName, ref global::Microsoft.Office.Interop.Word.Document wDoc, ref global::Microsoft.Office.Interop.Word.Application WApp)
        {
            // Word is started through its COM class ID, so each call launches a separate instance
            // that CloseDocument ends.
            global::Microsoft.Office.Interop.Word.Application wordApp = (global::Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(typeof(global::Microsoft.Office.Interop.Word.Application));
            // The instance runs hidden with spelling and grammar checking as you type turned off,
            // so Word does not mark the document while it is edited from code.
            wordApp.Visible = false;
            wordApp.Caption = "";
            wordApp.Options.CheckSpellingAsYouType = false;   //检查自动拼写    
            wordApp.Options.CheckGrammarAsYouType = false;   //检查文法

            // Documents.Add takes its arguments by ref as object, so each one is boxed into a
            // local first; in order they are template path, create-as-template (false), blank
            // document type and document visibility (true), while the application itself stays
            // hidden.
            object templateFile = templateName;  
            object falseValue = false;
            object wdNewBlankDocument = WdNewDocumentType.wdNewBlankDocument;
            object trueValue = true;
            try
            {
                //创建文档对象
               global::Microsoft.Office.Interop.Word.Document newDoc= wordApp.Documents.Add(ref templateFile, ref falseValue, ref wdNewBlankDocument, ref trueValue);

               // The ref parameters are written only here, after Add has returned a document.
               wDoc = newDoc;
                WApp = wordApp;
                return true;
            }
            catch (Exception ex)
            {
                string errStr = string.Format("创建Word文档出错，错误原因：{0}", ex.Message);

                // The original exception is kept as the inner exception. A failed Add quits the
                // started Word instance, because it is not yet stored in the out parameters.
                object doNotSave = WdSaveOptions.wdDoNotSaveChanges;
                object missingValue = System.Type.Missing;
                wordApp.Quit(ref doNotSave, ref missingValue, ref missingValue);
                throw new Exception(errStr, ex);
            }
        }


        /// <summary>
        /// Word文档另存为
        /// </summary>
        /// <param name="fileName">文件存放物理位置</param>
        public bool SaveAs(string fileName)
        {
            try
            {
                // Works on the wDoc field, so it needs a document created earlier and not yet
                // closed.
                return SaveAs(fileName,wDoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Word文档另存为
        /// </summary>
        /// <param name="fileName">文件存放物理位置</param>
        public static bool SaveAs(string fileName, global::Microsoft.Office.Interop.Word.Document wDoc)
        {
            object fName = fileName;//另存文件的路径及文件名
            // wdFormatDocument writes the binary .doc format whatever extension fileName has.
            object fileFormat = WdSaveFormat.wdFormatDocument;//保存的格式

            // Word binds SaveAs arguments by position: lock comments, password, add to recent
            // files, write password, read-only recommended, embed TrueType fonts, save native
            // picture format, save forms data, save as AOCE letter, encoding, insert line breaks,
            // allow substitutions, line ending, add bidi marks. The local names therefore do not
            // describe the slot each value fills.
            object falseValue = false;
            object missingValue = System.Type.Missing;
            object isLock = false;
            object missing = System.Type.Missing;
            object writePassword = false;
            object readPassword = false;
            object ignoreReadOnly = true;
            object defalutData = false;
            object missingPrintValue = false;
            object missingCompatibility = System.Type.Missing; 
            object hasRoute = true;
            object doSend = false;
            object lineEndingType = WdLineEndingType.wdCRLF;
            object missingCharacterSet = true;
            try
            {
                wDoc.SaveAs(ref fName, ref fileFormat, ref falseValue, ref missingValue,
                          ref isLock, ref missing, ref writePassword, ref readPassword, ref ignoreReadOnly,
                    ref defalutData, ref missingPrintValue, ref missingCompatibility, ref hasRoute, ref doSend,
                    ref lineEndingType, ref missingCharacterSet);

                return true;
            }
            catch (Exception ex)
            {
                string errStr = string.Format("另存文件出错，错误原因：{0}", ex.Message);

                // The COM error is kept as the inner exception under a message that says the save
                // failed.
                throw new Exception(errStr, ex);               
            }

        }

        /// <summary>
        /// 关闭Document文档
        /// </summary>
        public void CloseDocument()
        {
            // This overload saves changes on close, through the two-argument static CloseDocument.
            CloseDocument(wDoc, wApp);
            wDoc = null;
            wApp = null;
            // Collection and finalization run twice so that wrappers no longer referenced release
            // their COM objects and Word can exit; the second round picks up objects that were
            // freed only by finalizers run in the first.
            System.GC.Collect();//垃圾回收  
            System.GC.WaitForPendingFinalizers();//挂起线程，直到所有进程都回收结束
            System.GC.Collect();//垃圾回收  
            System.GC.WaitForPendingFinalizers();//挂起线程，直到所有进程都回收结束
        }


        public void CloseDocument(bool isSave)
        {
            // true maps to wdSaveChanges and false to wdDoNotSaveChanges; clearing the fields and
            // the GC passes work as in the parameterless overload.
            CloseDocument(wDoc, wApp, isSave == true ? WdSaveOptions.wdSaveChanges : WdSaveOptions.wdDoNotSaveChanges);
            wDoc = null;
            wApp = null;
            System.GC.Collect();//垃圾回收  
            System.GC.WaitForPendingFinalizers();//挂起线程，直到所有进程都回收结束
            System.GC.Collect();//垃圾回收  
            System.GC.WaitForPendingFinalizers();//挂起线程，直到所有进程都回收结束
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        public static void CloseDocument(global::Microsoft.Office.Interop.Word.Document wDoc, global::Microsoft.Office.Interop.Word.Application WApp)
        {
            // Always saves changes.
            CloseDocument(wDoc, WApp, WdSaveOptions.wdSaveChanges);
        }

        public static void CloseDocument(global::Microsoft.Office.Interop.Word.Document wDoc, global::Microsoft.Office.Interop.Word.Application WApp,WdSaveOptions isSave)
        {
           
            // The same save option goes to both Close and Quit; on Quit it applies to any other
            // documents still open in that Word instance.
            object saveOption = isSave;
            object originalFormat = WdOriginalFormat.wdOriginalDocumentFormat;//关闭格式

            object routeDocument = false;

            try
            {
                // The null checks make a second instance CloseDocument call do nothing, because
                // the first one left both fields null.
                if (wDoc != null)
                {
                    wDoc.Close(ref saveOption, ref originalFormat, ref routeDocument);                    
                }
                if (WApp != null)
                {
                    WApp.Quit(ref saveOption, ref originalFormat, ref routeDocument); 
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


       

        /// <summary>
        /// 开始字符串
        /// </summary>
        public string BeginStr { get; set; }

        /// <summary>
        /// 结束字符串
        /// </summary>
        public string EndStr { get; set; }
        

        /// <summary>
        /// 替换
        /// </summary>
        public void ReplaceText(Dictionary<string, string> texts,string BeginStr ,string EndStr)
        {
            // The values are only stored on the properties; the matching below uses the
            // parameters, which have the same names.
            this.BeginStr = BeginStr;

            this.EndStr = EndStr;

           
             //选取当前文档
            Document ActDoc = wApp.ActiveDocument;  

            if (ActDoc.Paragraphs == null || ActDoc.Paragraphs.Count == 0) return;

            //循环所有段落
            foreach (Paragraph par in ActDoc.Paragraphs)
            {
                // For each paragraph, every key is wrapped as BeginStr + key + EndStr, trimmed,
                // escaped to match literally, and matched without case. With "{" and "}", key
                // "Name" also matches "{name}". A null BeginStr or EndStr simply adds nothing.
                foreach (string key in texts.Keys)
                {
                    string oldString = key;

                    string newString = texts[key];

                    //构造正在匹配的字符串
                    oldString = BeginStr + oldString + EndStr;

                    //搜索到的字符串位置集合
                    MatchCollection findMc = Regex.Matches(par.Range.Text, Regex.Escape(oldString.Trim()), RegexOptions.IgnoreCase);

                    //如果匹配的字符串个数大于0
                    if (findMc.Count > 0)
                    {
                        //前面替换造成的位置偏移
                        int offset = 0;

                        //循环所有搜索字符所在的位置
                        foreach (Match m in findMc)
                        {
                            try
                            {
                                // Match positions come from the paragraph text read before any
                                // replacement, so offset moves each later match by the total
                                // length change so far. For example, in "{a} and {a}" starting at
                                // position 100, replacing "{a}" with "x" changes offset to -2, and
                                // the second match at index 8 becomes 100+8-2=106, which is where
                                // it now sits.
                                object startIndex = par.Range.Start + m.Index + offset;
                                object endIndex = par.Range.Start + m.Index + m.Length + offset;


                                global::Microsoft.Office.Interop.Word.Range range = ActDoc.Range(ref startIndex, ref endIndex);

                                range.Text = newString;

                                // A null replacement counts as length 0.
                                offset += (newString == null ? 0 : newString.Length) - m.Length;

                            }
                            catch (Exception ex) 
                            {

                                string errStr = string.Format("另存文件出错，错误原因：{0}", ex.Message);

                                // Any COM failure stops the whole replacement and keeps the
                                // original as the inner exception; replacements already made stay
                                // in the document.
                                throw new Exception(errStr, ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            // Every one of the PrintOut arguments is Missing, so Word uses its default print
            // settings for the active document.
            Document ActDoc = wApp.ActiveDocument;

            object missing = System.Reflection.Missing.Value;

            ActDoc.PrintOut(ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
            ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
        }



        /// <summary>
        /// WORD转PDF
        /// </summary>
        /// <param name="targetPath">目标路径</param>
        public void WordConvertPdf(string targetPath)
        {
            // Exports the whole document content as PDF, optimized for print. from and to are
            // ignored because the range is the whole document. Document properties and IRM are
            // kept, bookmarks come from Word bookmarks, structure tags are included, missing fonts
            // are rendered as bitmaps and PDF/A is off. It reads the Document property and leaves
            // the document open.
            WdExportFormat pdf = WdExportFormat.wdExportFormatPDF;
            object _missing = System.Type.Missing;
            string strPath = targetPath;
            WdExportFormat exportFormat = pdf;
            bool openAfterExport = false;
            WdExportOptimizeFor optimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
            WdExportRange range = WdExportRange.wdExportAllDocument;
            int from = 0;
            int to = 0;
            WdExportItem item = WdExportItem.wdExportDocumentContent;
            bool includeDocProps = true;
            bool keepIRM = true;
            WdExportCreateBookmarks createBookmarks = WdExportCreateBookmarks.wdExportCreateWordBookmarks;
            bool docStructureTags = true;
            bool bitmapMissingFonts = true;
            bool useISO19005_1 = false;

            Document.ExportAsFixedFormat(strPath, exportFormat, openAfterExport,
                    optimizeFor, range, from, to, item, includeDocProps,
                    keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts,
                    useISO19005_1, ref _missing);
        }


        /// <summary>
        /// Word转pdf
        /// </summary>
        /// <param name="sourcePath">资源路径</param>
        /// <param name="targetPath">目标路径</param>
        public static bool WordConvertPdf(string sourcePath, string targetPath)
        {
            WdExportFormat pdf = WdExportFormat.wdExportFormatPDF;
            bool result;
            object missing = Type.Missing;

            // A separate Word instance is used for the conversion, and the finally block releases
            // it on both success and failure.
            global::Microsoft.Office.Interop.Word.Application wordApplication = (global::Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(typeof(global::Microsoft.Office.Interop.Word.Application));
            global::Microsoft.Office.Interop.Word.Document wordDocument = null;



            try
            {
                object sourceFile = sourcePath;

                
                string targetFile = targetPath;
                WdExportFormat exportFormat = pdf;
                bool openAfterExport = false;
                WdExportOptimizeFor optimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
                WdExportRange range = WdExportRange.wdExportAllDocument;
                int from = 0;
                int to = 0;
                WdExportItem item = WdExportItem.wdExportDocumentContent;
                bool includeDocProps = true;
                bool keepIRM = true;
                WdExportCreateBookmarks createBookmarks = WdExportCreateBookmarks.wdExportCreateWordBookmarks;
                bool docStructureTags = true;
                bool bitmapMissingFonts = true;
                bool useISO19005_1 = false;

                // Every Open option after the path is Missing, so Word's defaults apply.
                wordDocument = wordApplication.Documents.Open(ref sourceFile, ref missing, ref missing,ref missing, ref missing, ref missing, ref missing, ref missing,ref missing, ref missing, ref missing, ref missing, ref missing,ref missing, ref missing, ref missing);

                if (wordDocument != null)
                {
                    wordDocument.ExportAsFixedFormat(targetFile, exportFormat, openAfterExport, optimizeFor, range, from, to, item, includeDocProps, keepIRM, createBookmarks, docStructureTags, bitmapMissingFonts, useISO19005_1, ref missing);

            

                }
                // result is only ever set to true: a failure leaves the method as an exception
                // after cleanup, and a null document skips the export but still returns true.
                result = true;
            }
            finally
            {

                if (wordDocument != null)
                {

                    // The document is closed before Quit, so the instance is not left with an open
                    // document.
                    wordDocument.Close(ref missing, ref missing, ref missing);

                    wordDocument = null;
                }


                if (wordApplication != null)
                {
                    wordApplication.Quit(ref missing, ref missing, ref missing);

                    wordApplication = null;
                }

                // Same two-round collection as CloseDocument, so this call's COM wrappers are
                // released before it returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return result;
        }
    }
}
