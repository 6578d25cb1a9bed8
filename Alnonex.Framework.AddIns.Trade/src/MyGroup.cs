/*
 * Groups MyGrid layouts under a group name, giving a two-level lookup: findGridByName picks a grid
 * by its GridName, and that grid's findColumnByName then picks a column.
 */
using System.Collections.Generic;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 表格组结构
    /// </summary>
    internal class MyGroup
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MyGroup()
        {
            gridList = new List<MyGrid>();
        }
        /// <summary>
        /// 根据表格名称查找表格信息
        /// </summary>
        /// <param name="name">表格名称</param>
        /// <returns></returns>
        public MyGrid findGridByName(string name)
        {
            // Returns the first grid whose GridName equals name exactly, or null when nothing
            // matches or the list is empty.
            MyGrid grid = null;
            foreach (MyGrid myGrid in gridList)
            {
                if (myGrid.GridName == name)
                {
                    grid = myGrid;
                    break;
                }
            }
            return grid;
        }
        private List<MyGrid> gridList;

        public List<MyGrid> GridList
        {
            get { return gridList; }
            set { gridList = value; }
        }
        private string groupName;

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
    }
}
