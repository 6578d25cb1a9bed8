/*
 * Class-level metadata for a managed plug-in: name, group, author, version, description, icon and
 * price strings, set through three constructors. The five-argument form chains to the six-argument
 * one with a null icon. Only the seven-argument form sets price, so it stays null otherwise. Name
 * is the only property that can change after construction. AllowMultiple is left false, so a class
 * carries at most one of these.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 插件类元数据
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInPartAttribute : Attribute
    {
        string name;
        string group;
        string author;
        string version;
        string desp;
        string icon;
        string price;
        /// <summary>
        /// 标记类为托管插件并设定插件的名称，所属分组，插件的作者和描述
        /// </summary>
        /// <param name="group">插件所属分组</param>
        /// <param name="name">插件的名称</param>
        /// <param name="author">插件作者</param>
        /// <param name="version">版本</param>
        /// <param name="desp">插件的描述</param>
        public AddInPartAttribute(string name, string group, string author, string version, string desp)
            : this(name, group, author, version, desp, null){
        }
        /// <summary>
        /// Assigns every field itself instead of chaining to the seven-argument constructor, so a
        /// new field has to be added to both constructors.
        /// </summary>
        public AddInPartAttribute(string name, string group, string author, string version, string desp, string icon)
        {
            this.name = name;
            this.group = group;
            this.author = author;
            this.version = version;
            this.desp = desp;
            this.icon = icon;
        }

        public AddInPartAttribute(string name, string group, string author, string version, string desp, string icon, string price)
        {
            this.name = name;
            this.group = group;
            this.author = author;
            this.version = version;
            this.desp = desp;
            this.icon = icon;
            this.price = price;
        }
 
        /// <summary>
        /// Unlike the other properties, Name is writable, so code that reads the attribute can
        /// replace the name afterwards.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        public string Group
        {
            get { return group; }
        }

        public string Author
        {
            get { return author; }
        }

        public string Version
        {
            get { return version; }
        }

        public string Description
        {
            get { return desp; }
        }

        public string Icon
        {
            get { return icon; }
        }

        public string Price
        {
            get { return price; }
        }
    }
}
