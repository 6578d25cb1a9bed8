/*
 * Pairs a right-aligned caption label with an hsComboBox and exposes the combo box's data,
 * selection and theme members as its own, so a form can treat the pair as one field. The inner
 * combo box's ValueChanged and KeyDown are raised again from this control, and designer
 * BeginInit/EndInit calls are passed through. The caption width is either the fixed LabelWidth or,
 * at -1, measured from the caption text and font. It is recomputed when the text, font or scale
 * changes. After the handle is created, items are normalized and DefaultSelect is applied if
 * nothing is selected yet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 标签 + 多列下拉框（hsComboBox）。EnableLostFocusValidate 为 true 时，离开时输入的文字
    /// 如果不对应任何一行，按唯一匹配选中，否则清空。
    /// </summary>
    public class hsLabelComboBox : UserControl, IHSComposeControl, IHSControlBase, IHSControlSkinBase, IHSControlScaleBase, ISupportInitialize
    {
        private readonly hsLabel label = new hsLabel();
        private readonly hsComboBox comboBox = new hsComboBox();
        private HSControl_THEME hsTheme;
        private int labelWidth = -1;

        public hsLabelComboBox()
        {
            // AutoSize is off so the width set by UpdateLabelWidth or ControlScale is the one that
            // stays.
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Dock = DockStyle.Left;
            comboBox.Dock = DockStyle.Fill;
            // The Fill combo box is added before the Left-docked label, so docking gives the label
            // its strip first and the combo box takes the remaining width.
            Controls.Add(comboBox);
            Controls.Add(label);
            // Raised again with this control as sender, so handlers see the composite and not the
            // inner combo box.
            comboBox.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
            // Keys pressed in the combo box reach this control's KeyDown subscribers.
            comboBox.KeyDown += (s, e) => OnKeyDown(e);
            // Runs only when EnableLostFocusValidate is set, and switches IsSingleAutoCommit on
            // just before each CommitTypedText call.
            comboBox.Leave += (s, e) => { if (EnableLostFocusValidate) { comboBox.IsSingleAutoCommit = true; comboBox.CommitTypedText(); } };
            Size = new Size(200, 21);
        }

        public event EventHandler<ComboBoxValueChangedEventArgs> ValueChanged;

        // 设计器生成的代码对本控件调用 BeginInit/EndInit，转给内部的下拉框
        public void BeginInit() { comboBox.BeginInit(); }
        public void EndInit() { comboBox.EndInit(); }

        [Browsable(false)]
        public hsComboBox ComboBox { get { return comboBox; } }

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme
        {
            get { return hsTheme; }
            set { hsTheme = value; label.HSTheme = value; comboBox.HSTheme = value; }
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

        [DefaultValue(false)] public bool EnableLostFocusValidate { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Font ComboBoxFont { get { return comboBox.Font; } set { comboBox.Font = value; } }

        [DefaultValue(null)]
        public object DataSource { get { return comboBox.DataSource; } set { comboBox.DataSource = value; } }

        [DefaultValue(-1)]
        public int DefaultSelect { get { return comboBox.DefaultSelect; } set { comboBox.DefaultSelect = value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBox.ObjectCollection Items { get { return comboBox.Items; } }

        [DefaultValue("")]
        public string KeyName { get { return comboBox.KeyName; } set { comboBox.KeyName = value; } }

        [DefaultValue("")]
        public string VisibleColumnIndexs { get { return comboBox.VisibleColumnIndexs; } set { comboBox.VisibleColumnIndexs = value; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Value { get { return comboBox.Value; } set { comboBox.Value = value; } }

        public string GetValueToString(int columnIndex) { return comboBox.GetValueToString(columnIndex); }

        public string GetValueToString(string columnName) { return comboBox.GetValueToString(columnName); }

        public object GetSelectItem() { return comboBox.GetSelectItem(); }

        public void Clear() { comboBox.Clear(); }

        /// <summary>
        /// A positive LabelWidth is multiplied by the horizontal factor, e.g. 80 at 1.25 becomes
        /// 100; with -1 or 0 the width comes from UpdateLabelWidth instead.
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

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Items are normalized before DefaultSelect is checked against Items.Count.
            comboBox.NormalizeItems();
            // DefaultSelect applies only when no row is selected and it is a valid index: with 5
            // items, 2 selects the third row, while -1 or 7 leave the selection alone.
            if (comboBox.SelectedIndex < 0 && DefaultSelect >= 0 && DefaultSelect < Items.Count)
            {
                comboBox.SelectedIndex = DefaultSelect;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateLabelWidth();
        }

        /// <summary>
        /// A LabelWidth of 0 or more is used as is; -1 measures the text in the label's font and
        /// adds 4 pixels, e.g. a 56-pixel caption gets 60, and empty text collapses the label to 0.
        /// </summary>
        private void UpdateLabelWidth()
        {
            if (labelWidth >= 0)
            {
                label.Width = labelWidth;
                return;
            }
            label.Width = string.IsNullOrEmpty(label.Text) ? 0 : TextRenderer.MeasureText(label.Text, label.Font).Width + 4;
        }
    }
}
