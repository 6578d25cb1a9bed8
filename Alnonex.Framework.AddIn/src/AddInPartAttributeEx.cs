/*
 * Adds ZhCaption and EnCaption to metadata copied from an existing AddInPartAttribute. A
 * class-typed constructor argument is not allowed in an attribute annotation, so instances are
 * built in code.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInPartAttributeEx : AddInPartAttribute
    {
        public string ZhCaption { get; set; }
        public string EnCaption { get; set; }

        public AddInPartAttributeEx(string zhCaption, string enCaption, AddInPartAttribute attr)
            :base(attr.Name, attr.Group, attr.Author, attr.Version, attr.Description, attr.Icon)
        {
            ZhCaption = zhCaption;
            EnCaption = enCaption;
        }
    }
}
