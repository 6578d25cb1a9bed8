/*
 * Describes the XML shape of the main menu configuration. A Navigation root holds nested Item
 * elements, each with string attributes and its own child Items, to any depth. The Items setters
 * turn null into an empty list, so code walking the tree never meets a null list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alnonex.Framework.Entity
{
    /// <summary>
    /// 主菜单配置 (持久化键 "MainMenuStrip")：一棵菜单项树。
    /// </summary>
    [XmlRoot("Navigation")]
    public class Navigation
    {
        private List<NavigationItem> items = new List<NavigationItem>();

        /// <summary>
        /// With XmlElement on a list, each entry is written as a direct &lt;Item&gt; child with no
        /// wrapping element.
        /// </summary>
        [XmlElement("Item")]
        public List<NavigationItem> Items
        {
            get { return items; }
            set { items = value ?? new List<NavigationItem>(); }
        }
    }

    /// <summary>
    /// 菜单项：打开插件 (AddInPartName/CommandID/TabIndex/FunctionID)，或由 ToolStripItem 键创建
    /// 一个 [AddInToolStripItem] 控件，或只是含子项的分组。Text 为 "-" 时是分隔线。
    /// </summary>
    public class NavigationItem
    {
        private List<NavigationItem> items = new List<NavigationItem>();

        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Text { get; set; }
        [XmlAttribute] public string AddInPartName { get; set; }
        [XmlAttribute] public string CommandID { get; set; }
        /// <summary>
        /// Kept as a string attribute; nothing here converts it to a number.
        /// </summary>
        [XmlAttribute] public string TabIndex { get; set; }
        [XmlAttribute] public string FunctionID { get; set; }
        [XmlAttribute] public string ToolStripItem { get; set; }

        [XmlElement("Item")]
        public List<NavigationItem> Items
        {
            get { return items; }
            set { items = value ?? new List<NavigationItem>(); }
        }
    }
}
