/*
 * Prepares a grid for export. A DevExpress GridView's visible columns, in on-screen order, and the
 * display text of every row are copied into a plain DataGridView, which the base
 * DataGridViewExportForm then writes out. The default file name is the title followed by today's
 * date as eight yyyyMMdd digits.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 交易界面表格的导出窗体：把 GridView 当前显示的列（按显示顺序，列头取 Caption）和各行的显示文字
    /// 抄进一个 DataGridView，再交给 DataGridViewExportForm 选择格式和文件并写出。
    /// title 为记录名，用作预设的文件名（加上当天日期）。
    /// </summary>
    public class ExportForm : DataGridViewExportForm
    {
        /// <summary>
        /// ToDataGridView runs before the base constructor, so the copied grid exists before the
        /// base form receives it.
        /// </summary>
        public ExportForm(string title, GridView gridView)
            : base(ToDataGridView(title, gridView), new string[] { title + System.DateTime.Now.ToString("yyyyMMdd") }, false)
        {
            // Text here is the caption the base constructor set, so the result reads "title - base
            // caption".
            Text = title + " - " + Text;
        }

        /// <summary>
        /// 按 GridView 的可见列与行顺序建一个只含显示文字的 DataGridView
        /// </summary>
        private static DataGridView ToDataGridView(string title, GridView gridView)
        {
            DataGridView grid = new DataGridView();
            grid.Name = title;
            grid.AllowUserToAddRows = false;
            if (gridView == null)
            {
                return grid;
            }
            List<GridColumn> columns = new List<GridColumn>();
            foreach (GridColumn column in gridView.Columns)
            {
                // Hidden columns have a negative VisibleIndex, so this keeps only the columns the
                // user can see.
                if (column.VisibleIndex >= 0)
                {
                    columns.Add(column);
                }
            }
            // Sorting by VisibleIndex reproduces the screen order even when the Columns collection
            // is ordered differently.
            columns = columns.OrderBy(c => c.VisibleIndex).ToList();
            foreach (GridColumn column in columns)
            {
                string header = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                textColumn.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                textColumn.HeaderText = header;
                grid.Columns.Add(textColumn);
            }
            // Row handles 0 to RowCount-1 follow the view's current filter and sort.
            for (int rowHandle = 0; rowHandle < gridView.RowCount; rowHandle++)
            {
                object[] values = new object[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    // Display text, not the raw value, so exported cells match formatted on-screen
                    // values.
                    values[i] = gridView.GetRowCellDisplayText(rowHandle, columns[i]);
                }
                grid.Rows.Add(values);
            }
            return grid;
        }
    }
}
