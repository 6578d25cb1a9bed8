// Stand-in for DevExpress.XtraEditors (ImageLocation, GridLookUpEdit), DevExpress.XtraEditors.Controls (BorderStyles,
// TextEditStyles, ButtonPredefines, ProgressViewStyle, EditorButton, ButtonPressedEventArgs/Handler) and
// DevExpress.XtraEditors.Repository (RepositoryItem, RepositoryItemCheckEdit, RepositoryItemButtonEdit,
// RepositoryItemProgressBar, RepositoryItemGridLookUpEdit): the in-cell editors that the grid stand-in draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ButtonPredefines { Ellipsis, Down, Up, Left, Right, Close, OK, Plus, Minus, Redo, Undo, Combo, Delete, Search, Clear, SpinUp, SpinDown, SpinLeft, SpinRight, Glyph }

    public enum ProgressViewStyle { Solid, Broken }

    /// <summary>A button of a button edit: its kind, caption and whether it is shown.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Width = -1;
            Enabled = true;
            Visible = true;
            Appearance = new SerializableAppearanceObject();
            Caption = string.Empty;
            ToolTip = string.Empty;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption ?? string.Empty;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            Appearance = appearance ?? new SerializableAppearanceObject();
            ToolTip = toolTip ?? string.Empty;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public SerializableAppearanceObject Appearance { get; private set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        /// <summary>The text drawn on the button: its caption, or the sign of its kind.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.Down: return "▼";
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete: return "×";
                    default: return string.Empty;
                }
            }
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        private readonly List<EditorButton> _items = new List<EditorButton>();

        public int Count { get { return _items.Count; } }
        public EditorButton this[int index] { get { return _items[index]; } }

        public void Add(EditorButton button)
        {
            if (button != null) _items.Add(button);
        }

        public void AddRange(EditorButton[] buttons)
        {
            if (buttons == null) return;
            foreach (EditorButton b in buttons) Add(b);
        }

        /// <summary>The first visible button, the one a cell shows.</summary>
        internal EditorButton FirstVisible
        {
            get
            {
                foreach (EditorButton b in _items) if (b.Visible) return b;
                return null;
            }
        }

        public IEnumerator<EditorButton> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an in-cell editor, shared by the grid columns whose ColumnEdit it is.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private readonly AppearanceObject _appearanceReadOnly = new AppearanceObject();

        public RepositoryItem()
        {
            AutoHeight = true;
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get { return _appearance; } }
        public AppearanceObject AppearanceReadOnly { get { return _appearanceReadOnly; } }

        public event EventHandler Click;

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        /// <summary>Raised by the grid when the editor in a cell is clicked; the sender is the grid view.</summary>
        protected internal virtual void RaiseClick(object sender, EventArgs e)
        {
            Click?.Invoke(sender, e);
        }
    }

    /// <summary>A check box in the cell; the cell's value is taken as a boolean.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }

        public event EventHandler CheckedChanged;

        protected internal virtual void RaiseCheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged?.Invoke(sender, e);
        }

        /// <summary>The check state a cell value stands for: true, non-zero, "1", "true" and "Y" are checked.</summary>
        internal static bool IsChecked(object value)
        {
            // Unlike DevExpress, which compares the value with ValueChecked and ValueUnchecked
            // (true and false by default), this stub also reads any non-zero number, "1" and "Y"
            // in any case as checked. For example, "0" or "N" gives false.
            if (value == null || value is DBNull) return false;
            if (value is bool) return (bool)value;
            string s = Convert.ToString(value).Trim();
            bool b;
            if (bool.TryParse(s, out b)) return b;
            decimal d;
            if (decimal.TryParse(s, out d)) return d != 0;
            return s.Equals("Y", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>A text box with buttons; with TextEditStyle HideTextEditor the cell shows only the buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return _buttons; } }
        public BorderStyles ButtonsStyle { get; set; }
        public bool HideSelection { get; set; }
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(sender, e);
        }
    }

    /// <summary>The drop-down settings of a GridLookUpEdit: the grid view the list is shown in.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        public GridView View { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    /// <summary>A bar filled in proportion to the cell's value between Minimum and Maximum (0..100).</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public RepositoryItemProgressBar()
        {
            Minimum = 0;
            Maximum = 100;
            StartColor = Color.Empty;
            EndColor = Color.Empty;
        }

        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public bool ShowTitle { get; set; }

        /// <summary>The filled share (0..1) for a cell value; values out of range are clamped.</summary>
        internal float Fraction(object value)
        {
            if (value == null || value is DBNull || Maximum <= Minimum) return 0f;
            double d;
            if (!double.TryParse(Convert.ToString(value), out d)) return 0f;
            double f = (d - Minimum) / (Maximum - Minimum);
            if (f < 0) f = 0;
            if (f > 1) f = 1;
            return (float)f;
        }

        /// <summary>Paints the bar (and the percentage when ShowTitle) into a cell.</summary>
        internal void Paint(Graphics g, Rectangle cell, object value, Color back, Color fore, Font font)
        {
            using (Brush b = new SolidBrush(back)) g.FillRectangle(b, cell);
            Rectangle bar = Rectangle.Inflate(cell, -2, -3);
            if (bar.Width <= 0 || bar.Height <= 0) return;
            float fraction = Fraction(value);
            int filled = (int)Math.Round(bar.Width * fraction);
            Color start = !StartColor.IsEmpty ? StartColor : (Appearance.HasBackColor ? Appearance.BackColor : SystemColors.Highlight);
            Color end = !EndColor.IsEmpty ? EndColor : start;
            if (filled > 0)
            {
                Rectangle fill = new Rectangle(bar.X, bar.Y, filled, bar.Height);
                using (Brush fb = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(bar.X, bar.Y, bar.Width, bar.Height), start, end, 0f))
                {
                    if (ProgressViewStyle == ProgressViewStyle.Broken)
                    {
                        // Broken style: blocks with a one-pixel gap between them.
                        int block = Math.Max(4, bar.Height / 2);
                        for (int x = fill.X; x < fill.Right; x += block + 1)
                            g.FillRectangle(fb, new Rectangle(x, fill.Y, Math.Min(block, fill.Right - x), fill.Height));
                    }
                    else
                    {
                        g.FillRectangle(fb, fill);
                    }
                }
            }
            using (Pen p = new Pen(ControlPaint.Dark(back.IsEmpty ? SystemColors.Control : back))) g.DrawRectangle(p, bar);
            if (ShowTitle)
            {
                TextRenderer.DrawText(g, ((int)Math.Round(fraction * 100)) + "%", font, bar, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        private readonly List<RepositoryItem> _items = new List<RepositoryItem>();

        public int Count { get { return _items.Count; } }
        public RepositoryItem this[int index] { get { return _items[index]; } }

        public void Add(RepositoryItem item)
        {
            if (item != null && !_items.Contains(item)) _items.Add(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            if (items == null) return;
            foreach (RepositoryItem i in items) Add(i);
        }

        public IEnumerator<RepositoryItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// A text box with a drop-down button; the drop-down shows Properties.View's rows in a grid, and the
    /// clicked row's DisplayMember value (or first column) becomes the text. EditValue is its ValueMember value.
    /// </summary>
    public class GridLookUpEdit : UserControl
    {
        private readonly RepositoryItemGridLookUpEdit _properties = new RepositoryItemGridLookUpEdit();
        private readonly TextBox _text = new TextBox();
        private readonly Button _button = new Button();
        private ToolStripDropDown _dropDown;
        private object _editValue;

        public GridLookUpEdit()
        {
            _text.ReadOnly = true;
            _text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _text.Dock = DockStyle.Fill;
            _button.Dock = DockStyle.Right;
            _button.Width = 20;
            _button.FlatStyle = FlatStyle.Flat;
            _button.Click += delegate { ShowPopup(); };
            Controls.Add(_text);
            Controls.Add(_button);
            Height = 20;
        }

        public RepositoryItemGridLookUpEdit Properties { get { return _properties; } }

        public object EditValue
        {
            get { return _editValue; }
            // Here EditValue is only stored and the text is left as it was, unlike DevExpress,
            // where setting it finds the row whose ValueMember matches and shows that row's
            // DisplayMember text.
            set { _editValue = value; }
        }

        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            EditorButton b = _properties.Buttons.FirstVisible;
            _button.Text = b != null ? b.DisplayText : "▼";
            _button.Visible = b != null || _properties.Buttons.Count == 0;
            base.OnLayout(e);
        }

        /// <summary>Opens the list under the box.</summary>
        public void ShowPopup()
        {
            GridView view = _properties.View ?? new GridView();
            GridControl grid = view.GridControl ?? new GridControl();
            if (view.GridControl == null)
            {
                grid.MainView = view;
                view.GridControl = grid;
            }
            if (_properties.DataSource != null) grid.DataSource = _properties.DataSource;
            grid.Size = new Size(Math.Max(Width, 200), 150);
            if (_dropDown == null)
            {
                _dropDown = new ToolStripDropDown();
                _dropDown.Padding = Padding.Empty;
                _dropDown.Items.Add(new ToolStripControlHost(grid) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = grid.Size });
                view.RowClick += delegate(object s, RowClickEventArgs e) { ChooseRow(view, e.RowHandle); };
            }
            _dropDown.Show(this, new Point(0, Height));
        }

        private void ChooseRow(GridView view, int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= view.RowCount) return;
            string display = _properties.DisplayMember;
            if (string.IsNullOrEmpty(display) && view.Columns.Count > 0) display = view.Columns[0].FieldName;
            _text.Text = display == null ? string.Empty : view.GetRowCellDisplayText(rowHandle, display);
            _editValue = string.IsNullOrEmpty(_properties.ValueMember) ? view.GetRow(rowHandle) : view.GetRowCellValue(rowHandle, _properties.ValueMember);
            _dropDown.Close();
            // Only TextChanged is raised here. This stub has no EditValueChanged, which DevExpress
            // raises when a row is picked.
            OnTextChanged(EventArgs.Empty);
        }
    }
}
