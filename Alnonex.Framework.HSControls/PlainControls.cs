/*
 * Subclasses standard WinForms controls. The skinned ones keep HSTheme and apply it immediately,
 * and some add focus-skip answers, disabled-state colours, padding shortcuts or numeric input
 * rules. hsTableLayoutPanel re-places conflicting cells before each layout pass. hsTextBox and
 * hsNumericUpDown swap a remembered background colour whenever Enabled changes. hsNumericUpDown
 * and hsNumericEditor clamp, revert or filter numeric input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    // 普通 hs* 控件：WinForms 控件加上皮肤（CustomTheme/HSTheme）及各自的附加属性。
    // CustomTheme 默认为 true：HSControlUtility.InitAll 给它设置皮肤；设计器里写 false 的控件保持自己的颜色。

    public class hsLabel : Label, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        /// <summary>
        /// Hidden from the designer and not serialized, so the theme comes only from assignment at
        /// run time, not from saved form code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsLinkLabel : LinkLabel, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsPanel : Panel, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        /// <summary>内容到左边框的距离（即 Padding.Left，停靠的子控件按它排列）</summary>
        [DefaultValue(0)]
        public int LayoutLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }
        /// <summary>
        /// Like LayoutLeft, each setter builds a new Padding and copies the other three sides,
        /// because Padding is a value type and one side cannot be changed in place.
        /// </summary>
        [DefaultValue(0)]
        public int LayoutTop { get { return Padding.Top; } set { Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); } }
        [DefaultValue(0)]
        public int LayoutRight { get { return Padding.Right; } set { Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); } }
        [DefaultValue(0)]
        public int LayoutBottom { get { return Padding.Bottom; } set { Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); } }
        /// <summary>面板在父容器中的外边距</summary>
        public Padding LayoutMargin { get { return Margin; } set { Margin = value; } }
    }

    public class hsFlowLayoutPanel : FlowLayoutPanel, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Prevents re-entry: SetCellPosition inside PlaceConflicting can trigger another layout,
        /// which would otherwise run the placement again mid-pass.
        /// </summary>
        private bool placing;

        /// <summary>
        /// 设计器给几个控件同一格（或跨出列数）时，Windows 把它们排到后面的空格里，Mono 却叠在一起；
        /// 显示时先照 Windows 排：位置不冲突的留在原格，冲突的依次放进从左上起第一个放得下的空格
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Skipped while hidden or with no columns. A ColumnCount of 0 would break the cell %
            // ColumnCount arithmetic below.
            if (!placing && Visible && ColumnCount > 0)
            {
                placing = true;
                // finally clears the flag even if placement throws, so later layouts still run it.
                try { PlaceConflicting(); }
                finally { placing = false; }
            }
            base.OnLayout(levent);
        }

        private void PlaceConflicting()
        {
            // used collects every (column, row) already claimed. Controls are checked in Controls
            // order, so when two share a cell, the one listed first keeps it.
            HashSet<Point> used = new HashSet<Point>();
            List<Control> moved = new List<Control>();
            foreach (Control c in Controls)
            {
                TableLayoutPanelCellPosition p = GetCellPosition(c);
                // Hidden controls claim no cells and are never moved.
                if (!c.Visible) continue;
                // A negative Column or Row means the control has no fixed cell, so it is placed
                // like a conflicting control.
                if (p.Column >= 0 && p.Row >= 0 && Fits(used, c, p.Column, p.Row)) Take(used, c, p.Column, p.Row);
                else moved.Add(c);
            }
            foreach (Control c in moved)
            {
                // Cells are scanned in row-major order: index n is column n % ColumnCount and row
                // n / ColumnCount; with 3 columns, cell 4 is column 1, row 1. A control wider than
                // ColumnCount skips the loop and keeps its position. Rows are unbounded, so every
                // other control eventually finds a free cell.
                for (int cell = 0; GetColumnSpan(c) <= ColumnCount; cell++)
                {
                    if (!Fits(used, c, cell % ColumnCount, cell / ColumnCount)) continue;
                    Take(used, c, cell % ColumnCount, cell / ColumnCount);
                    // Only moved controls are rewritten; controls that fit stay untouched.
                    SetCellPosition(c, new TableLayoutPanelCellPosition(cell % ColumnCount, cell / ColumnCount));
                    break;
                }
            }
        }

        private bool Fits(HashSet<Point> used, Control c, int column, int row)
        {
            // A span that runs past the last column never fits, even if the starting cell is free.
            if (column + GetColumnSpan(c) > ColumnCount) return false;
            for (int x = 0; x < GetColumnSpan(c); x++)
                for (int y = 0; y < GetRowSpan(c); y++)
                    if (used.Contains(new Point(column + x, row + y))) return false;
            return true;
        }

        /// <summary>
        /// Fits and Take both cover ColumnSpan × RowSpan cells, with rows not bounded by RowCount.
        /// </summary>
        private void Take(HashSet<Point> used, Control c, int column, int row)
        {
            for (int x = 0; x < GetColumnSpan(c); x++)
                for (int y = 0; y < GetRowSpan(c); y++)
                    used.Add(new Point(column + x, row + y));
        }
    }

    public class hsGroupBox : GroupBox, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsSplitContainer : SplitContainer, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsCheckBox : CheckBox, IHSControlBase, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsRadioButton : RadioButton, IHSControlBase, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
        /// <summary>附加数据（Tag 之外的第二个标记）</summary>
        [DefaultValue(null)] public object TagEx { get; set; }
    }

    public class hsListBox : ListBox
    {
    }

    public class hsRichTextBox : RichTextBox
    {
    }

    public class hsPictureBox : PictureBox
    {
    }

    public class hsTrackBar : TrackBar
    {
    }

    public class hsProgressBar : ProgressBar
    {
    }

    public class hsWebBrowser : WebBrowser
    {
    }

    /// <summary>页签控件；设计器在 BeginInit/EndInit 之间添加页签，其间不做布局</summary>
    public class hsTabControlEx : TabControl, ISupportInitialize
    {
        /// <summary>
        /// ResumeLayout(true) performs the deferred layout as soon as initialization ends.
        /// </summary>
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }

    /// <summary>提示框；TagEx 为附加数据</summary>
    public class hsToolTip : ToolTip
    {
        public hsToolTip()
        {
        }

        /// <summary>
        /// With this overload the designer adds the tooltip to the form's components, so it is
        /// disposed together with them.
        /// </summary>
        public hsToolTip(IContainer container) : base(container)
        {
        }

        [DefaultValue(null)] public object TagEx { get; set; }
    }

    public class hsTextBox : TextBox, IHSControlBase, IHSSkipSupport, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        private Color disabledBackColor = Color.Empty;
        private Color enabledBackColor = Color.Empty;

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        /// <summary>按上/下/回车键时是否跳到下一个控件</summary>
        [DefaultValue(true)] public bool IsSkipNextControl { get; set; } = true;

        /// <summary>
        /// Arrow keys move focus only in single-line boxes, so a multiline box keeps them for
        /// moving between lines. Enter moves focus unless the box is multiline with AcceptsReturn,
        /// where it inserts a new line.
        /// </summary>
        public bool IsSkipByUp { get { return IsSkipNextControl && !Multiline; } }
        public bool IsSkipByDown { get { return IsSkipNextControl && !Multiline; } }
        public bool IsSkipByEnter { get { return IsSkipNextControl && !(Multiline && AcceptsReturn); } }

        /// <summary>不可用时的背景色（Color.Empty 表示用系统颜色）</summary>
        public Color DisabledBackColor
        {
            get { return disabledBackColor; }
            set { disabledBackColor = value; UpdateDisabledColor(); }
        }

        /// <summary>不可用时文字为灰色（与 Windows 的文本框一样，不用设计器里的前景色）</summary>
        public override Color ForeColor
        {
            // Anything reading ForeColor sees grey while the box is disabled. The setter still
            // stores the designer colour, which shows again once the box is enabled.
            get { return Enabled ? base.ForeColor : SystemColors.GrayText; }
            set { base.ForeColor = value; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The background swap runs before base.OnEnabledChanged, so EnabledChanged handlers
            // already see the new BackColor. Invalidate repaints with the changed ForeColor.
            UpdateDisabledColor();
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Does nothing until DisabledBackColor is set. On disable it saves the current BackColor
        /// unless that already equals the disabled colour, so disabling twice keeps the real saved
        /// colour. On enable it restores the saved colour if one exists. Example: White background,
        /// Gray disabled colour; disabling saves White and shows Gray, and enabling restores White.
        /// </summary>
        private void UpdateDisabledColor()
        {
            if (disabledBackColor.IsEmpty)
            {
                return;
            }
            if (!Enabled)
            {
                if (BackColor != disabledBackColor)
                {
                    enabledBackColor = BackColor;
                }
                BackColor = disabledBackColor;
            }
            else if (!enabledBackColor.IsEmpty)
            {
                BackColor = enabledBackColor;
            }
        }
    }

    public class hsNumericUpDown : NumericUpDown, IHSControlBase, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        private Color disabledBackColor = Color.Empty;
        private Color enabledBackColor = Color.Empty;

        /// <summary>不限上限：设计器不设 Maximum（数量、价格可以超过 NumericUpDown 默认的 100）</summary>
        public hsNumericUpDown()
        {
            Maximum = decimal.MaxValue;
        }

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        /// <summary>
        /// 输入超过 Maximum 时：true 取 Maximum，false 放弃这次输入、恢复原值
        /// </summary>
        [DefaultValue(false)] public bool MaxAllow { get; set; }

        public Color DisabledBackColor
        {
            get { return disabledBackColor; }
            set { disabledBackColor = value; UpdateDisabledColor(); }
        }

        /// <summary>清空：值回到 0（限制在 Minimum..Maximum 内），输入框显示为空</summary>
        public void Clear()
        {
            // Example: Minimum 5 gives 5; Minimum -10 with Maximum -2 gives min(max(0, -10), -2) =
            // -2. Text is then cleared, so the box looks empty while Value holds that number.
            decimal zero = Math.Min(Math.Max(0m, Minimum), Maximum);
            Value = zero;
            Text = string.Empty;
        }

        protected override void ValidateEditText()
        {
            decimal typed;
            // Only input above Maximum is intercepted; empty or unparsable text and values below
            // Minimum go to base validation. With the constructor's decimal.MaxValue this branch
            // cannot fire until Maximum is lowered. Example with Maximum 100 and 150 typed:
            // MaxAllow true stores 100. Otherwise UserEdit is cleared and UpdateEditText shows the
            // current Value again, discarding 150.
            if (!string.IsNullOrEmpty(Text) && decimal.TryParse(Text, out typed) && typed > Maximum)
            {
                if (MaxAllow)
                {
                    Value = Maximum;
                    UpdateEditText();
                }
                else
                {
                    UserEdit = false;
                    UpdateEditText();
                }
                return;
            }
            base.ValidateEditText();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            UpdateDisabledColor();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// The same remembered-colour swap as in hsTextBox.
        /// </summary>
        private void UpdateDisabledColor()
        {
            if (disabledBackColor.IsEmpty)
            {
                return;
            }
            if (!Enabled)
            {
                if (BackColor != disabledBackColor)
                {
                    enabledBackColor = BackColor;
                }
                BackColor = disabledBackColor;
            }
            else if (!enabledBackColor.IsEmpty)
            {
                BackColor = enabledBackColor;
            }
        }
    }

    /// <summary>
    /// 数值输入框：右对齐的文本框，只接受数字，Value 为 decimal，不低于 Minimum
    /// </summary>
    public class hsNumericEditor : UserControl, IHSControlBase, IHSComposeControl
    {
        private readonly TextBox textBox = new TextBox();
        private decimal minimum;
        /// <summary>
        /// The committed number. The text box may hold newer text until CommitText parses it.
        /// </summary>
        private decimal value;

        public hsNumericEditor()
        {
            textBox.Dock = DockStyle.Fill;
            textBox.TextAlign = HorizontalAlignment.Right;
            textBox.KeyPress += TextBox_KeyPress;
            // Leaving the box commits the typed text, and reading Value commits as well, so Value
            // never returns an older number than the text shows.
            textBox.Leave += (s, e) => CommitText();
            Controls.Add(textBox);
            Height = textBox.Height;
            textBox.Text = "0";
        }

        public event EventHandler ValueChanged;

        [DefaultValue(typeof(HorizontalAlignment), "Right")]
        public HorizontalAlignment TextAlign { get { return textBox.TextAlign; } set { textBox.TextAlign = value; } }

        public decimal Minimum
        {
            get { return minimum; }
            // Raising Minimum above the current value pushes it up through the Value setter, which
            // raises ValueChanged. Lowering Minimum leaves the value as it is.
            set { minimum = value; if (this.value < minimum) Value = minimum; }
        }

        public decimal Value
        {
            // This getter has side effects: it may raise ValueChanged and rewrite the text.
            get { CommitText(); return value; }
            set
            {
                // Clamped to minimum: with Minimum 0, assigning -5 stores 0. The text is rewritten
                // every time, but ValueChanged fires only when the number actually changes.
                decimal v = Math.Max(value, minimum);
                bool changed = v != this.value;
                this.value = v;
                textBox.Text = v.ToString();
                if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private void CommitText()
        {
            decimal parsed;
            // Unparsable text such as "", "-" or "." leaves value unchanged, and the last line
            // puts the committed number back. Parsed text below minimum becomes minimum. Example:
            // with Minimum 1, "0.5" becomes 1.
            if (decimal.TryParse(textBox.Text, out parsed))
            {
                if (parsed < minimum) parsed = minimum;
                if (parsed != value)
                {
                    value = parsed;
                    if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
                }
            }
            // This also normalizes the text: "007" parses to 7 and is rewritten as "7".
            if (textBox.Text != value.ToString()) textBox.Text = value.ToString();
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Ctrl+V always pass, so pasted text is not
            // filtered here. Unparsable pasted text is reverted by CommitText.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            if (e.KeyChar == '.' && !textBox.Text.Contains(".")) return;
            // A minus sign is accepted only when negatives are allowed, the caret is at the start,
            // and the text has no minus yet.
            if (e.KeyChar == '-' && minimum < 0 && textBox.SelectionStart == 0 && !textBox.Text.Contains("-")) return;
            e.Handled = true;
        }
    }

    public class hsDataGridView : DataGridView, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        /// <summary>隔行背景色</summary>
        public Color AlternatingBackColor
        {
            // These four properties forward to the grid's cell styles, so designer values land
            // directly in AlternatingRowsDefaultCellStyle and DefaultCellStyle.
            get { return AlternatingRowsDefaultCellStyle.BackColor; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value; }
        }

        public Color CellBackColor
        {
            get { return DefaultCellStyle.BackColor; }
            set { DefaultCellStyle.BackColor = value; }
        }

        public Color CellSelectionBackColor
        {
            get { return DefaultCellStyle.SelectionBackColor; }
            set { DefaultCellStyle.SelectionBackColor = value; }
        }

        public Color CellSelectionForeColor
        {
            get { return DefaultCellStyle.SelectionForeColor; }
            set { DefaultCellStyle.SelectionForeColor = value; }
        }
    }
}
