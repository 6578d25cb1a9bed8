/*
 * Multi-column, data-bound combo box whose items are always wrapped as ComboRow. Each ComboRow
 * keeps the original row and a display string joined from the visible columns. GetColumnValue
 * reads a cell by column name or index from a DataRow, from a string split on '|', or from an
 * object's properties; Value, key lookup, display building and the popup all go through it.
 * Changes made in code set the updating flag so that ValueChanged fires once, through
 * RaiseIfValueChanged, which compares against the last reported value. On drop-down, the native
 * list is replaced by a reusable ListView popup with one column per visible column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 数据绑定的多列下拉框。
    /// 数据行可以是 DataTable 的行、任意对象（按属性取列）或"0|人民币"这样用"|"分隔的字符串（按序号取列）。
    /// KeyName 指定取值列（列名或序号，空为第 0 列），Value 为选中行该列的值；
    /// VisibleColumnIndexs 指定显示的列（逗号分隔，空为全部列）；DefaultSelect 为绑定数据后默认选中的行（-1 不选）。
    /// 下拉时弹出一个按列显示的 ListView，每行创建后触发 HSInitCustomStyle。
    /// </summary>
    public class hsComboBox : ComboBox, ISupportInitialize, IHSSupportInitialize, IHSControlBase, IHSSkipSupport, IHSControlSkinBase
    {
        /// <summary>下拉框里的一行：原始数据和显示文本</summary>
        public class ComboRow
        {
            /// <summary>
            /// Display can be rebuilt later, when the visible columns change. Data never changes
            /// after the row is created.
            /// </summary>
            internal ComboRow(object data, string display)
            {
                Data = data;
                Display = display;
            }

            public object Data { get; private set; }
            public string Display { get; internal set; }

            /// <summary>
            /// The base ComboBox shows items through ToString, so the box and its edit text show
            /// Display.
            /// </summary>
            public override string ToString()
            {
                return Display;
            }
        }

        private object dataSource;
        private string keyName = string.Empty;
        private string visibleColumnIndexs = string.Empty;
        private int defaultSelect = -1;
        /// <summary>
        /// Set between BeginInit and EndInit. While it is true, default selection and ValueChanged
        /// are held back.
        /// </summary>
        private bool initializing;
        /// <summary>
        /// Set while items or text are changed in code, so the many intermediate
        /// SelectedIndexChanged and TextChanged calls do not each raise ValueChanged.
        /// </summary>
        private bool updating;
        /// <summary>
        /// The last Value reported through ValueChanged. A new Value is only announced when it
        /// differs from this string.
        /// </summary>
        private string lastValue = string.Empty;
        private HSControl_THEME hsTheme;
        private Color disabledComboBoxBackColor = Color.Empty;
        /// <summary>
        /// The back colour to restore when the control is enabled again, captured just before the
        /// disabled colour is applied.
        /// </summary>
        private Color enabledBackColor = Color.Empty;
        private ToolStripDropDown popup;
        private ListView popupList;

        public hsComboBox()
        {
            // Editable by default, so Value can also carry free text when no row is selected.
            DropDownStyle = ComboBoxStyle.DropDown;
            FormattingEnabled = true;
        }

        /// <summary>选中的值（Value）改变</summary>
        public event EventHandler<ComboBoxValueChangedEventArgs> ValueChanged;

        /// <summary>下拉列表中每一行创建后触发，可改变行或列表的样式</summary>
        public event InitCustomStyleDele HSInitCustomStyle;

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        /// <summary>
        /// True only while neither the native list nor the custom popup is open, so arrow keys move
        /// between rows while a list is showing.
        /// </summary>
        public bool IsSkipByUp { get { return !DroppedDown && (popup == null || !popup.Visible); } }
        public bool IsSkipByDown { get { return !DroppedDown && (popup == null || !popup.Visible); } }
        public bool IsSkipByEnter { get { return true; } }

        /// <summary>
        /// true：输入的文字只匹配到一行时自动选中该行，离开时不匹配任何行的文字被清掉；
        /// false：允许自由输入，Value 在没有选中行时就是输入的文字
        /// </summary>
        [DefaultValue(true)] public bool IsSingleAutoCommit { get; set; } = true;

        [DefaultValue(ComboBoxDropDown.DropDown)]
        public ComboBoxDropDown ComboBoxDropDown
        {
            // Maps the two-value enum onto DropDownStyle. Any style other than DropDownList,
            // including Simple, reads back as DropDown.
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboBoxDropDown.DropDownList : ComboBoxDropDown.DropDown; }
            set { DropDownStyle = value == ComboBoxDropDown.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Font ComboBoxFont
        {
            get { return Font; }
            set { Font = value; }
        }

        public Color DisabledComboBoxBackColor
        {
            get { return disabledComboBoxBackColor; }
            // Applied immediately, so setting the colour on a control that is already disabled
            // recolours it without waiting for the next Enabled change.
            set { disabledComboBoxBackColor = value; UpdateDisabledColor(); }
        }

        [DefaultValue("")]
        public string KeyName
        {
            get { return keyName; }
            set { keyName = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string VisibleColumnIndexs
        {
            get { return visibleColumnIndexs; }
            // Changing the visible columns rebuilds every row's display text and the edit text of
            // the selected row.
            set { visibleColumnIndexs = value ?? string.Empty; RefreshDisplay(); }
        }

        [DefaultValue(-1)]
        public int DefaultSelect
        {
            get { return defaultSelect; }
            set { defaultSelect = value; }
        }

        /// <summary>数据源：DataTable、DataView 或任意 IEnumerable；设置后重新填充下拉项</summary>
        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                updating = true;
                try
                {
                    // Items are rebuilt under the updating flag, so the intermediate clear and add
                    // events raise no ValueChanged.
                    Items.Clear();
                    foreach (object row in EnumerateRows(value))
                    {
                        Items.Add(new ComboRow(row, BuildDisplay(row)));
                    }
                    if (DropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        // In an editable box, text typed for the old data is cleared so it is not
                        // read as the Value of the new data.
                        Text = string.Empty;
                    }
                }
                finally
                {
                    updating = false;
                }
                // Applied after updating is reset, so selecting the default row raises
                // ValueChanged through OnSelectedIndexChanged. The next call then covers the case
                // where nothing was selected but the Value still changed, for example from typed
                // text to empty.
                ApplyDefaultSelect();
                RaiseIfValueChanged();
            }
        }

        /// <summary>选中行的取值列；没有选中行时为输入的文字（下拉列表样式为空串）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Value
        {
            get
            {
                // Raw designer items are wrapped first, because only ComboRow items yield a key
                // column value.
                NormalizeItems();
                ComboRow row = SelectedItem as ComboRow;
                if (row != null)
                {
                    // With KeyName empty, the key column is "0". For example, a row "7|abc" gives
                    // Value "7", and with KeyName "1" it gives "abc".
                    return ToText(GetColumnValue(row.Data, KeyColumn));
                }
                return DropDownStyle == ComboBoxStyle.DropDownList ? string.Empty : (Text ?? string.Empty);
            }
            set
            {
                NormalizeItems();
                string v = value ?? string.Empty;
                // Keys are compared as exact strings. For example, "7" does not find a key of
                // "07".
                int index = FindIndexByKey(v);
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
                else
                {
                    // An unknown key clears the selection. An editable box then shows the key as
                    // typed text, so reading Value returns the same string. A DropDownList box
                    // ends up with an empty Value.
                    SelectedIndex = -1;
                    if (DropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        Text = v;
                    }
                }
                RaiseIfValueChanged();
            }
        }

        /// <summary>选中行的原始数据（DataTable 的行返回 DataRow），没有选中时为 null</summary>
        public object GetSelectItem()
        {
            NormalizeItems();
            ComboRow row = SelectedItem as ComboRow;
            if (row == null)
            {
                return null;
            }
            DataRowView view = row.Data as DataRowView;
            // A row from a DataTable arrives as a DataRowView (the table is enumerated through its
            // list source), so it is unwrapped here to hand back the DataRow itself.
            return view != null ? view.Row : row.Data;
        }

        /// <summary>选中行第 columnIndex 列的值，没有选中或没有该列时为空串</summary>
        public string GetValueToString(int columnIndex)
        {
            // The index is turned into a string and parsed back by GetColumnValue. On a DataRow, a
            // column whose name is that number wins over the column at that position.
            return GetValueToString(columnIndex.ToString());
        }

        /// <summary>选中行 columnName 列（列名或序号）的值，没有选中或没有该列时为空串</summary>
        public string GetValueToString(string columnName)
        {
            NormalizeItems();
            ComboRow row = SelectedItem as ComboRow;
            return row == null ? string.Empty : ToText(GetColumnValue(row.Data, columnName));
        }

        /// <summary>清空输入和绑定的数据；设计器加入的项（没有 DataSource）留下</summary>
        public void Clear()
        {
            updating = true;
            try
            {
                // Only bound rows are removed. Designer-added items stay in place, and only the
                // selection and text are cleared.
                if (dataSource != null)
                {
                    dataSource = null;
                    Items.Clear();
                }
                SelectedIndex = -1;
                Text = string.Empty;
            }
            finally
            {
                updating = false;
            }
            RaiseIfValueChanged();
        }

        public void BeginInit()
        {
            initializing = true;
        }

        /// <summary>界面初始化（HSControlUtility.InitAll）后：整理设计器加入的项并选中默认行</summary>
        public void OnInitialized()
        {
            // This runs whether or not initializing is set; ApplyDefaultSelect still does nothing
            // while it is true.
            NormalizeItems();
            ApplyDefaultSelect();
        }

        public void EndInit()
        {
            // The flag is cleared before the default row is applied, because ApplyDefaultSelect
            // does nothing while initializing is true.
            initializing = false;
            NormalizeItems();
            ApplyDefaultSelect();
        }

        #region 内部实现

        private string KeyColumn
        {
            // An empty KeyName means the first column, index 0.
            get { return string.IsNullOrEmpty(keyName) ? "0" : keyName; }
        }

        private int FindIndexByKey(string key)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                ComboRow row = Items[i] as ComboRow;
                if (row != null && ToText(GetColumnValue(row.Data, KeyColumn)) == key)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>设计器用 Items.AddRange 加入的原始项（字符串）换成 ComboRow</summary>
        internal void NormalizeItems()
        {
            bool changed = false;
            for (int i = 0; i < Items.Count; i++)
            {
                if (!(Items[i] is ComboRow))
                {
                    changed = true;
                    break;
                }
            }
            if (!changed)
            {
                return;
            }
            // The previous updating value is restored rather than cleared, so a call made inside
            // another guarded update keeps that outer guard active.
            bool old = updating;
            updating = true;
            try
            {
                // The selected position is saved and restored, because clearing Items loses the
                // selection while the new ComboRow at the same index is the same entry.
                int selected = SelectedIndex;
                object[] raw = new object[Items.Count];
                Items.CopyTo(raw, 0);
                Items.Clear();
                foreach (object o in raw)
                {
                    Items.Add(o as ComboRow ?? new ComboRow(o, BuildDisplay(o)));
                }
                if (selected >= 0 && selected < Items.Count)
                {
                    SelectedIndex = selected;
                }
            }
            finally
            {
                updating = old;
            }
        }

        private void ApplyDefaultSelect()
        {
            if (initializing)
            {
                return;
            }
            // A default never overrides an existing selection, and an index outside
            // 0..Items.Count-1 is ignored. For example, DefaultSelect 3 with 2 rows selects
            // nothing.
            if (SelectedIndex < 0 && defaultSelect >= 0 && defaultSelect < Items.Count)
            {
                SelectedIndex = defaultSelect;
            }
        }

        private void RefreshDisplay()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                ComboRow row = Items[i] as ComboRow;
                if (row != null)
                {
                    row.Display = BuildDisplay(row.Data);
                }
            }
            // The edit box keeps the old display string of the selected row until Text is
            // reassigned. The assignment runs under updating so it raises no ValueChanged.
            if (SelectedItem is ComboRow && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                updating = true;
                try { Text = SelectedItem.ToString(); } finally { updating = false; }
            }
        }

        private static IEnumerable<object> EnumerateRows(object source)
        {
            if (source == null)
            {
                yield break;
            }
            IList list = null;
            // A DataTable is read through its list source, so rows arrive as DataRowView objects.
            if (source is IListSource)
            {
                list = ((IListSource)source).GetList();
            }
            IEnumerable items = list ?? source as IEnumerable;
            // A string is yielded as a single row, not as its characters, and any object that
            // cannot be enumerated also becomes a single row.
            if (items == null || source is string)
            {
                yield return source;
                yield break;
            }
            foreach (object o in items)
            {
                yield return o;
            }
        }

        /// <summary>一行的全部列名（对象为属性名，字符串为序号）</summary>
        internal static List<string> GetColumnNames(object data)
        {
            List<string> names = new List<string>();
            // Accepts both a DataRowView and a DataRow, so table rows are handled the same way
            // wherever they come from.
            DataRow dr = data is DataRowView ? ((DataRowView)data).Row : data as DataRow;
            if (dr != null)
            {
                foreach (DataColumn c in dr.Table.Columns) names.Add(c.ColumnName);
            }
            else if (data is string)
            {
                // A string row has one column per '|'-separated part, named "0", "1" and so on.
                // For example, "7|abc|x" gives three columns.
                int n = ((string)data).Split('|').Length;
                for (int i = 0; i < n; i++) names.Add(i.ToString());
            }
            else if (data != null)
            {
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(data)) names.Add(pd.Name);
            }
            return names;
        }

        /// <summary>按列名或序号取一行的值；没有该列时为 null</summary>
        internal static object GetColumnValue(object data, string column)
        {
            if (data == null || column == null)
            {
                return null;
            }
            // Column names are trimmed, so " 1" and "1" refer to the same column.
            column = column.Trim();
            int index;
            bool isIndex = int.TryParse(column, out index);
            DataRow dr = data is DataRowView ? ((DataRowView)data).Row : data as DataRow;
            if (dr != null)
            {
                // A column name is looked up first and a position second. For example, column "2"
                // on a table that has a column named "2" returns that column, not the third one.
                if (dr.Table.Columns.Contains(column)) return dr[column];
                if (isIndex && index >= 0 && index < dr.Table.Columns.Count) return dr[index];
                return null;
            }
            string s = data as string;
            if (s != null)
            {
                string[] parts = s.Split('|');
                // String rows only support positions. For example, "7|abc" with column "1" gives
                // "abc", and with "2" or a name it gives null.
                if (isIndex && index >= 0 && index < parts.Length) return parts[index];
                return null;
            }
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(data);
            // Property names are matched ignoring case. A numeric name falls back to the property
            // at that position in the order TypeDescriptor returns them.
            PropertyDescriptor pd = props.Find(column, true);
            if (pd != null) return pd.GetValue(data);
            if (isIndex && index >= 0 && index < props.Count) return props[index].GetValue(data);
            return null;
        }

        private List<string> VisibleColumns(object data)
        {
            if (string.IsNullOrWhiteSpace(visibleColumnIndexs))
            {
                return GetColumnNames(data);
            }
            // The list is split on commas, semicolons and full-width commas, and each entry is
            // trimmed. For example, "0, 2" gives columns "0" and "2".
            return visibleColumnIndexs.Split(new[] { ',', ';', '，' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToList();
        }

        private string BuildDisplay(object data)
        {
            List<string> parts = new List<string>();
            foreach (string column in VisibleColumns(data))
            {
                string text = ToText(GetColumnValue(data, column));
                // Empty cells are left out, so no double spaces appear. For example, columns "0"
                // and "1" of "7|abc" give "7 abc". If every cell is empty, the row's own ToString
                // text is used.
                if (text.Length > 0) parts.Add(text);
            }
            return parts.Count > 0 ? string.Join(" ", parts) : ToText(data);
        }

        private static string ToText(object value)
        {
            // Both null and database nulls become an empty string, so callers can compare and
            // measure the result without null checks.
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        private void RaiseIfValueChanged()
        {
            // Nothing is announced during guarded updates or initialisation. The next unguarded
            // change compares against lastValue, so the net change is still reported once.
            if (updating || initializing)
            {
                return;
            }
            string now = Value;
            if (now != lastValue)
            {
                string old = lastValue;
                // lastValue is updated before the handler runs, so a handler that sets Value again
                // does not see the old value reported a second time.
                lastValue = now;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new ComboBoxValueChangedEventArgs(old, now, GetSelectItem()));
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseIfValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseIfValueChanged();
        }

        /// <summary>用户输入时：IsSingleAutoCommit 为 true 且只有一行以输入开头（取值列或显示文本）时选中它</summary>
        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            // Only runs for text the user types; an empty box has nothing to match.
            if (!IsSingleAutoCommit || string.IsNullOrEmpty(Text))
            {
                return;
            }
            NormalizeItems();
            string typed = Text;
            int match = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                ComboRow row = Items[i] as ComboRow;
                if (row == null) continue;
                string key = ToText(GetColumnValue(row.Data, KeyColumn));
                // A row matches when its key or its display text starts with the typed text,
                // ignoring case.
                if (key.StartsWith(typed, StringComparison.OrdinalIgnoreCase) || row.Display.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                {
                    if (match >= 0)
                    {
                        // A second match means the input is ambiguous, so nothing is selected and
                        // typing continues.
                        return;
                    }
                    match = i;
                }
            }
            // For example, with keys "01" and "02", typing "0" matches both and returns at the
            // second match, while typing "01" leaves one match with a key of the same length and
            // selects it.
            if (match >= 0 && ToText(GetColumnValue(((ComboRow)Items[match]).Data, KeyColumn)).Length == typed.Length)
            {
                SelectedIndex = match;
            }
            else if (match >= 0 && ((ComboRow)Items[match]).Display.Equals(typed, StringComparison.OrdinalIgnoreCase))
            {
                SelectedIndex = match;
            }
        }

        /// <summary>离开时：IsSingleAutoCommit 为 true 而输入的文字不对应任何行，则按唯一匹配选中或清空</summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitTypedText();
        }

        internal void CommitTypedText()
        {
            // Nothing is done when a row is already selected, when free text is allowed, in a
            // DropDownList box, or when the box is empty.
            if (!IsSingleAutoCommit || SelectedIndex >= 0 || DropDownStyle == ComboBoxStyle.DropDownList || string.IsNullOrEmpty(Text))
            {
                return;
            }
            NormalizeItems();
            List<int> matches = new List<int>();
            for (int i = 0; i < Items.Count; i++)
            {
                ComboRow row = Items[i] as ComboRow;
                if (row == null) continue;
                string key = ToText(GetColumnValue(row.Data, KeyColumn));
                if (key.StartsWith(Text, StringComparison.OrdinalIgnoreCase) || row.Display.StartsWith(Text, StringComparison.OrdinalIgnoreCase))
                {
                    matches.Add(i);
                }
            }
            // For example, with keys "01" and "02", text "01" selects the first row, while text
            // "0" or "9" clears the box. With no items at all, the text is left as typed.
            if (matches.Count == 1)
            {
                SelectedIndex = matches[0];
            }
            else if (Items.Count > 0)
            {
                Text = string.Empty;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Designer items and the default row are settled once the control exists, even if
            // BeginInit and EndInit were never called.
            NormalizeItems();
            ApplyDefaultSelect();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The colour is changed before the base raises EnabledChanged, so handlers already see
            // the final back colour.
            UpdateDisabledColor();
            base.OnEnabledChanged(e);
        }

        private void UpdateDisabledColor()
        {
            // An empty disabled colour means the feature is off and BackColor is never touched.
            if (disabledComboBoxBackColor.IsEmpty)
            {
                return;
            }
            if (!Enabled)
            {
                // The enabled colour is only captured when the current back colour is not already
                // the disabled one, so a repeated call does not overwrite the saved colour with
                // the disabled colour.
                if (BackColor != disabledComboBoxBackColor) enabledBackColor = BackColor;
                BackColor = disabledComboBoxBackColor;
            }
            else if (!enabledBackColor.IsEmpty)
            {
                BackColor = enabledBackColor;
            }
        }

        /// <summary>下拉时换成多列的 ListView 弹出框</summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            NormalizeItems();
            // An empty list has nothing to show, and BeginInvoke needs a window handle.
            if (Items.Count == 0 || !IsHandleCreated)
            {
                return;
            }
            // ShowPopup is posted through the message queue rather than called directly; it then
            // closes the native list and opens the custom popup in its place.
            BeginInvoke(new MethodInvoker(ShowPopup));
        }

        private void ShowPopup()
        {
            if (IsDisposed)
            {
                return;
            }
            // The native list is closed so that only the custom popup is visible.
            DroppedDown = false;
            // The popup and its list are built once and reused on every drop-down. Only the font,
            // rows and size are refreshed each time.
            if (popup == null)
            {
                popupList = new ListView();
                popupList.View = View.Details;
                popupList.FullRowSelect = true;
                popupList.HideSelection = false;
                popupList.MultiSelect = false;
                popupList.HeaderStyle = ColumnHeaderStyle.None;
                popupList.BorderStyle = BorderStyle.FixedSingle;
                // Activating or clicking a row commits it; Enter commits and Escape closes without
                // changing the selection.
                popupList.ItemActivate += (s, a) => CommitPopupSelection();
                popupList.MouseClick += (s, a) => CommitPopupSelection();
                popupList.KeyDown += (s, a) =>
                {
                    if (a.KeyCode == Keys.Enter) { CommitPopupSelection(); a.Handled = true; }
                    else if (a.KeyCode == Keys.Escape) { popup.Close(); a.Handled = true; }
                };
                ToolStripControlHost host = new ToolStripControlHost(popupList);
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                host.AutoSize = false;
                // Mono centres the list on its old size otherwise, pushing the rows below the popup's edge
                host.ControlAlign = ContentAlignment.TopLeft;
                popup = new ToolStripDropDown();
                popup.Padding = Padding.Empty;
                popup.Items.Add(host);
                // Mono gives the keys of an open drop-down to the drop-down itself, not to the focused list
                popup.PreviewKeyDown += (s, a) =>
                {
                    if (a.KeyCode == Keys.Down || a.KeyCode == Keys.Up) MovePopupSelection(a.KeyCode == Keys.Down ? 1 : -1);
                    else if (a.KeyCode == Keys.Enter) CommitPopupSelection();
                };
            }
            // the combo's font, not the drop-down's larger menu font, and rows as high as the list draws them
            popupList.Font = Font;
            FillPopup();
            // The row count is limited to between 1 and MaxDropDownItems. For example, 20 items
            // with MaxDropDownItems 8 show 8 rows, and the rest scroll.
            int rows = Math.Min(Math.Max(Items.Count, 1), Math.Max(MaxDropDownItems, 1));
            // The row height is measured from the first drawn row. A font-based estimate of at
            // least 16 is used only when the list is empty.
            int rowHeight = popupList.Items.Count > 0 ? popupList.GetItemRect(0).Height : Math.Max(Font.Height + 4, 16);
            // The popup is at least as wide as the combo and widens to fit all columns. The extra
            // 4 and 6 pixels leave room for the list's single border.
            Size size = new Size(Math.Max(Width, TotalColumnWidth() + 4), rows * rowHeight + 6);
            popupList.Size = size;
            // The host is not auto-sized, so it must be given the same size as the list, or the
            // popup clips it.
            popup.Items[0].Size = size;
            // Opens just below the combo, aligned with its left edge.
            popup.Show(this, new Point(0, Height));
            popupList.Focus();
        }

        private int TotalColumnWidth()
        {
            int total = 0;
            foreach (ColumnHeader ch in popupList.Columns) total += ch.Width;
            return total;
        }

        private void FillPopup()
        {
            popupList.BeginUpdate();
            try
            {
                popupList.Items.Clear();
                popupList.Columns.Clear();
                // Columns come from the first row. This assumes all rows share the same shape, and
                // it relies on NormalizeItems having made every item a ComboRow before the casts
                // below.
                List<string> columns = Items.Count > 0 ? VisibleColumns(((ComboRow)Items[0]).Data) : new List<string>();
                foreach (string c in columns)
                {
                    // For example, with a width of 200 and 3 columns, each column is 66 pixels
                    // wide. The minimum is 60, so many columns widen the popup through
                    // TotalColumnWidth.
                    popupList.Columns.Add(c, Math.Max(60, Width / Math.Max(columns.Count, 1)));
                }
                if (popupList.Columns.Count == 0)
                {
                    // A list view with no columns shows nothing, so a single full-width column is
                    // added to hold the display text.
                    popupList.Columns.Add("", Width);
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    ComboRow row = (ComboRow)Items[i];
                    ListViewItem lvi = new ListViewItem(columns.Count > 0 ? ToText(GetColumnValue(row.Data, columns[0])) : row.Display);
                    for (int c = 1; c < columns.Count; c++)
                    {
                        lvi.SubItems.Add(ToText(GetColumnValue(row.Data, columns[c])));
                    }
                    // The Tag holds the item index, which CommitPopupSelection uses to map the
                    // chosen list row back to a combo item.
                    lvi.Tag = i;
                    popupList.Items.Add(lvi);
                    if (i == SelectedIndex)
                    {
                        lvi.Selected = true;
                    }
                    if (HSInitCustomStyle != null)
                    {
                        // Called after the row has been added, so the handler can restyle the row
                        // and reach the list through it.
                        HSInitCustomStyle(row.Data, lvi);
                    }
                }
            }
            finally
            {
                popupList.EndUpdate();
            }
        }

        private void MovePopupSelection(int step)
        {
            // With nothing selected, any arrow key goes to the first row. Moving past either end
            // leaves the selection where it is.
            int i = popupList.SelectedIndices.Count > 0 ? popupList.SelectedIndices[0] + step : 0;
            if (i >= 0 && i < popupList.Items.Count)
            {
                popupList.Items[i].Selected = true;
                popupList.EnsureVisible(i);
            }
        }

        private void CommitPopupSelection()
        {
            if (popupList.SelectedItems.Count > 0)
            {
                // Selecting the index raises ValueChanged through OnSelectedIndexChanged. With no
                // row chosen, the popup still closes and the selection stays the same.
                SelectedIndex = (int)popupList.SelectedItems[0].Tag;
            }
            popup.Close();
            // Focus goes back to the combo, because the popup held it while open.
            Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null)
            {
                // The popup is only created on the first drop-down, so it is disposed here
                // together with the control.
                popup.Dispose();
                popup = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
