using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using excel = Microsoft.Office.Interop.Excel;

namespace Alnonex.Framework.Office.Microsoft.DataGridViewExport
{
    /// <summary>
    /// Builds an Excel 97-2003 workbook through Excel: title lines, a shaded heading row, data rows,
    /// a total row and footer lines on one sheet. Save lets Excel add the extension (.xls).
    /// </summary>
    sealed class ExcelFileBuilder : IFileBuilder
    {
        /// <summary>
        /// Longest text written to an Excel 97-2003 cell as it is; longer contents are kept in
        /// largeCellIndexContents so that the xlsx pass writes them again.
        /// </summary>
        const int MaxCellTextLength = 255;
        const int HeaderColorIndex = 15; //灰色 25%

        /// <summary>
        /// Key: 1-based (row, column) of a cell whose text is longer than MaxCellTextLength; value: the full text.
        /// </summary>
        internal Dictionary<KeyValuePair<int, int>, string> largeCellIndexContents = new Dictionary<KeyValuePair<int, int>, string>();
        /// <summary>
        /// Each visible, non-button column name and its 1-based sheet column, in grid column order.
        /// </summary>
        Dictionary<string, int> visibleColIndexs = new Dictionary<string, int>();
        DataGridView dgv;
        excel::Application eApp;
        excel::Workbook wBook;
        excel::Worksheet wSheet;
        int rowIndex;
        int columnHeaderRowIndex;

        internal ExcelFileBuilder(DataGridView dgv)
        {
            this.dgv = dgv;
        }

        void IFileBuilder.Init()
        {
            this.rowIndex = 0;
            this.columnHeaderRowIndex = -1;
            this.largeCellIndexContents.Clear();
            this.visibleColIndexs.Clear();
            int index = 1;
            foreach (DataGridViewColumn clm in this.dgv.Columns)
            {
                if (clm.Visible && !(clm is DataGridViewButtonColumn))
                {
                    this.visibleColIndexs[clm.Name] = index;
                    index++;
                }
            }
            this.eApp = new excel::Application();
            this.eApp.Visible = false;
            this.wBook = this.eApp.Workbooks.Add(excel::XlWBATemplate.xlWBATWorksheet);
            this.wSheet = (excel::Worksheet)this.wBook.Worksheets[1];
        }

        void IFileBuilder.BuildHeader(Header header, int index)
        {
            this.rowIndex++;
            this.SetCell(this.rowIndex, 1, header.Text);
        }

        void IFileBuilder.BuildFooter(Footer footer, int index)
        {
            this.rowIndex++;
            this.SetCell(this.rowIndex, 1, footer.Text);
        }

        void IFileBuilder.BuildColumnHeader(DataGridViewColumn column)
        {
            if (!this.visibleColIndexs.ContainsKey(column.Name))
            {
                return;
            }
            // All headings share one row, taken on the first visible column.
            if (this.columnHeaderRowIndex == -1)
            {
                this.rowIndex++;
                this.columnHeaderRowIndex = this.rowIndex;
            }
            int col = this.visibleColIndexs[column.Name];
            this.SetCell(this.columnHeaderRowIndex, col, column.HeaderText);
            ((excel::Range)this.wSheet.Cells[this.columnHeaderRowIndex, col]).Interior.ColorIndex = HeaderColorIndex;
        }

        void IFileBuilder.BuildDataRow(DataGridViewRow row)
        {
            if (!row.Visible)
            {
                return;
            }
            this.rowIndex++;
            bool isChina = Thread.CurrentThread.CurrentUICulture.Name.StartsWith("zh");
            foreach (var visibleColIndex in this.visibleColIndexs)
            {
                object value = row.Cells[visibleColIndex.Key].FormattedValue;
                string content;
                if (value is bool)
                {
                    content = (bool)value ? (isChina ? "是" : "Yes") : (isChina ? "否" : "No");
                }
                else
                {
                    content = Convert.ToString(value);
                }
                this.SetCell(this.rowIndex, visibleColIndex.Value, content);
            }
        }

        void IFileBuilder.BuildStatRow(IDictionary<string, object> statRow)
        {
            this.rowIndex++;
            foreach (var visibleColIndex in this.visibleColIndexs)
            {
                if (statRow.ContainsKey(visibleColIndex.Key))
                {
                    this.SetCell(this.rowIndex, visibleColIndex.Value, Convert.ToString(statRow[visibleColIndex.Key]));
                }
            }
        }

        void IFileBuilder.Save(string fileName)
        {
            try
            {
                this.eApp.DisplayAlerts = false;
                this.wBook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, excel::XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                this.wBook.Close(false, Type.Missing, Type.Missing);
                this.eApp.Quit();
                this.wSheet = null;
                this.wBook = null;
                this.eApp = null;
            }
        }

        private void SetCell(int row, int col, string text)
        {
            if (text != null && text.Length > MaxCellTextLength)
            {
                this.largeCellIndexContents[new KeyValuePair<int, int>(row, col)] = text;
            }
            this.wSheet.Cells[row, col] = text;
        }
    }
}
