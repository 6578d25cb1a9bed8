/*
 * Pairs a right-aligned caption label with a TextBox whose text is the Value, and can offer an
 * AutoCompleteDropDown built from a DataTable, a list or a single object. Setting
 * AutoCompleteDataSource turns each row into an AutoCompleteItem holding display text, key, image
 * index and the underlying row. Typing while focused shows the menu with the current text. Picking
 * an entry writes its text back and remembers it as the selected item until the text is edited
 * away from it. Keys go to the menu first, then to TextBoxKeyDown subscribers, then to this
 * control's KeyDown, and the IsSkipBy* properties hold back arrow and Enter navigation while the
 * menu needs them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.HSControls.AutoCompleteMenu;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 标签 + 文本框。Value 为文本框内容；设置 AutoCompleteDataSource 后，输入时在下方弹出
    /// 自动完成菜单（按 AutoCompleteDisplayColumn 显示、按 AutoCompleteKeyColumn 取值）。
    /// </summary>
    public class hsLabelTextBox : UserControl, IHSComposeControl, IHSControlBase, IHSSkipSupport, IHSControlSkinBase, IHSControlScaleBase
    {
        private readonly hsLabel label = new hsLabel();
        private readonly TextBox textBox = new TextBox();
        /// <summary>
        /// Created in the constructor for textBox and disposed together with this control.
        /// </summary>
        private readonly AutoCompleteDropDown menu;
        private object autoCompleteDataSource;
        /// <summary>
        /// Rebuilt from scratch whenever AutoCompleteDataSource is set; changing the display or key
        /// column names afterwards does not refresh it.
        /// </summary>
        private readonly List<AutoCompleteItem> autoCompleteItems = new List<AutoCompleteItem>();
        /// <summary>
        /// The item last picked from the menu; null when nothing was picked, after Clear, after a
        /// data source change, or once the text no longer equals its Text.
        /// </summary>
        private AutoCompleteItem selectedItem;
        /// <summary>
        /// True only while Menu_Selected writes the text, so TextChanged neither drops the new
        /// selection nor opens the menu again.
        /// </summary>
        private bool settingFromMenu;
        private HSControl_THEME hsTheme;
        private int labelWidth = -1;

        public hsLabelTextBox()
        {
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Dock = DockStyle.Left;
            textBox.Dock = DockStyle.Fill;
            // The Fill text box is added before the Left-docked label, so docking reserves the
            // label's strip first.
            Controls.Add(textBox);
            Controls.Add(label);
            // Selected is the only path that sets selectedItem to an item.
            menu = new AutoCompleteDropDown(textBox);
            menu.Selected += Menu_Selected;
            textBox.TextChanged += TextBox_TextChanged;
            textBox.GotFocus += (s, e) => { if (TextBoxGotFocus != null) TextBoxGotFocus(this, e); };
            textBox.LostFocus += (s, e) => { if (TextBoxLostFocus != null) TextBoxLostFocus(this, e); };
            // Routed through TextBox_KeyDown so the menu can take navigation keys before anyone
            // else.
            textBox.KeyDown += TextBox_KeyDown;
            textBox.KeyPress += (s, e) => { if (TextBoxKeyPress != null) TextBoxKeyPress(this, e); };
            Size = new Size(200, 21);
        }

        public event EventHandler ValueChanged;
        public event EventHandler TextBoxGotFocus;
        public event EventHandler TextBoxLostFocus;
        public event KeyEventHandler TextBoxKeyDown;
        public event KeyPressEventHandler TextBoxKeyPress;

        [Browsable(false)]
        public TextBox TextBox { get { return textBox; } }

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme
        {
            get { return hsTheme; }
            set { hsTheme = value; label.HSTheme = value; ThemeHelper.Apply(textBox, value); }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; UpdateLabelWidth(); }
        }

        /// <summary>标签宽度；-1 为按文字自动计算</summary>
        [DefaultValue(-1)]
        public int LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; UpdateLabelWidth(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Value
        {
            get { return textBox.Text; }
            // Null becomes an empty string; Text follows the same rule on the same text box.
            set { textBox.Text = value ?? string.Empty; }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? string.Empty; }
        }

        public Color TextBoxForeColor { get { return textBox.ForeColor; } set { textBox.ForeColor = value; } }

        [DefaultValue(32767)]
        public int MaxLength { get { return textBox.MaxLength; } set { textBox.MaxLength = value; } }

        [DefaultValue('\0')]
        public char PasswordChar { get { return textBox.PasswordChar; } set { textBox.PasswordChar = value; } }

        /// <summary>按上/下/回车键时是否跳到下一个控件（自动完成菜单打开时这些键留给菜单）</summary>
        [DefaultValue(true)] public bool IsSkipNextControl { get; set; } = true;

        /// <summary>true：自动完成菜单打开时回车只确认选中项，不跳到下一个控件</summary>
        [DefaultValue(false)] public bool EnableSkipCyclicValidate { get; set; }

        /// <summary>
        /// While the menu is open, Up and Down move through it instead of leaving the control.
        /// </summary>
        public bool IsSkipByUp { get { return IsSkipNextControl && !menu.IsOpen; } }
        public bool IsSkipByDown { get { return IsSkipNextControl && !menu.IsOpen; } }
        /// <summary>
        /// Enter is held back only when the menu is open and EnableSkipCyclicValidate is set;
        /// otherwise it still skips even with the menu open.
        /// </summary>
        public bool IsSkipByEnter { get { return IsSkipNextControl && !(EnableSkipCyclicValidate && menu.IsOpen); } }

        #region 自动完成

        /// <summary>自动完成的数据：DataTable 或对象列表</summary>
        [Browsable(false), DefaultValue(null)]
        public object AutoCompleteDataSource
        {
            get { return autoCompleteDataSource; }
            // The column properties are read during this rebuild, so they must be set before the
            // data source for the items to use them.
            set { autoCompleteDataSource = value; BuildAutoCompleteItems(); }
        }

        [DefaultValue(null)] public string AutoCompleteDisplayColumn { get; set; }
        [DefaultValue(null)] public string AutoCompleteKeyColumn { get; set; }

        public Size AutoCompleteMaximumSize { get { return menu.MaximumSize; } set { menu.MaximumSize = value; } }

        /// <summary>菜单项的图标（取数据行的 ImageIndex 列）</summary>
        [DefaultValue(null)]
        public ImageList ImageList { get { return menu.ImageList; } set { menu.ImageList = value; } }

        /// <summary>从菜单选中的项（AutoCompleteItem），输入改变后清空</summary>
        [Browsable(false)]
        public object AutoCompleteSelectedItem { get { return selectedItem; } }

        /// <summary>选中项的键值，没有选中时为空串</summary>
        [Browsable(false)]
        public string AutoCompleteValue { get { return selectedItem == null ? string.Empty : selectedItem.Key ?? string.Empty; } }

        public void CloseAutoCompleteMenu()
        {
            menu.Close();
        }

        internal IList<AutoCompleteItem> AutoCompleteItems { get { return autoCompleteItems; } }

        private void BuildAutoCompleteItems()
        {
            // The selection is cleared as well, since the old item may not belong to the new list.
            autoCompleteItems.Clear();
            selectedItem = null;
            IEnumerable<object> rows = Rows(autoCompleteDataSource);
            foreach (object row in rows)
            {
                // An empty display column uses the row itself, e.g. a list of strings shows each
                // string.
                string display = ToText(Column(row, AutoCompleteDisplayColumn));
                // Without a key column the key equals the display text.
                string key = string.IsNullOrEmpty(AutoCompleteKeyColumn) ? display : ToText(hsComboBox.GetColumnValue(row, AutoCompleteKeyColumn));
                object image = hsComboBox.GetColumnValue(row, "ImageIndex");
                // Only a boxed int is used; any other value, including null or a long, gives -1.
                int imageIndex = image is int ? (int)image : -1;
                // A DataRowView is unwrapped to its DataRow, so the item keeps the table row
                // rather than the view wrapper.
                autoCompleteItems.Add(new AutoCompleteItem(display, key, imageIndex, row is DataRowView ? ((DataRowView)row).Row : row));
            }
        }

        private static object Column(object row, string column)
        {
            return string.IsNullOrEmpty(column) ? row : hsComboBox.GetColumnValue(row, column);
        }

        /// <summary>
        /// Null gives no rows; an IListSource such as a DataTable is enumerated through GetList; a
        /// string or any non-enumerable object is a single row, so a string is not split into
        /// characters.
        /// </summary>
        private static IEnumerable<object> Rows(object source)
        {
            if (source == null) yield break;
            System.Collections.IEnumerable e = source is IListSource ? ((IListSource)source).GetList() : source as System.Collections.IEnumerable;
            if (e == null || source is string)
            {
                yield return source;
                yield break;
            }
            foreach (object o in e) yield return o;
        }

        private static string ToText(object value)
        {
            // Both null and DBNull from data tables become an empty string.
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        private void Menu_Selected(object sender, AutoCompleteSelectedEventArgs e)
        {
            // selectedItem is set before the text, so the guarded TextChanged keeps it; the caret
            // is then moved to the end of the inserted text.
            selectedItem = e.Item;
            settingFromMenu = true;
            try
            {
                textBox.Text = e.Item.Text;
                textBox.SelectionStart = textBox.Text.Length;
            }
            finally
            {
                settingFromMenu = false;
            }
        }

        #endregion

        public void Clear()
        {
            // Drops the selection and closes the menu before clearing the text.
            selectedItem = null;
            menu.Close();
            textBox.Clear();
        }

        /// <summary>
        /// A positive LabelWidth is multiplied by the factor, e.g. 90 at 2.0 gives 180; -1 or 0
        /// uses UpdateLabelWidth.
        /// </summary>
        public void ControlScale(SizeF size)
        {
            if (labelWidth > 0)
            {
                label.Width = (int)(labelWidth * size.Width);
            }
            else
            {
                UpdateLabelWidth();
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!settingFromMenu)
            {
                // An edit that leaves the text equal to the picked item's text keeps it; any other
                // edit forgets it.
                if (selectedItem != null && selectedItem.Text != textBox.Text)
                {
                    selectedItem = null;
                }
                // The menu opens only when items exist and the text box has focus, so setting
                // Value from code does not pop it up.
                if (autoCompleteItems.Count > 0 && textBox.Focused)
                {
                    menu.Show(autoCompleteItems, textBox.Text);
                }
            }
            // Fires for every change, including text written from the menu.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys the menu handles are suppressed, so neither the text box, TextBoxKeyDown nor
            // this control's KeyDown sees them.
            if (menu.ProcessKey(e.KeyCode))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (TextBoxKeyDown != null) TextBoxKeyDown(this, e);
            // A TextBoxKeyDown subscriber that sets Handled keeps the key from reaching this
            // control's KeyDown.
            if (!e.Handled) OnKeyDown(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateLabelWidth();
        }

        private void UpdateLabelWidth()
        {
            if (labelWidth >= 0)
            {
                label.Width = labelWidth;
                return;
            }
            // 0 or more is a fixed width; -1 measures the text plus 4 pixels, and empty text gives
            // 0.
            label.Width = string.IsNullOrEmpty(label.Text) ? 0 : TextRenderer.MeasureText(label.Text, label.Font).Width + 4;
        }

        protected override void Dispose(bool disposing)
        {
            // The menu is disposed only on an explicit Dispose, not from the finalizer path.
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
