/*
 * Pairs a right-aligned caption label with a short-format DateTimePicker and raises the picker's
 * ValueChanged and KeyDown again from this control. Every date written through Value, Clear or the
 * reset on showing is first clamped into the picker's MinDate..MaxDate range. When
 * LoadTodayEachTime is on, becoming visible moves the date to today while keeping the time of day.
 * The caption width follows the fixed-or-measured LabelWidth rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 标签 + 日期选择框。LoadTodayEachTime 为 true 时每次显示都回到今天；Clear 把日期恢复为今天。
    /// </summary>
    public class hsLabelDateTimePicker : UserControl, IHSComposeControl, IHSControlBase, IHSControlSkinBase, IHSControlScaleBase
    {
        private readonly hsLabel label = new hsLabel();
        private readonly DateTimePicker picker = new DateTimePicker();
        private HSControl_THEME hsTheme;
        private int labelWidth = -1;

        public hsLabelDateTimePicker()
        {
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Dock = DockStyle.Left;
            picker.Dock = DockStyle.Fill;
            picker.Format = DateTimePickerFormat.Short;
            // The Fill picker is added before the Left-docked label, so the label keeps its strip
            // and the picker fills the rest.
            Controls.Add(picker);
            Controls.Add(label);
            picker.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
            picker.KeyDown += (s, e) => OnKeyDown(e);
            Size = new Size(200, 21);
        }

        public event EventHandler ValueChanged;

        [Browsable(false)]
        public DateTimePicker DateTimePicker { get { return picker; } }

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; label.HSTheme = value; } }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; UpdateLabelWidth(); }
        }

        [DefaultValue(-1)]
        public int LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; UpdateLabelWidth(); }
        }

        /// <summary>
        /// Writes go through Clamp because DateTimePicker throws on values outside
        /// MinDate..MaxDate; reads return the picker's value unchanged.
        /// </summary>
        public DateTime Value
        {
            get { return picker.Value; }
            set { picker.Value = Clamp(value); }
        }

        /// <summary>
        /// Set directly on the picker; unlike Value, it is not routed through Clamp.
        /// </summary>
        public DateTime MinDate
        {
            get { return picker.MinDate; }
            set { picker.MinDate = value; }
        }

        [DefaultValue(typeof(DateTimePickerFormat), "Short")]
        public DateTimePickerFormat Format { get { return picker.Format; } set { picker.Format = value; } }

        [DefaultValue(null)]
        public string CustomFormat { get { return picker.CustomFormat; } set { picker.CustomFormat = value; } }

        [DefaultValue(false)]
        public bool ShowUpDown { get { return picker.ShowUpDown; } set { picker.ShowUpDown = value; } }

        /// <summary>每次显示时把日期设为今天</summary>
        [DefaultValue(false)] public bool LoadTodayEachTime { get; set; }

        /// <summary>日期恢复为今天（早于 MinDate 时取 MinDate）</summary>
        public void Clear()
        {
            Value = DateTime.Today;
        }

        /// <summary>
        /// A positive LabelWidth is scaled by the horizontal factor, e.g. 100 at 1.5 gives 150; -1
        /// or 0 falls back to UpdateLabelWidth.
        /// </summary>
        public void ControlScale(SizeF size)
        {
            if (labelWidth > 0) label.Width = (int)(labelWidth * size.Width);
            else UpdateLabelWidth();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Acts only when the control becomes visible, not when it is hidden.
            if (Visible && LoadTodayEachTime)
            {
                // Today's date with the picker's current time of day; assigning through Value
                // applies Clamp, so a MinDate later than today wins.
                Value = DateTime.Today.Add(picker.Value.TimeOfDay);
            }
        }

        /// <summary>
        /// Anything before MinDate becomes MinDate and anything after MaxDate becomes MaxDate;
        /// values in range pass through unchanged.
        /// </summary>
        private DateTime Clamp(DateTime value)
        {
            if (value < picker.MinDate) return picker.MinDate;
            if (value > picker.MaxDate) return picker.MaxDate;
            return value;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateLabelWidth();
        }

        private void UpdateLabelWidth()
        {
            // 0 or more is a fixed width; -1 measures the text plus 4 pixels, and empty text gives
            // 0.
            if (labelWidth >= 0)
            {
                label.Width = labelWidth;
                return;
            }
            label.Width = string.IsNullOrEmpty(label.Text) ? 0 : TextRenderer.MeasureText(label.Text, label.Font).Width + 4;
        }
    }
}
