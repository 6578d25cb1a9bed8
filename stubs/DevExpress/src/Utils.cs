// Stand-in for DevExpress.Utils (AppearanceObject, SerializableAppearanceObject, HorzAlignment, DefaultBoolean,
// KeyShortcut, XPaint), DevExpress.LookAndFeel (UserLookAndFeel, LookAndFeelStyle) and DevExpress.Data
// (SummaryItemType, CurrencyDataController): the members the code uses, kept and applied by the stand-in controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum DefaultBoolean { True, False, Default }

    /// <summary>Which of an appearance's values are in force; a value counts only when its Use flag is set.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// Colours, font and alignment of one element. Setting a value also sets its Use flag, as the designer
    /// code sets both, and raises Changed unless the value (and flag) is the one already set; the controls read
    /// the values through the Has* helpers. An unset Font reads as the default
    /// font (never null), as the UI frame's scaling builds the scaled font from it.
    /// </summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty, _foreColor = Color.Empty, _borderColor = Color.Empty;
        private Font _font;
        private readonly AppearanceOptions _options = new AppearanceOptions();
        private readonly TextOptions _textOptions = new TextOptions();

        public event EventHandler Changed;

        public Color BackColor { get { return _backColor; } set { if (value == _backColor && _options.UseBackColor == !value.IsEmpty) return; _backColor = value; _options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color ForeColor { get { return _foreColor; } set { if (value == _foreColor && _options.UseForeColor == !value.IsEmpty) return; _foreColor = value; _options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get { return _borderColor; } set { if (value == _borderColor && _options.UseBorderColor == !value.IsEmpty) return; _borderColor = value; _options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public Font Font { get { return _font ?? Control.DefaultFont; } set { if (Equals(value, _font) && _options.UseFont == (value != null)) return; _font = value; _options.UseFont = value != null; OnChanged(); } }
        public AppearanceOptions Options { get { return _options; } }
        public TextOptions TextOptions { get { return _textOptions; } }

        internal bool HasBackColor { get { return _options.UseBackColor && !_backColor.IsEmpty; } }
        internal bool HasForeColor { get { return _options.UseForeColor && !_foreColor.IsEmpty; } }
        internal bool HasFont { get { return _options.UseFont && _font != null; } }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Copies the values that are set in <paramref name="source"/> over this one.</summary>
        internal void Combine(AppearanceObject source)
        {
            if (source == null) return;
            if (source.HasBackColor) { _backColor = source._backColor; _options.UseBackColor = true; }
            if (source.HasForeColor) { _foreColor = source._foreColor; _options.UseForeColor = true; }
            if (source.HasFont) { _font = source._font; _options.UseFont = true; }
            if (source._textOptions.HAlignment != HorzAlignment.Default) _textOptions.HAlignment = source._textOptions.HAlignment;
        }
    }

    /// <summary>The appearance of an editor button.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject()
        {
        }
    }

    /// <summary>A keyboard shortcut of an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }

        public bool IsExist { get { return Key != Keys.None; } }
    }
}

namespace DevExpress.Utils.Paint
{
    /// <summary>Draws images for the nav bar painters.</summary>
    public class XPaint
    {
        public void DrawImage(Graphics g, Image image, Rectangle bounds)
        {
            if (g == null || image == null) return;
            g.DrawImage(image, bounds);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>The look of a control: UltraFlat draws flat borders and headers.</summary>
    public class UserLookAndFeel
    {
        public event EventHandler StyleChanged;
        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;
        private bool _useDefault = true;

        public LookAndFeelStyle Style { get { return _style; } set { _style = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public bool UseDefaultLookAndFeel { get { return _useDefault; } set { _useDefault = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }

        /// <summary>True when the control is to be drawn flat.</summary>
        public bool IsFlat { get { return !_useDefault && (_style == LookAndFeelStyle.Flat || _style == LookAndFeelStyle.UltraFlat); } }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    /// <summary>
    /// Controls whether the grids check that their data source is changed on the UI thread. When the check is
    /// on, a list change raised from another thread throws; when it is disabled the change is passed to the
    /// UI thread instead.
    /// </summary>
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
