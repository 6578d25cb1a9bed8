/*
 * Loads column layouts for the trade screens from an XML file into groups of grids of columns, and
 * looks groups up by name. The constructor loads the default file under the startup directory only
 * when it exists, otherwise the list stays empty. loadLayout parses into a new list and replaces
 * the old one only after the whole file parses. Missing or malformed attributes fall back to
 * defaults instead of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 表格布局配置（Resources/ColumnLayout.xml）：按组（组名 = 功能号或界面名）存放各表格的列。
    /// 文件格式：
    /// &lt;ColumnLayout&gt;&lt;Group Name="..."&gt;&lt;Grid Name="..."&gt;
    ///   &lt;Column Name="字段" HeaderText="列头" Visible="true" DisplayIndex="0" Frozen="false" Width="80"
    ///           SummaryType="0" SummaryDispalyFormat="" Halignment="Near" /&gt;
    /// &lt;/Grid&gt;&lt;/Group&gt;&lt;/ColumnLayout&gt;
    /// </summary>
    internal class MyColumnLayout
    {
        /// <summary>
        /// Starts empty, so findGroupByName returns null until a load succeeds.
        /// </summary>
        private List<MyGroup> groupList = new List<MyGroup>();

        /// <summary>
        /// 构造函数：启动目录下 Resources/ColumnLayout.xml 存在时即读入，
        /// 各交易界面 new 出来就可直接查找。
        /// </summary>
        public MyColumnLayout()
        {
            string defaultFile = Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "ColumnLayout.xml");
            // A parse error in an existing default file throws from the constructor.
            if (File.Exists(defaultFile))
            {
                layoutFileName = defaultFile;
                loadLayout();
            }
        }

        private string layoutFileName;

        /// <summary>布局文件路径（loadLayout 从这里读）</summary>
        public string LayoutFileName
        {
            get { return layoutFileName; }
            // Setting the path does not reload. Call loadLayout afterwards.
            set { layoutFileName = value; }
        }

        /// <summary>
        /// 从 LayoutFileName 重新读入全部组；文件不存在或格式错误时抛出异常，原有内容不变。
        /// </summary>
        public void loadLayout()
        {
            XmlDocument doc = new XmlDocument();
            // Load throws on a missing file or bad XML before groupList is touched.
            doc.Load(layoutFileName);
            List<MyGroup> groups = new List<MyGroup>();
            // SelectNodes with a bare name matches direct children only, so Group elements nested
            // deeper are skipped.
            foreach (XmlElement groupNode in doc.DocumentElement.SelectNodes("Group"))
            {
                MyGroup group = new MyGroup();
                group.GroupName = groupNode.GetAttribute("Name");
                foreach (XmlElement gridNode in groupNode.SelectNodes("Grid"))
                {
                    MyGrid grid = new MyGrid();
                    grid.GridName = gridNode.GetAttribute("Name");
                    foreach (XmlElement columnNode in gridNode.SelectNodes("Column"))
                    {
                        MyGrid.Column column = new MyGrid.Column();
                        column.Name = columnNode.GetAttribute("Name");
                        column.HeaderText = columnNode.GetAttribute("HeaderText");
                        column.Visible = ReadBool(columnNode, "Visible", true);
                        // The default is the column's position in its grid. Example: a third
                        // Column without DisplayIndex gets 2.
                        column.DisplayIndex = ReadInt(columnNode, "DisplayIndex", grid.ColumnList.Count);
                        column.Frozen = ReadBool(columnNode, "Frozen", false);
                        // A missing or unparsable Width gives 0.
                        column.Width = ReadInt(columnNode, "Width", 0);
                        column.SummaryType = ReadInt(columnNode, "SummaryType", 0);
                        column.SummaryDispalyFormat = columnNode.GetAttribute("SummaryDispalyFormat");
                        column.Halignment = columnNode.GetAttribute("Halignment");
                        grid.ColumnList.Add(column);
                    }
                    group.GridList.Add(grid);
                }
                groups.Add(group);
            }
            // Swapping at the end means a failure partway leaves the previous groups in place.
            groupList = groups;
        }

        /// <summary>
        /// 根据组名查找组；没有时返回 null，名称区分大小写，同名取第一个。
        /// </summary>
        /// <param name="name">组名</param>
        /// <returns></returns>
        public MyGroup findGroupByName(string name)
        {
            // A linear scan with ordinal comparison. GetAttribute returns an empty string, never
            // null, for a missing Name, so a null name never matches and an empty name matches a
            // nameless group.
            foreach (MyGroup group in groupList)
            {
                if (group.GroupName == name)
                {
                    return group;
                }
            }
            return null;
        }

        private static bool ReadBool(XmlElement node, string attribute, bool defaultValue)
        {
            bool value;
            // GetAttribute gives an empty string for a missing attribute, which fails TryParse and
            // yields the default. bool.TryParse accepts "true" and "false" in any letter case.
            return bool.TryParse(node.GetAttribute(attribute), out value) ? value : defaultValue;
        }

        private static int ReadInt(XmlElement node, string attribute, int defaultValue)
        {
            // Values outside int range or with non-digit text also fall back to the default.
            int value;
            return int.TryParse(node.GetAttribute(attribute), out value) ? value : defaultValue;
        }
    }
}
