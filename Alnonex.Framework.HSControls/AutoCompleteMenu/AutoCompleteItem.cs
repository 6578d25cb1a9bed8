/*
 * An immutable row for AutoCompleteDropDown. Text is what is shown and matched, ImageIndex picks
 * the icon from its ImageList, and the whole item comes back in the Selected event.
 */
namespace Alnonex.Framework.HSControls.AutoCompleteMenu
{
    /// <summary>自动完成菜单中的一项：显示文本、键值、图标序号，Tag 为数据源中的原始对象</summary>
    public class AutoCompleteItem
    {
        public AutoCompleteItem(string text, string key, int imageIndex, object tag)
        {
            Text = text;
            Key = key;
            ImageIndex = imageIndex;
            Tag = tag;
        }

        public string Text { get; private set; }
        public string Key { get; private set; }
        public int ImageIndex { get; private set; }
        public object Tag { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
