/*
 * Holds one skin's colors for forms, controls, grids, tool strips and menu strips, read from a
 * Theme XML node by Init or filled from a built-in palette. Adapter turns a theme name, Chinese or
 * enum spelling, into an HSControl_THEME. GetControlTheme uses that to look for a matching theme
 * among those loaded into Dics, and otherwise builds and caches a built-in one. SetTheme copies
 * the chosen theme's colors onto this instance, so the theme object changes in place rather than
 * being shared. CopyColors and Init must list the same fields, or a switch of skin leaves some
 * colors from the previous one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 控件皮肤：BaseTheme 的子类，从 Style.xml 的 Theme 节点读取窗体、控件、工具栏的配色，
    /// 并把主题名对应到 HSControl_THEME 供 hs* 控件使用。
    /// </summary>
    public class ControlTheme : BaseTheme
    {
        /// <summary>
        /// Init keeps this in step with Name, and SetTheme keeps it in step with the requested
        /// skin; CopyColors does not copy it.
        /// </summary>
        public HSControl_THEME HSTheme = HSControl_THEME.Default;

        /// <summary>
        /// These initial values are the Default palette. CreateBuiltIn overrides only a few of them
        /// per skin, so every other field of a built-in theme keeps these.
        /// </summary>
        public Color Form_BackColor = Color.WhiteSmoke;
        public Color Control_BackColor = Color.WhiteSmoke;
        public Color Control_ForeColor = Color.Black;
        public Color Button_BackColor = Color.FromArgb(225, 236, 250);
        public Color Button_ForeColor = Color.Black;
        public Color Input_BackColor = Color.White;
        public Color Input_ForeColor = Color.Black;
        public Color Grid_BackColor = Color.White;
        public Color Grid_AlternatingBackColor = Color.FromArgb(240, 246, 252);
        public Color Grid_SelectionBackColor = Color.FromArgb(98, 167, 233);
        public Color Grid_SelectionForeColor = Color.White;

        /// <summary>
        /// 插件的默认背景色：当前主题的 AddPart 背景色，尚未载入主题时用默认配色
        /// </summary>
        public static Color Static_BackColor
        {
            get
            {
                // The fallback is used when Theme is null or is some other BaseTheme subclass. It
                // goes through GetControlTheme, so a loaded theme that resolves to Default wins
                // over the built-in one.
                ControlTheme current = Theme as ControlTheme;
                return current != null ? current.AddPart_BackColor : GetControlTheme(HSControl_THEME.Default).AddPart_BackColor;
            }
        }

        /// <summary>
        /// 主题名（中文或英文）对应的 HSControl_THEME；无法识别的名称按默认皮肤处理
        /// </summary>
        public static HSControl_THEME Adapter(string themeName)
        {
            // Null becomes empty and surrounding spaces are dropped before the Chinese names are
            // matched exactly.
            switch ((themeName ?? "").Trim())
            {
                case "默认": return HSControl_THEME.Default;
                case "浪漫": return HSControl_THEME.Romantic;
                case "棕色": return HSControl_THEME.Brown;
                case "浅蓝": return HSControl_THEME.Blue;
                case "浅绿": return HSControl_THEME.Green;
                case "紫色": return HSControl_THEME.Violet;
                case "高级": return HSControl_THEME.White;
            }
            HSControl_THEME result;
            // Any other text is tried as an enum name ignoring case, so "blue" gives Blue. A
            // numeric string such as "3" also parses; IsDefined then rejects numbers with no
            // member, so "99" ends as Default.
            if (Enum.TryParse(themeName, true, out result) && Enum.IsDefined(typeof(HSControl_THEME), result))
            {
                return result;
            }
            return HSControl_THEME.Default;
        }

        /// <summary>
        /// 把本对象的配色切换为指定皮肤：优先取 Style.xml 中对应的主题，没有时用内置配色
        /// </summary>
        public void SetTheme(HSControl_THEME theme)
        {
            // This can return this very object when it is the loaded theme found in Dics, and then
            // the copy is skipped.
            ControlTheme source = GetControlTheme(theme);
            if (!ReferenceEquals(source, this))
            {
                // Values are copied, not the reference, so later edits to this instance never
                // touch the source theme.
                CopyColors(source, this);
            }
            HSTheme = theme;
        }

        /// <summary>
        /// 取皮肤对应的主题：Style.xml 载入的主题（BaseTheme.Dics）优先，否则内置配色
        /// </summary>
        public static ControlTheme GetControlTheme(HSControl_THEME theme)
        {
            // The first loaded ControlTheme whose name adapts to the requested skin is returned,
            // in Dics enumeration order. Unrecognized names adapt to Default, so such a loaded
            // theme can be what Default resolves to.
            foreach (BaseTheme item in Dics.Values)
            {
                ControlTheme ct = item as ControlTheme;
                if (ct != null && Adapter(ct.Name) == theme)
                {
                    return ct;
                }
            }
            ControlTheme builtIn;
            // A built-in theme is created once per skin and the same instance is returned after
            // that. Changing its fields therefore changes it for every later caller; SetTheme
            // avoids this by copying.
            if (!builtInThemes.TryGetValue(theme, out builtIn))
            {
                builtIn = CreateBuiltIn(theme);
                builtInThemes[theme] = builtIn;
            }
            return builtIn;
        }

        /// <summary>
        /// Static cache of built-in palettes, filled lazily by GetControlTheme and never emptied.
        /// </summary>
        private static readonly Dictionary<HSControl_THEME, ControlTheme> builtInThemes = new Dictionary<HSControl_THEME, ControlTheme>();

        private static ControlTheme CreateBuiltIn(HSControl_THEME theme)
        {
            ControlTheme t = new ControlTheme();
            t.HSTheme = theme;
            t.Name = theme.ToString();
            // Romantic shares Violet's palette and Blue shares Green's. Default and White match no
            // case, so they keep the values a new instance starts with.
            switch (theme)
            {
                case HSControl_THEME.Romantic:
                case HSControl_THEME.Violet:
                    t.Form_BackColor = t.Control_BackColor = Color.FromArgb(250, 236, 242);
                    t.AddPart_BackColor = Color.FromArgb(244, 214, 228);
                    t.Button_BackColor = Color.FromArgb(238, 196, 214);
                    t.Grid_SelectionBackColor = Color.FromArgb(205, 92, 140);
                    break;
                case HSControl_THEME.Brown:
                    t.Form_BackColor = t.Control_BackColor = Color.FromArgb(245, 238, 228);
                    t.AddPart_BackColor = Color.FromArgb(222, 204, 180);
                    t.Button_BackColor = Color.FromArgb(230, 214, 192);
                    t.Grid_SelectionBackColor = Color.FromArgb(150, 105, 60);
                    break;
                case HSControl_THEME.Blue:
                case HSControl_THEME.Green:
                    t.Form_BackColor = t.Control_BackColor = Color.FromArgb(232, 242, 252);
                    t.AddPart_BackColor = Color.FromArgb(200, 224, 248);
                    t.Button_BackColor = Color.FromArgb(210, 230, 250);
                    t.Grid_SelectionBackColor = Color.FromArgb(60, 130, 210);
                    break;
            }
            return t;
        }

        /// <summary>
        /// Copies every color and both font sizes, but not Name or HSTheme. A new color field must
        /// be added here as well as in Init.
        /// </summary>
        private static void CopyColors(ControlTheme from, ControlTheme to)
        {
            to.AddPart_BackColor = from.AddPart_BackColor;
            to.Form_BackColor = from.Form_BackColor;
            to.Control_BackColor = from.Control_BackColor;
            to.Control_ForeColor = from.Control_ForeColor;
            to.Button_BackColor = from.Button_BackColor;
            to.Button_ForeColor = from.Button_ForeColor;
            to.Input_BackColor = from.Input_BackColor;
            to.Input_ForeColor = from.Input_ForeColor;
            to.Grid_BackColor = from.Grid_BackColor;
            to.Grid_AlternatingBackColor = from.Grid_AlternatingBackColor;
            to.Grid_SelectionBackColor = from.Grid_SelectionBackColor;
            to.Grid_SelectionForeColor = from.Grid_SelectionForeColor;
            to.ToolStrip_Text_DefaultColor = from.ToolStrip_Text_DefaultColor;
            to.ToolStrip_Text_MouseEnterColor = from.ToolStrip_Text_MouseEnterColor;
            to.ToolStrip_Text_DropDownColor = from.ToolStrip_Text_DropDownColor;
            to.ToolStrip_Text_MouseEnterBgColor = from.ToolStrip_Text_MouseEnterBgColor;
            to.ToolStrip_Text_FontSize = from.ToolStrip_Text_FontSize;
            to.MenuStrip_Text_DefaultColor = from.MenuStrip_Text_DefaultColor;
            to.MenuStrip_Text_DropDownColor = from.MenuStrip_Text_DropDownColor;
            to.MenuStrip_Text_MouseEnterColor = from.MenuStrip_Text_MouseEnterColor;
            to.MenuStrip_Bg_DefaultColor = from.MenuStrip_Bg_DefaultColor;
            to.MenuStrip_Bg_MouseEnterColor = from.MenuStrip_Bg_MouseEnterColor;
            to.MenuStrip_Text_FontSize = from.MenuStrip_Text_FontSize;
        }

        /// <summary>
        /// 读取一个 Theme 节点。节点下的子元素：AddPart、ToolStrip、MenuStrip、Form、Control、Button、Input、Grid；
        /// 没写的属性保留克隆来源的值。
        /// </summary>
        public override BaseTheme Init(XmlNode node)
        {
            // A missing Name attribute keeps the current name, and HSTheme is recomputed from
            // whichever name results.
            Name = GetValue(node, "Name") ?? Name;
            HSTheme = Adapter(Name);

            // Each section is optional. A missing element leaves all of its values as they were
            // before the call, and a missing attribute inside an element leaves just that value.
            XmlNode n = node.SelectSingleNode("AddPart");
            if (n != null)
            {
                AddPart_BackColor = ReadColor(n, "BackColor", AddPart_BackColor);
            }
            n = node.SelectSingleNode("ToolStrip");
            if (n != null)
            {
                ToolStrip_Text_DefaultColor = ReadColor(n, "DefaultColor", ToolStrip_Text_DefaultColor);
                ToolStrip_Text_MouseEnterColor = ReadColor(n, "MouseEnterColor", ToolStrip_Text_MouseEnterColor);
                ToolStrip_Text_DropDownColor = ReadColor(n, "DropDownColor", ToolStrip_Text_DropDownColor);
                ToolStrip_Text_MouseEnterBgColor = ReadColor(n, "MouseEnterBgColor", ToolStrip_Text_MouseEnterBgColor);
                // A FontSize that is absent or not a whole number keeps the current size.
                ToolStrip_Text_FontSize = ReadInt(n, "FontSize", ToolStrip_Text_FontSize);
            }
            n = node.SelectSingleNode("MenuStrip");
            if (n != null)
            {
                MenuStrip_Text_DefaultColor = ReadColor(n, "DefaultColor", MenuStrip_Text_DefaultColor);
                MenuStrip_Text_DropDownColor = ReadColor(n, "DropDownColor", MenuStrip_Text_DropDownColor);
                MenuStrip_Text_MouseEnterColor = ReadColor(n, "MouseEnterColor", MenuStrip_Text_MouseEnterColor);
                MenuStrip_Bg_DefaultColor = ReadColor(n, "BgDefaultColor", MenuStrip_Bg_DefaultColor);
                MenuStrip_Bg_MouseEnterColor = ReadColor(n, "BgMouseEnterColor", MenuStrip_Bg_MouseEnterColor);
                MenuStrip_Text_FontSize = ReadInt(n, "FontSize", MenuStrip_Text_FontSize);
            }
            n = node.SelectSingleNode("Form");
            if (n != null)
            {
                Form_BackColor = ReadColor(n, "BackColor", Form_BackColor);
            }
            n = node.SelectSingleNode("Control");
            if (n != null)
            {
                Control_BackColor = ReadColor(n, "BackColor", Control_BackColor);
                Control_ForeColor = ReadColor(n, "ForeColor", Control_ForeColor);
            }
            n = node.SelectSingleNode("Button");
            if (n != null)
            {
                Button_BackColor = ReadColor(n, "BackColor", Button_BackColor);
                Button_ForeColor = ReadColor(n, "ForeColor", Button_ForeColor);
            }
            n = node.SelectSingleNode("Input");
            if (n != null)
            {
                Input_BackColor = ReadColor(n, "BackColor", Input_BackColor);
                Input_ForeColor = ReadColor(n, "ForeColor", Input_ForeColor);
            }
            n = node.SelectSingleNode("Grid");
            if (n != null)
            {
                Grid_BackColor = ReadColor(n, "BackColor", Grid_BackColor);
                Grid_AlternatingBackColor = ReadColor(n, "AlternatingBackColor", Grid_AlternatingBackColor);
                Grid_SelectionBackColor = ReadColor(n, "SelectionBackColor", Grid_SelectionBackColor);
                Grid_SelectionForeColor = ReadColor(n, "SelectionForeColor", Grid_SelectionForeColor);
            }
            // Returns this same instance after updating it in place, not a new theme.
            return this;
        }

        private Color ReadColor(XmlNode node, string name, Color defaultValue)
        {
            string value = GetValue(node, name);
            // Only a missing attribute keeps the default; any value that is found is passed
            // straight to ConvertColor.
            return value == null ? defaultValue : ConvertColor(value);
        }

        private int ReadInt(XmlNode node, string name, int defaultValue)
        {
            string value = GetValue(node, name);
            int result;
            // Parses with the current culture, so "12" gives 12 while "12.5" or "abc" falls back
            // to defaultValue.
            return value != null && int.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
