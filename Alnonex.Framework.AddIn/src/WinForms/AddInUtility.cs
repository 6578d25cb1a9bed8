/*
 * Static front for the persisted AddInSettings. The settings object is loaded lazily under a lock
 * and cached until Reload. Every property setter writes the whole object back at once, and most
 * setters then raise SystemPropertyChanged with a category: Status, Scale, View or AddInPart. The
 * favourite-plugin list is stored as "file|type" keys and matched against the loaded plugins on
 * every read. The file also builds bilingual captions from plugin resources and reapplies
 * localized resources to a control tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// 框架的系统设置：窗体读取和修改它们，修改立即保存 (VersionUtility 的 "AddInSettings" 配置)，
    /// 状态、插件列表和缩放的修改通过 SystemPropertyChanged 通知。
    /// </summary>
    public static class AddInUtility
    {
        private const string SettingsKey = "AddInSettings";
        private static readonly object sync = new object();
        /// <summary>
        /// Null until first read and again after Reload. All access goes through the Settings
        /// getter.
        /// </summary>
        private static AddInSettings settings;

        /// <summary>系统设置改变时触发。</summary>
        public static event SystemPropertyChangedEventHandler SystemPropertyChanged;

        private static AddInSettings Settings
        {
            get
            {
                lock (sync)
                {
                    // The check and the load happen inside the lock, so concurrent first readers
                    // load only once.
                    if (settings == null)
                    {
                        try
                        {
                            settings = VersionUtility.Deserialize<AddInSettings>(SettingsKey);
                        }
                        catch (InvalidOperationException)
                        {
                            // 损坏的设置文件按缺省设置处理，下次保存时覆盖。
                            settings = null;
                        }
                        if (settings == null) settings = new AddInSettings();
                    }
                    return settings;
                }
            }
        }

        /// <summary>重新从配置读取 (宿主切换配置目录后调用)。</summary>
        public static void Reload()
        {
            // Clearing the cache is enough, because every setter has already saved its value.
            lock (sync) settings = null;
        }

        private static void Save(SystemPropertyType? changed)
        {
            // The Settings getter takes the same lock again. Monitor locks are reentrant, so the
            // nested lock does not block.
            lock (sync) VersionUtility.Serialize(SettingsKey, Settings);
            if (changed.HasValue)
            {
                // The handler is copied to a local first, so an unsubscribe between the check and
                // the call cannot cause a null call. The event runs outside the lock, on the
                // setter's thread.
                SystemPropertyChangedEventHandler h = SystemPropertyChanged;
                if (h != null) h(new SystemPropertyChangedEventArgs(changed.Value));
            }
        }

        public static AddInStatus Status
        {
            get { return Settings.Status; }
            // Each setter saves and raises its event even when the value is unchanged.
            set { Settings.Status = value; Save(SystemPropertyType.Status); }
        }

        /// <summary>是否处于运行状态 (插件可操作)。</summary>
        public static bool IsRunAddInPart
        {
            get { return Status == AddInStatus.Run; }
        }

        public static bool IsAddInScale
        {
            get { return Settings.IsAddInScale; }
            set { Settings.IsAddInScale = value; Save(SystemPropertyType.Scale); }
        }

        /// <summary>只缩放工作区，工具条等框架插件不缩放。</summary>
        public static bool IsJustWorkSpaceScale
        {
            get { return Settings.IsJustWorkSpaceScale; }
            set { Settings.IsJustWorkSpaceScale = value; Save(SystemPropertyType.Scale); }
        }

        /// <summary>用户选定的缩放系数 (1 为设计尺寸)。</summary>
        public static float ScaleFactor
        {
            get { return Settings.ScaleFactor; }
            set
            {
                // Zero or a negative value throws before anything is stored or saved.
                if (value <= 0) throw new ArgumentOutOfRangeException("value");
                Settings.ScaleFactor = value;
                Save(SystemPropertyType.Scale);
            }
        }

        /// <summary>新打开的插件和窗体应使用的缩放系数：启用缩放时为 ScaleFactor，否则为 1。</summary>
        public static float ScaleSize
        {
            // Example: with ScaleFactor 1.25, this yields 1.25 when IsAddInScale is true and 1
            // when it is false.
            get { return IsAddInScale ? ScaleFactor : 1f; }
        }

        public static int WorkSpaceMaxCount
        {
            get { return Settings.WorkSpaceMaxCount; }
            set { Settings.WorkSpaceMaxCount = value; Save(SystemPropertyType.View); }
        }

        public static bool IsShowAddInCaption
        {
            get { return Settings.IsShowAddInCaption; }
            set { Settings.IsShowAddInCaption = value; Save(SystemPropertyType.View); }
        }

        /// <summary>关闭插件时是否真正销毁 (false 为隐藏)。</summary>
        public static bool IsAddInRealClosed
        {
            get { return Settings.IsAddInRealClosed; }
            set { Settings.IsAddInRealClosed = value; Save(SystemPropertyType.View); }
        }

        public static bool IsShowFloatWindowMaxOrMin
        {
            get { return Settings.IsShowFloatWindowMaxOrMin; }
            set { Settings.IsShowFloatWindowMaxOrMin = value; Save(SystemPropertyType.View); }
        }

        public static bool IsShowDocumentIcon
        {
            get { return Settings.IsShowDocumentIcon; }
            set { Settings.IsShowDocumentIcon = value; Save(SystemPropertyType.View); }
        }

        public static bool IsShowDocumentCloseIcon
        {
            get { return Settings.IsShowDocumentCloseIcon; }
            set { Settings.IsShowDocumentCloseIcon = value; Save(SystemPropertyType.View); }
        }

        public static bool IsFlat
        {
            get { return Settings.IsFlat; }
            set { Settings.IsFlat = value; Save(SystemPropertyType.View); }
        }

        /// <summary>关闭主窗口时：null 询问，true 隐藏到托盘，false 退出。</summary>
        public static bool? IsHideSystemInNotify
        {
            get { return Settings.IsHideSystemInNotify; }
            set { Settings.IsHideSystemInNotify = value; Save(SystemPropertyType.View); }
        }

        public static int ToolTipAutoPopDelay
        {
            get { return Settings.ToolTipAutoPopDelay; }
            set { Settings.ToolTipAutoPopDelay = value; Save(SystemPropertyType.View); }
        }

        public static int ToolTipInitialDelay
        {
            get { return Settings.ToolTipInitialDelay; }
            set { Settings.ToolTipInitialDelay = value; Save(SystemPropertyType.View); }
        }

        public static int ToolTipReshowDelay
        {
            get { return Settings.ToolTipReshowDelay; }
            set { Settings.ToolTipReshowDelay = value; Save(SystemPropertyType.View); }
        }

        public static bool ToolTipShowAlways
        {
            get { return Settings.ToolTipShowAlways; }
            set { Settings.ToolTipShowAlways = value; Save(SystemPropertyType.View); }
        }

        /// <summary>
        /// 常用插件 (工具条上的启动按钮)，按保存顺序；已不在已加载插件中的项被略过。
        /// 设置时保存并通知 SystemPropertyType.AddInPart。
        /// </summary>
        public static List<AddInObjectInfo<AddInPartAttributeEx>> AddInPartList
        {
            get
            {
                // The result follows the saved order. Each saved key is matched against the
                // currently loaded plugins, and a key with no match is dropped from the result but
                // kept in the file.
                List<AddInObjectInfo<AddInPartAttributeEx>> list = new List<AddInObjectInfo<AddInPartAttributeEx>>();
                IList<AddInObjectInfo<AddInPartAttribute>> loaded = Utilities.IO.GetLoadedAddInObjectInfoList<AddInPartAttribute>();
                foreach (string key in Settings.AddInParts)
                {
                    foreach (AddInObjectInfo<AddInPartAttribute> info in loaded)
                    {
                        // The key compares the file name and the full type name, for example
                        // "A.dll|N.T". The first match ends the inner loop.
                        if (KeyOf(info.FileName, info.Type) == key)
                        {
                            list.Add(Create(info));
                            break;
                        }
                    }
                }
                return list;
            }
            set
            {
                List<string> keys = new List<string>();
                // A null list saves an empty list. Null entries are skipped, and duplicates keep
                // their first position, so [A, B, A] is saved as [A, B].
                if (value != null)
                    foreach (AddInObjectInfo<AddInPartAttributeEx> info in value)
                        if (info != null && !keys.Contains(KeyOf(info.FileName, info.Type)))
                            keys.Add(KeyOf(info.FileName, info.Type));
                // The list is replaced as a whole, not merged with the previous one.
                Settings.AddInParts = keys;
                Save(SystemPropertyType.AddInPart);
            }
        }

        private static string KeyOf(string fileName, Type type)
        {
            // FullName includes the namespace, so types with the same simple name in different
            // namespaces get different keys.
            return fileName + "|" + type.FullName;
        }

        /// <summary>
        /// 为插件生成带中英文标题的描述。标题取插件程序集 "命名空间.Properties.Resources" 中以类型名为键的
        /// zh-CN / en-US 文本，没有时用插件名称。
        /// </summary>
        public static AddInObjectInfo<AddInPartAttributeEx> Create(AddInObjectInfo<AddInPartAttribute> info)
        {
            if (info == null) throw new ArgumentNullException("info");
            AddInPartAttribute attr = info.Attribute;
            // An attribute that is already the extended type passes through unchanged, and no
            // resource lookup is made.
            AddInPartAttributeEx ex = attr as AddInPartAttributeEx;
            if (ex == null)
            {
                // If a culture's text is missing or blank, the plugin's attribute Name is used for
                // that language.
                string zh = GetCaption(info.Type, "zh-CN") ?? attr.Name;
                string en = GetCaption(info.Type, "en-US") ?? attr.Name;
                ex = new AddInPartAttributeEx(zh, en, attr);
            }
            return new AddInObjectInfo<AddInPartAttributeEx>(info.FileName, info.Type, ex);
        }

        private static string GetCaption(Type type, string culture)
        {
            try
            {
                // The resource base name is built from the type's namespace. If no such resource
                // exists, the lookup throws MissingManifestResourceException, which is caught
                // below. The ResourceManager may fall back to the neutral resources when a culture
                // has no entry of its own.
                ResourceManager rm = new ResourceManager(type.Namespace + ".Properties.Resources", type.Assembly);
                string s = rm.GetString(type.Name, CultureInfo.GetCultureInfo(culture));
                return string.IsNullOrWhiteSpace(s) ? null : s;
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        /// <summary>
        /// 按当前界面语言 (Thread.CurrentUICulture) 重新应用控件及其子控件、菜单项的本地化资源。
        /// </summary>
        public static void SetLanguageResources(Control control)
        {
            if (control == null) throw new ArgumentNullException("control");
            // The resources are looked up by the control's own type. "$this" is the designer key
            // for the root control.
            ComponentResourceManager resources = new ComponentResourceManager(control.GetType());
            try
            {
                resources.ApplyResources(control, "$this");
            }
            catch (MissingManifestResourceException)
            {
                // A type without resources is left untouched, and its children are not visited.
                return;
            }
            Apply(resources, control);
        }

        private static void Apply(ComponentResourceManager resources, Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (!string.IsNullOrEmpty(child.Name))
                    resources.ApplyResources(child, child.Name);
                ToolStrip strip = child as ToolStrip;
                // ToolStrip items are not in Controls, so menus and tool strips are walked
                // separately through their Items.
                if (strip != null)
                    Apply(resources, strip.Items);
                Apply(resources, child);
            }
        }

        private static void Apply(ComponentResourceManager resources, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (!string.IsNullOrEmpty(item.Name))
                    resources.ApplyResources(item, item.Name);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                // Drop-down items are nested to any depth and handled recursively.
                if (dropDown != null && dropDown.HasDropDownItems)
                    Apply(resources, dropDown.DropDownItems);
            }
        }
    }
}
