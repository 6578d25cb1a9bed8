/*
 * Holds a skin's colors, fonts and images for docked panes and tool strips, and keeps a
 * process-wide registry of named skins read from Style.xml beside the executable. Initialize
 * clones the calling instance once per Theme element and lets an overriding Init fill each clone.
 * It stores the clones in the static Dics and sets Theme to the one the root's Selected attribute
 * names. SetThemeAsCurrent rewrites Selected, swaps Theme and raises this instance's handlers.
 * SetStripItemColors applies tool-strip colors and hover handlers to items and their drop-downs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms.VisualStyles;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 皮肤设置类
    /// 设定皮肤样式，配色方案等
    /// 通过设定皮肤设置文件可以改变DockWindow控件的显示外观
    /// 皮肤文件为xml格式，放在application directory中
    /// </summary>
    public class BaseTheme
    {
        public enum DrawMode
        {
            Fill,
            DrawBorder
        }

        public string Name{ get; set; }

        /// <summary>
        /// Field initializers give every new instance these defaults. ConvertColor turns
        /// "88,144,232" into a color with red 88, green 144 and blue 232.
        /// </summary>
        public Color AddPart_BackColor = ConvertColor("88,144,232");
        public Image AddPart_BackgroundImage = Properties.Resource.AddPart_BackgroundImage;

        public Color AddPart_AutoHideSkin_DockStripGradient_StartColor = Color.AliceBlue;
        public Color AddPart_AutoHideSkin_DockStripGradient_EndColor = Color.Blue;
        public Color AddPart_AutoHideSkin_TabGradient_StartColor = SystemColors.Control;
        public Color AddPart_AutoHideSkin_TabGradient_EndColor = SystemColors.ControlDark;
        public Color AddPart_AutoHideSkin_TabGradient_TextColor = SystemColors.ControlText;
        /// <summary>
        /// These pane fonts are sized in pixels. Tool-strip text is sized in points by
        /// SetToolStripItem.
        /// </summary>
        public Font AddPart_AutoHideSkin_TextFont = new Font("Showcard Gothic", 14f, GraphicsUnit.Pixel);

        public Color AddPart_DockPaneSkin_DockStripGradient_StartColor = ConvertColor("208,227,235");
        public Color AddPart_DockPaneSkin_DockStripGradient_EndColor = ConvertColor("178,201,221");
        public Color AddPart_DockPaneSkin_ActiveTabGradient_StartColor = ConvertColor("49,131,212");
        public Color AddPart_DockPaneSkin_ActiveTabGradient_EndColor = ConvertColor("88,144,232");
        public Color AddPart_DockPaneSkin_ActiveTabGradient_TextColor = Color.FromArgb(245, 246, 248);
        public Color AddPart_DockPaneSkin_InactiveTabGradient_StartColor = ConvertColor("212,225,255");
        public Color AddPart_DockPaneSkin_InactiveTabGradient_EndColor = ConvertColor("164,185,255");
        public Color AddPart_DockPaneSkin_InactiveTabGradient_TextColor = Color.FromArgb(8, 59, 86);
        public Font AddPart_DockPaneSkin_TextFont = new Font("SketchFlow Print", 14f, GraphicsUnit.Pixel);

        public Color ToolStrip_Text_DefaultColor = Color.Coral;
        public Color ToolStrip_Text_MouseEnterColor = Color.Black;
        public Color ToolStrip_Text_DropDownColor = Color.Black;
        public Color ToolStrip_Text_MouseEnterBgColor = Color.Yellow;
        /// <summary>
        /// Point size used when SetToolStripItem rebuilds an item's font; the item's current font
        /// family is kept.
        /// </summary>
        public int ToolStrip_Text_FontSize = 9;

        public Color MenuStrip_Text_DefaultColor = Color.Coral;
        public Color MenuStrip_Text_DropDownColor = Color.Black;
        public Color MenuStrip_Text_MouseEnterColor = Color.Black;
        public Color MenuStrip_Bg_DefaultColor = Color.Transparent;
        public Color MenuStrip_Bg_MouseEnterColor = ConvertColor("194,238,255");
        public int MenuStrip_Text_FontSize = 9;

        /// <summary>
        /// Resolved once, when the type is first used, against the application's startup directory.
        /// Initialize and SetThemeAsCurrent both do nothing if this file is absent.
        /// </summary>
        private static string StyleFileName = GetAbsolutePath("Style.xml");
        
        /// <summary>
        /// Selected skin name, shared by all instances. Initialize overwrites it from the root's
        /// Selected attribute, and SetThemeAsCurrent updates it after saving the file.
        /// </summary>
        public static string CurrentStyle = "默认";
        /// <summary>
        /// Static registry keyed by each Theme element's Name attribute. Every instance shares it,
        /// and each Initialize call empties and refills it.
        /// </summary>
        public static Dictionary<string, BaseTheme> Dics = new Dictionary<string, BaseTheme>();

        public static BaseTheme Theme { get; set; }

        public ToolStripRenderer TsRender;  

        public delegate void CurrentThemeChangedDele(BaseTheme theme);
        /// <summary>
        /// Backing delegate for the private per-instance event, which SetThemeAsCurrent invokes
        /// directly. Clone's MemberwiseClone copies this reference, so a new clone starts with the
        /// caller's handlers.
        /// </summary>
        private CurrentThemeChangedDele themeChangedHandler;
        private event CurrentThemeChangedDele CurrentThemeChanged
        {
            add
            {
                themeChangedHandler += value;
            }
            remove
            {
                themeChangedHandler -= value;
            }
        }
        /// <summary>
        /// Adding a handler attaches it to each theme in Dics at that moment, not to this instance,
        /// so subscribe after Initialize. Themes made by a later Initialize carry only the handlers
        /// of the instance it was called on.
        /// </summary>
        public event CurrentThemeChangedDele ThemeChanged
        {
            add
            {
                foreach (BaseTheme item in Dics.Values)
                {
                    item.CurrentThemeChanged += value;
                }
            }
            remove
            {
                foreach (BaseTheme item in Dics.Values)
                {
                    item.CurrentThemeChanged -= value;
                }
            }
        }

        /// <summary>
        /// 工具栏中的item上颜色设置
        /// </summary>
        public virtual void SetStripItemColors(ToolStrip ts)
        {
            // Only top-level items are visited here; nested drop-down items are reached through
            // the recursion in SetToolStripItem.
            for (int k = 0; k < ts.Items.Count; k++)
            {
                SetStripItemColors(ts.Items[k]);
            }
        }

        /// <summary>
        /// 设置toolitem
        /// </summary>
        /// <param name="toolItem"></param>
        public virtual void SetStripItemColors(ToolStripItem toolItem)
        {
            if (toolItem == null)
            {
                return;
            }
            // For a control host, the hosted control's direct children are searched one level
            // deep. Each child ToolStrip has its items styled, except items whose text equals
            // either caption below. The host item itself is then styled at the end.
            if (toolItem is ToolStripControlHost)
            {
                Control cust = ((ToolStripControlHost)toolItem).Control;
                foreach (Control ctl in cust.Controls)
                {
                    if (ctl is ToolStrip)
                    {
                        foreach (ToolStripItem item in ((ToolStrip)ctl).Items)
                        {
                            if (item.Text == "最后保存页" || item.Text == "LastDocument")
                            {
                                continue;
                            }
                            SetToolStripItem(item);
                        }
                    }
                } 
            }
            SetToolStripItem(toolItem);
        }

        /// <summary>
        /// Sets the default text color and a point-sized font, then wires hover handlers. It
        /// recurses into drop-down children through SetStripItemColors, so one call styles a whole
        /// menu tree.
        /// </summary>
        private void SetToolStripItem(ToolStripItem toolItem)
        {
            toolItem.ForeColor = ToolStrip_Text_DefaultColor;
            toolItem.Font = new Font(toolItem.Font.FontFamily, ToolStrip_Text_FontSize, GraphicsUnit.Point);
            // Each call adds another pair of subscriptions. The handlers only assign fixed colors,
            // so repeated subscriptions set the same values.
            toolItem.MouseEnter += new EventHandler(toolItem_MouseEnter);
            toolItem.MouseLeave += new EventHandler(toolItem_MouseLeave);
            if (toolItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)toolItem).DropDownClosed += new EventHandler(toolItem_DropDownClosed);
            }

            ToolStripDropDownItem drpItem = toolItem as ToolStripDropDownItem;
            if (drpItem != null && (drpItem.DropDownItems != null && drpItem.DropDownItems.Count > 0))
            {
                foreach (ToolStripItem item in drpItem.DropDownItems)
                {
                    SetStripItemColors(item);
                }
            }
        }

        /// <summary>
        /// The sender is a ToolStripItem because these private handlers are attached only in
        /// SetToolStripItem.
        /// </summary>
        void toolItem_MouseLeave(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            item.ForeColor = ToolStrip_Text_DefaultColor;
        }

        void toolItem_MouseEnter(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            item.ForeColor = ToolStrip_Text_MouseEnterColor;
        }

        void toolItem_DropDownClosed(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            item.ForeColor = ToolStrip_Text_DefaultColor;
        }

        private static string GetAbsolutePath(string path)
        {
            return Path.Combine(Application.StartupPath, path);
        }

        /// <summary>
        /// Style文件初始化
        /// </summary>
        public void Initialize()
        {
            // Without the style file, Dics, CurrentStyle and Theme keep their earlier state.
            if (!File.Exists(StyleFileName))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(StyleFileName);
            XmlNode root = doc.DocumentElement;
            XmlNodeList themes = root.SelectNodes("./Theme");
            // Dics is emptied before Selected is read. If the root lacks that attribute, a
            // NullReferenceException leaves the registry empty.
            Dics.Clear();
            CurrentStyle = root.Attributes["Selected"].Value;
            Name = CurrentStyle;

            foreach (XmlElement xe in themes)
            {
                // Each clone is shallow, so any field the overriding Init leaves alone keeps this
                // instance's value. BaseTheme's own Init yields null, so loading needs a subclass
                // whose Init returns a theme.
                BaseTheme _theme = Clone().Init(xe); //克隆当前对象添加到字典里
                _theme.Name = xe.Attributes["Name"].Value;
                // Dictionary.Add throws ArgumentException on a duplicate Name, which stops the
                // loop before later themes are added.
                Dics.Add(_theme.Name, _theme);
            }
            // Throws KeyNotFoundException if Selected names no loaded theme.
            Theme = Dics[Name];
        }

        /// <summary>
        /// Returns the first child the XPath matches. If none matches, it creates and appends an
        /// element named by the same string, so path must then be a plain element name. An
        /// XmlDocument parent has a null OwnerDocument, so the parent itself creates the node.
        /// </summary>
        protected XmlNode GetNode(XmlNode parent, string path)
        {
            XmlNode child = parent.SelectSingleNode(path);
            if (child == null)
            {
                XmlDocument temp = null;
                if (parent.OwnerDocument == null)
                {
                    temp = parent as XmlDocument;
                }
                else
                {
                    temp = parent.OwnerDocument;
                }
                child = temp.CreateNode(XmlNodeType.Element, path, null);
                parent.AppendChild(child);
            }
            return child;
        }

        public virtual BaseTheme Init(XmlNode node)
        {
            return null;
        }

        /// <summary>
        /// 显示当前项目文件中的所有皮肤名称
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllTheme()
        {
            // Returns a copy of the keys, so changing the list does not affect Dics.
            List<string> themeStyle = new List<string>();
            themeStyle.AddRange(Dics.Keys);
            return themeStyle;
        }

        /// <summary>
        /// Unknown names fall back to the current Theme. A null name makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static BaseTheme GetTheme(string Name)
        {
            if (!Dics.ContainsKey(Name))
            {
                return Theme;
            }
            return Dics[Name];
        }

        public static BaseTheme GetTheme()
        {
            return GetTheme(CurrentStyle);
        }

        /// <summary>
        /// 设置当前皮肤
        /// 并添加到style.xml文件中
        /// </summary>
        /// <param name="Name">设置为皮肤的名称</param>
        public void SetThemeAsCurrent(string Name)
        {
            // A name is accepted only if a Theme element in the file carries it, whatever Dics
            // holds.
            if (!File.Exists(StyleFileName))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(StyleFileName);
            XmlNode root = doc.DocumentElement;
            // Reselecting the current skin returns without saving or raising handlers.
            if (CurrentStyle == Name)
            {
                return;
            }
            // The query starts at the document, so it matches only when the root element is named
            // Themes.
            string nodePath = @"Themes/Theme[attribute::Name='" + Name + @"']";
            XmlNode node = doc.SelectSingleNode(nodePath);
            if (node != null)
            {
                // The file is saved before the in-memory theme is resolved, so the saved selection
                // changes even when no theme object is returned.
                root.Attributes["Selected"].Value = Name;
                CurrentStyle = Name;
                doc.Save(StyleFileName);

                // If Dics lacks the name, GetTheme returns the existing Theme. Theme then stays
                // the same while handlers still run with it.
                BaseTheme _theme = GetTheme(Name);
                if (_theme == null)
                {
                    return;
                }
                Theme = _theme;
                // Only this instance's handlers run. ThemeChanged subscribers are reached because
                // that event registers them on every theme in Dics.
                if (themeChangedHandler != null)
                {
                    themeChangedHandler(_theme);
                }
            }
        }

        /// <summary>
        /// 将颜色字符串转换为RGB值
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color ConvertColor(string color)
        {
            // Any conversion failure, including null input, is rethrown as a plain Exception
            // carrying only this message.
            try
            {
                return (Color)new ColorConverter().ConvertFrom(color);
            }
            catch (Exception)
            {
                throw new Exception("Style ~ Color Format Error!");
            }
        }

        /// <summary>
        /// 将字体字符串转换为对应字体
        /// 格式：字体，大小[，字型] 
        /// </summary>
        /// <param name="font">字体素描</param>
        /// <returns></returns>
        public static Font ConvertFont(string font)
        {
            try
            {
                return (Font)new FontConverter().ConvertFrom(font);
            }
            catch (Exception)
            {
                throw new Exception("Style ~ Font Format Error!");
            }
        }

        /// <summary>
        /// Unlike the pixel-sized pane fonts, this size is in points.
        /// </summary>
        public static Font ConvertFont(string familyName, int emSize)
        {
            return new Font(familyName, emSize, GraphicsUnit.Point);
        }

        public static FontFamily[] GetAllFamilies()
        {
            InstalledFontCollection fonts = new InstalledFontCollection();
            return fonts.Families;
        }

        public static FontFamily GetDefaultFontFamily()
        {
            // Reads the GUI font face name from the machine registry, using the given fallback
            // when that value is absent.
            string defaultFontName = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\GRE_Initialize", "GUIFont.Facename", "Arial");
            return new FontFamily(defaultFontName);
        }

        /// <summary>
        /// Missing and whitespace-only attributes both yield null; other values come back trimmed.
        /// </summary>
        public string GetValue(XmlNode node, string name)
        {
            if (node.Attributes[name] == null)
            {
                return null;
            }
            if (node.Attributes[name].Value.Trim() == "")
            {
                return null;
            }
            return node.Attributes[name].Value.Trim();
        }

        /// <summary>
        /// The copy is shallow. Fonts, image, renderer and the handler delegate are shared with the
        /// source, while colors and ints are copied.
        /// </summary>
        public BaseTheme Clone()
        {
            return this.MemberwiseClone() as BaseTheme;
        }
    }
}
