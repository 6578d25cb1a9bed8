/*
 * Describes the XML shape of the toolbar configuration. The root holds Item elements, in list
 * order, each with a Key attribute and Name/Value Parameter children. The list setters replace
 * null with an empty list, so readers can iterate without null checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alnonex.Framework.Entity
{
    /// <summary>
    /// 工具条配置 (持久化键 "MenuStripObject")：按顺序的 [AddInToolStripItem] 键及其 [AddInParameter] 值。
    /// </summary>
    [XmlRoot("ToolStripObject")]
    public class ToolStripObject
    {
        private List<ToolStripItemObject> items = new List<ToolStripItemObject>();

        [XmlElement("Item")]
        public List<ToolStripItemObject> Items
        {
            get { return items; }
            set { items = value ?? new List<ToolStripItemObject>(); }
        }
    }

    public class ToolStripItemObject
    {
        private List<ToolStripParameter> parameters = new List<ToolStripParameter>();

        /// <summary>[AddInToolStripItem] 的名称。</summary>
        [XmlAttribute] public string Key { get; set; }

        /// <summary>
        /// Each parameter becomes a direct &lt;Parameter&gt; child of its Item.
        /// </summary>
        [XmlElement("Parameter")]
        public List<ToolStripParameter> Parameters
        {
            get { return parameters; }
            set { parameters = value ?? new List<ToolStripParameter>(); }
        }
    }

    public class ToolStripParameter
    {
        [XmlAttribute] public string Name { get; set; }
        /// <summary>
        /// Values stay strings; any conversion is left to the code that reads them.
        /// </summary>
        [XmlAttribute] public string Value { get; set; }
    }
}
