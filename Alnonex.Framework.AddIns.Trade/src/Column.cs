/*
 * Keeps the column layout of one named grid. Each nested Column record holds a name, header text,
 * visibility, display order, frozen state, width, summary settings and horizontal alignment. The
 * constructor starts with an empty list. Both lookups walk that list in order and compare Name
 * with string equality, so when names repeat, the first matching column wins.
 */
using System.Collections.Generic;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 表格列结构
    /// </summary>
    internal class MyGrid
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MyGrid()
        {
            // Starting with an empty list lets both lookups run on a new grid and report no match
            // (false or null) instead of failing.
            columnList = new List<Column>();
        }
        /// <summary>
        /// 列表格类
        /// </summary>
        public class Column
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            public Column()
            {

            }
            private string name;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            private string headerText;

            public string HeaderText
            {
                get { return headerText; }
                set { headerText = value; }
            }
            private bool visible;

            public bool Visible
            {
                get { return visible; }
                set { visible = value; }
            }
            private int displayIndex;

            public int DisplayIndex
            {
                get { return displayIndex; }
                set { displayIndex = value; }
            }
            private bool frozen;

            public bool Frozen
            {
                get { return frozen; }
                set { frozen = value; }
            }
            private int width;

            public int Width
            {
                get { return width; }
                set { width = value; }
            }
            private int summaryType;

            public int SummaryType
            {
                get { return summaryType; }
                set { summaryType = value; }
            }
            private string summaryDisplayFormat;

            public string SummaryDispalyFormat
            {
                get { return summaryDisplayFormat; }
                set { summaryDisplayFormat = value; }
            }
            /// <summary>
            /// Alignment is kept as free text, so nothing here checks which values are allowed.
            /// </summary>
            private string halignment;

            public string Halignment
            {
                get { return halignment; }
                set { halignment = value; }
            }
        }
        private List<Column> columnList;

        public List<Column> ColumnList
        {
            get { return columnList; }
            // The setter replaces the whole list, and both lookups then search the assigned list
            // instead of the original one.
            set { columnList = value; }
        }
        private string gridName;

        public string GridName
        {
            get { return gridName; }
            set { gridName = value; }
        }
        /// <summary>
        /// 根据列名判断是否存在列
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool isColumnExist(string columnName)
        {
            bool exist = false;
            // This is a linear scan using string ==, which is ordinal and case-sensitive, so
            // "Price" does not match "price". A null columnName matches a column whose Name was
            // never set.
            for (int i = 0; i < columnList.Count; i++)
            {
                if (columnList[i].Name == columnName)
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }
        /// <summary>
        /// 找到表格列
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public Column findColumnByName(string columnName)
        {
            // Stays null when nothing matches, so callers must check for null. For example, with
            // columns "A" and "B", findColumnByName("C") returns null.
            Column column = null;
            for (int i = 0; i < columnList.Count; i++)
            {
                if (columnList[i].Name == columnName)
                {
                    column = columnList[i];
                    break;
                }
            }
            return column;
        }
    }
}
