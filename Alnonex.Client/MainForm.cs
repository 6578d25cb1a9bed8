using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.AddIn.WinForms.Docking;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.HSControls.Skin;
using Alnonex.Framework.MVP;
using Alnonex.Framework.MVP.WinForms;

namespace Alnonex.Client
{
    /// <summary>
    /// 主窗口：插件容器。每个文档是 "addInWorkspace" 工作区中的一个 AddInPanel，
    /// 文档中的每个插件由一个 AddInContent 承载；菜单和工具条按 Config 下保存的配置建立。
    /// </summary>
    public class MainForm : SkinForm, IAddInContainer, IAddInScale
    {
        public const string HomePage = "HomePage";

        private readonly WorkItem workItem = new WorkItem();
        private readonly AddInController addInController;
        private readonly DeckWorkspace workspace = new DeckWorkspace();
        private readonly MenuStrip menuStrip = new MenuStrip();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly Panel lockPanel = new Panel();
        private readonly NotifyIcon notifyIcon = new NotifyIcon();
        // 文档的浏览历史，GoBack / NextContent 在其中移动。
        private readonly List<string> history = new List<string>();
        private int historyIndex = -1;
        private int docId;
        private AddInStatus status = AddInStatus.Run;
        // CloseApplication (菜单、工具条的“退出”) 关闭窗口：不隐藏到托盘。
        private bool quitting;
        private object language = "zh-CN";

        public event EventHandler AppExit;
        public event EventHandler<DataEventArgs<string>> DocumentChanged;

        public MainForm() : this(null) { }

        /// <param name="services">登记为工作项服务的对象 (如通信接口、主题)，插件的 [Dependency] 属性由它们填充。</param>
        public MainForm(IEnumerable<KeyValuePair<Type, object>> services)
        {
            Text = ProductInfo.PRODUCT_NAME;
            Size = new Size(1024, 720);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;

            addInController = new AddInController(workItem);
            workItem.Services.Add<IAddInContainer>(this);
            if (services != null)
                foreach (KeyValuePair<Type, object> s in services)
                    workItem.Services.Add(s.Key, s.Value);

            workspace.Dock = DockStyle.Fill;
            workItem.Workspaces.Add(workspace, "addInWorkspace");
            workspace.SmartPartActivated += (s, e) => RaiseDocumentChanged();

            lockPanel.Dock = DockStyle.Fill;
            lockPanel.Visible = false;
            Button unlock = new Button { Text = "解锁", AutoSize = true, Location = new Point(20, 20) };
            unlock.Click += (s, e) => UnLock();
            lockPanel.Controls.Add(unlock);
            // 关闭时最小化到托盘 (功能设置)：单击托盘图标恢复窗口。
            notifyIcon.Text = ProductInfo.PRODUCT_NAME;
            notifyIcon.Click += (s, e) => { notifyIcon.Visible = false; Show(); Activate(); };
            Disposed += (s, e) => notifyIcon.Dispose();

            Controls.Add(workspace);
            Controls.Add(lockPanel);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;

            // 视图 → 缩放以标题栏字体为 100% 时菜单栏、工具条的字体：取它们原来的字体，缩回 100% 时与启动时一样。
            CaptionFont = toolStrip.Font;
            Utilities.IO.LoadAddInObjects();
            addInController.CreateMenu(() => VersionUtility.Deserialize<Navigation>("MainMenuStrip"), null, menuStrip,
                MenuItem_Click, key => addInController.LoadToolStripItem(key, true, false), ShowError);
            addInController.LoadToolStrip(() => VersionUtility.Deserialize<ToolStripObject>("MenuStripObject"), toolStrip, ShowError);

            // 交给窗口的主题：按 Style.xml 选定的皮肤上色，选皮肤 (视图 → 皮肤) 时重新上色。
            ControlTheme theme = workItem.Services.Get<ControlTheme>();
            if (theme != null)
            {
                theme.ThemeChanged += SetSkin;
                SetSkin(BaseTheme.Theme);
            }
        }

        /// <summary>
        /// 以新建的项替换菜单栏或工具条上键为 key 的 [AddInToolStripItem] 项，新项重新读取 [Dependency] 属性
        /// (如身份改变后的“用户”项，它只在创建时读取身份)。
        /// </summary>
        public void ReloadToolStripItem(string key)
        {
            foreach (ToolStrip strip in new ToolStrip[] { menuStrip, toolStrip })
                foreach (ToolStripItem old in strip.Items.Cast<ToolStripItem>().Where(i => i.GetType().GetCustomAttributes(typeof(AddInToolStripItemAttribute), false)
                    .Cast<AddInToolStripItemAttribute>().Any(a => a.Name == key)).ToList())
                {
                    strip.Items.Insert(strip.Items.IndexOf(old), addInController.LoadToolStripItem(key, false, false));
                    strip.Items.Remove(old);
                    old.Dispose();
                }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            LoadDocument(HomePage);
        }

        /// <summary>
        /// 用户关闭窗口时按 AddInUtility.IsHideSystemInNotify (功能设置 "关闭主窗口时")：null 先询问，答“否”不退出；
        /// true 隐藏到托盘 (菜单的“退出”仍然退出)；false 直接退出。
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || e.CloseReason != CloseReason.UserClosing) return;
            bool? hide = AddInUtility.IsHideSystemInNotify;
            if (hide == true && !quitting)
            {
                e.Cancel = true;
                notifyIcon.Icon = Icon;
                notifyIcon.Visible = true;
                Hide();
            }
            else if (hide == null && MessageUtility.ShowTipsYesNo("确定要退出" + ProductInfo.PRODUCT_NAME + "吗?") != DialogResult.Yes)
                e.Cancel = true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (AppExit != null) AppExit(this, EventArgs.Empty);
            base.OnFormClosed(e);
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            AddInArgsInfo info = ((ToolStripItem)sender).Tag as AddInArgsInfo;
            if (info != null) LoadDocument(info);
        }

        private static void ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, ProductInfo.PRODUCT_NAME);
        }

        #region 文档

        private AddInPanel ActivePanel
        {
            get { return workspace.ActiveSmartPart as AddInPanel; }
        }

        private AddInContent ActiveContent
        {
            get { return ActivePanel == null ? null : (ActivePanel.ActiveContent ?? ActivePanel.ActiveDocument) as AddInContent; }
        }

        private IEnumerable<AddInPanel> Panels
        {
            get { return workspace.SmartParts.OfType<AddInPanel>(); }
        }

        public string ActiveDocumentName
        {
            get { return ActivePanel == null ? null : ActivePanel.Name; }
        }

        public string ActiveAddPartName
        {
            get { return ActiveContent == null ? null : ActiveContent.Name; }
        }

        private void RaiseDocumentChanged()
        {
            string name = ActiveDocumentName;
            if (name == null) return;
            Text = string.Format("{0} - [{1}]", ProductInfo.PRODUCT_NAME, name);
            if (historyIndex < 0 || history[historyIndex] != name)
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(name);
                historyIndex = history.Count - 1;
            }
            if (DocumentChanged != null) DocumentChanged(this, new DataEventArgs<string>(name));
        }

        private void ShowHistory(int index)
        {
            if (index < 0 || index >= history.Count) return;
            AddInPanel panel = Panels.FirstOrDefault(p => p.Name == history[index]);
            if (panel == null)
            {
                history.RemoveAt(index);
                if (historyIndex >= index) historyIndex--;
                return;
            }
            historyIndex = index;
            workspace.Show(panel);
        }

        public void GoBack()
        {
            ShowHistory(historyIndex - 1);
        }

        public void NextContent()
        {
            ShowHistory(historyIndex + 1);
        }

        public string NewBlackDocument(string name)
        {
            AddInPanel panel = Panels.FirstOrDefault(p => p.Name == name);
            if (panel == null)
            {
                panel = new AddInPanel(name);
                string id = "_doc_" + (++docId);
                panel.Tag = id;
                workItem.Items.Add(panel, id);
                // _doc_id 是工具条 "新建工作区" 按钮的下一个 "工作区N" 序号，它按此限制个数，所以只数这样建的文档。
                if (name == "工作区" + AddInController.AddInState["_doc_id"])
                    AddInController.AddInState["_doc_id"] = Convert.ToInt32(AddInController.AddInState["_doc_id"]) + 1;
                SetAddInPanelSkin(panel);
            }
            workspace.Show(panel);
            return (string)panel.Tag;
        }

        public void NewDocument()
        {
            NewBlackDocument("文档" + (docId + 1));
            AddNewPart();
        }

        public void NewDocument(string group)
        {
            NewBlackDocument(group + (docId + 1));
            AddNewPartByGroup(group);
        }

        public void SaveDocument()
        {
            SaveDocument("Documents");
        }

        public void SaveDocument(string folder)
        {
            AddInPanel panel = ActivePanel;
            if (panel == null) return;
            DocumentInfo doc = new DocumentInfo { Name = panel.Name };
            foreach (AddInContent content in panel.Contents.OfType<AddInContent>())
            {
                AddInArgsInfo info = ((Control)content.AddPart).Tag as AddInArgsInfo;
                if (info == null) continue;
                doc.Parts.Add(new DocumentPart { AddInPartName = info.AddInPartName, Caption = info.AddInPartCaption, FunctionID = info.FunctionID, DockState = (DockState)(int)content.DockState });
            }
            Directory.CreateDirectory(DocumentFolder(folder));
            using (FileStream fs = File.Create(DocumentFile(folder, panel.Name)))
                new XmlSerializer(typeof(DocumentInfo)).Serialize(fs, doc);
        }

        public string LoadDocument()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = DocumentFolder("Documents"), Filter = "*.xml|*.xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return null;
                return OpenDocument(dialog.FileName);
            }
        }

        public string LoadDocumentByFolder(string folder)
        {
            string last = null;
            if (Directory.Exists(DocumentFolder(folder)))
                foreach (string file in Directory.GetFiles(DocumentFolder(folder), "*.xml"))
                    last = OpenDocument(file);
            return last;
        }

        /// <summary>
        /// 按名称打开文档：已打开的直接显示，否则从 Documents 读取。
        /// 名称后可跟参数 "名称 0.属性=值;1.属性=值"，按序号设置文档中插件的属性。
        /// </summary>
        public string LoadDocument(string functionId)
        {
            if (string.IsNullOrEmpty(functionId)) return null;
            string name = functionId, parameters = null;
            int space = functionId.IndexOf(' ');
            if (space > 0)
            {
                name = functionId.Substring(0, space);
                parameters = functionId.Substring(space + 1);
            }
            AddInPanel panel = Panels.FirstOrDefault(p => p.Name == name);
            if (panel != null)
                workspace.Show(panel);
            else if (File.Exists(DocumentFile("Documents", name)))
                OpenDocument(DocumentFile("Documents", name));
            else
                return null;
            if (parameters != null)
                SetPartParameters(parameters);
            return ActiveDocumentName;
        }

        public string LoadDocument(List<object> args)
        {
            return args == null || args.Count == 0 ? null : LoadDocument(ToArgsInfo(args));
        }

        public string LoadDocument(AddInArgsInfo args)
        {
            if (args == null) return null;
            string name = string.IsNullOrEmpty(args.AddInPartCaption) ? args.AddInPartName : args.AddInPartCaption;
            if (LoadDocument(name) != null) return name;
            // 插件已在别的文档中 (如交易视图 "aa" 在 HomePage)：显示那个文档，不另建一个。
            AddInPanel holder = Panels.FirstOrDefault(p => p.Contents.OfType<AddInContent>().Any(c => { AddInArgsInfo a = ((Control)c.AddPart).Tag as AddInArgsInfo; return a != null && a.AddInPartName == args.AddInPartName; }));
            if (holder != null) return LoadDocument(holder.Name);
            NewBlackDocument(name);
            AddNewPart(args);
            return name;
        }

        private string OpenDocument(string file)
        {
            DocumentInfo doc;
            using (FileStream fs = File.OpenRead(file))
                doc = (DocumentInfo)new XmlSerializer(typeof(DocumentInfo)).Deserialize(fs);
            bool open = Panels.Any(p => p.Name == doc.Name); // 已打开的文档只显示，不再添加其插件
            NewBlackDocument(doc.Name);
            if (!open)
                foreach (DocumentPart part in doc.Parts)
                    AddNewPart(new AddInArgsInfo(part.AddInPartName, null, null, part.FunctionID, null, part.Caption), part.DockState, false, true);
            return doc.Name;
        }

        private void SetPartParameters(string parameters)
        {
            List<Control> parts = ActivePanel.Contents.OfType<AddInContent>().Select(c => (Control)c.AddPart).ToList();
            foreach (string pair in parameters.Split(';'))
            {
                int dot = pair.IndexOf('.'), eq = pair.IndexOf('=');
                int index;
                if (dot < 0 || eq < dot || !int.TryParse(pair.Substring(0, dot), out index) || index >= parts.Count) continue;
                Utilities.SetPropertyValue(pair.Substring(dot + 1, eq - dot - 1), pair.Substring(eq + 1), parts[index]);
            }
            // 行情插件 (Alnonex.Framework.AddIns 的 NewQuoteViewInterface 的 StockCode + LoadQuoteData) 按新代码取数据并订阅推送。
            foreach (Control part in parts)
            {
                System.Reflection.MethodInfo load = part.GetType().GetMethod("LoadQuoteData", Type.EmptyTypes);
                if (load != null) load.Invoke(part, null);
            }
        }

        private static string DocumentFolder(string folder)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", folder);
        }

        private static string DocumentFile(string folder, string name)
        {
            return Path.Combine(DocumentFolder(folder), name + ".xml");
        }

        /// <summary>
        /// 关闭当前文档。HomePage 不关闭：其中的交易视图每个进程只能完整建立一次 (Alnonex.Framework.AddIns.Trade 的 aView)。
        /// </summary>
        public void CloseDocument()
        {
            AddInPanel panel = ActivePanel;
            if (panel == null || panel.Name == HomePage) return;
            foreach (AddInContent content in panel.Contents.OfType<AddInContent>().ToList())
            {
                content.Close();
                if (!content.IsDisposed) return;
            }
            workspace.Close(panel);
            workItem.Items.Remove(panel);
            panel.Dispose();
        }

        public void CloseActiveDocument()
        {
            CloseDocument();
        }

        public void CloseActiveAddInPart()
        {
            if (ActiveContent != null) ActiveContent.Close();
        }

        public void CloseApplication()
        {
            quitting = true;
            Close();
            quitting = false;
        }

        #endregion

        #region 插件

        public void AddNewPart()
        {
            AddNewPartByGroup(null);
        }

        /// <summary>
        /// 列出 (指定分组的) 插件供选择，把选中的加入当前文档。
        /// </summary>
        public void AddNewPartByGroup(string group)
        {
            // "常用" 不是插件的分组，而是用户选的常用插件 (AddInUtility.AddInPartList)。
            IList<AddInObjectInfo<AddInPartAttribute>> parts = group == null
                ? Utilities.IO.GetLoadedAddInObjectInfoList<AddInPartAttribute>()
                : group == "常用"
                ? AddInUtility.AddInPartList.Select(p => new AddInObjectInfo<AddInPartAttribute>(p.FileName, p.Type, p.Attribute)).ToList()
                : Utilities.IO.GetLoadedAddInObjectInfoListByGroup(group);
            using (Form dialog = new Form { Text = "添加插件", Size = new Size(320, 360), StartPosition = FormStartPosition.CenterParent })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (AddInObjectInfo<AddInPartAttribute> p in parts) list.Items.Add(p.Attribute.Name);
                Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                list.DoubleClick += (s, e) => dialog.DialogResult = DialogResult.OK;
                if (dialog.ShowDialog(this) == DialogResult.OK && list.SelectedItem != null)
                    AddNewPart((string)list.SelectedItem);
            }
        }

        public void AddNewPart(string functionId)
        {
            AddNewPart(new AddInArgsInfo(functionId));
        }

        public void AddNewPart(List<object> args)
        {
            AddNewPart(args, DockState.Document);
        }

        public void AddNewPart(List<object> args, DockState state)
        {
            if (args != null && args.Count > 0) AddNewPart(ToArgsInfo(args), state, false);
        }

        public void AddNewPart(AddInArgsInfo args)
        {
            AddNewPart(args, DockState.Document, false);
        }

        public void AddNewPart(AddInArgsInfo args, DockState state, bool isAuto)
        {
            AddNewPart(args, state, isAuto, false);
        }

        /// <summary>
        /// 按名称创建插件 (由工作项填充 [Dependency] 属性，Tag 为 args)，放入当前文档。
        /// isOpenSame 为 false 时，文档中已有同名插件则只激活它；isAuto 时随后建立联动。
        /// </summary>
        public void AddNewPart(AddInArgsInfo args, DockState state, bool isAuto, bool isOpenSame)
        {
            if (args == null || string.IsNullOrEmpty(args.AddInPartName)) return;
            AddInObjectInfo<AddInPartAttribute> info = Utilities.IO.GetLoadedAddInObjectInfoList<AddInPartAttribute>()
                .FirstOrDefault(i => i.Attribute.Name == args.AddInPartName || i.Type.FullName == args.AddInPartName);
            if (info == null)
            {
                // 工作区列表传来的是已打开插件的 AccessibleName (有标题时即标题，如 HomePage 的“交易”)：按那个插件的参数打开
                Control hosted = Panels.SelectMany(p => p.Contents.OfType<AddInContent>()).Select(c => (Control)c.AddPart)
                    .FirstOrDefault(p => p.AccessibleName == args.AddInPartName && p.Tag is AddInArgsInfo && ((AddInArgsInfo)p.Tag).AddInPartName != args.AddInPartName);
                if (hosted != null)
                {
                    AddNewPart((AddInArgsInfo)hosted.Tag, state, isAuto, isOpenSame);
                    return;
                }
                ShowError(new KeyNotFoundException("找不到插件：" + args.AddInPartName));
                return;
            }
            if (ActivePanel == null) NewBlackDocument(args.AddInPartCaption ?? args.AddInPartName);
            AddInContent same = ActivePanel.Contents.OfType<AddInContent>().FirstOrDefault(c => ((object)c.AddPart).GetType() == info.Type);
            if (same != null && !isOpenSame)
            {
                same.Activate();
                return;
            }

            Control part = (Control)info.Type.GetConstructor(Type.EmptyTypes).Invoke(null);
            part.Tag = args;
            workItem.Items.Add(part, Guid.NewGuid().ToString());
            if (string.IsNullOrEmpty(part.AccessibleName))
                part.AccessibleName = string.IsNullOrEmpty(args.AddInPartCaption) ? info.Attribute.Name : args.AddInPartCaption;
            AddInContent content = new AddInContent(part);
            // HomePage 的插件不能由页签关闭 (× 按钮、中键)，同 CloseDocument。
            content.CloseButton = ActivePanel.Name != HomePage;
            ActivePanel.AddContent(content, state);
            IAddInPart addInPart = part as IAddInPart;
            if (addInPart != null)
            {
                if (workItem.Services.Get<ControlTheme>() != null) addInPart.SetTheme(BaseTheme.Theme);
                addInPart.LoadAddInPart();
                if (status == AddInStatus.Run) addInPart.RunAddInPart();
            }
            if (isAuto) BuildLinkageHandler(true);
        }

        private static AddInArgsInfo ToArgsInfo(List<object> args)
        {
            AddInArgsInfo info = args[0] as AddInArgsInfo;
            return info ?? new AddInArgsInfo(Convert.ToString(args[0]), null, null, null, args.Skip(1).ToArray());
        }

        #endregion

        #region 联动、状态、皮肤、缩放

        private List<AddInContent> ActiveContents
        {
            get { return ActivePanel == null ? new List<AddInContent>() : ActivePanel.Contents.OfType<AddInContent>().ToList(); }
        }

        public void BuildLinkageHandler(bool isAuto)
        {
            Utilities.Linkage.BuildLinkageHandler(Utilities.Linkage.GetLinkageList(ActiveContents));
        }

        public void DestroyAllLinkageHandler()
        {
            Utilities.Linkage.DestroyLinkageHandler(Utilities.Linkage.GetLinkageList(ActiveContents));
        }

        public AddInStatus Status
        {
            get { return status; }
            set
            {
                status = value;
                foreach (AddInContent content in ActiveContents)
                {
                    IAddInPart part = content.AddPart as IAddInPart;
                    if (part == null) continue;
                    if (value == AddInStatus.Run) part.RunAddInPart(); else part.InactiveAddInPart();
                }
            }
        }

        public object Language
        {
            get { return language; }
            set
            {
                language = value;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Convert.ToString(value));
                foreach (AddInPanel panel in Panels)
                    foreach (AddInContent content in panel.Contents.OfType<AddInContent>())
                        AddInUtility.SetLanguageResources((Control)content.AddPart);
            }
        }

        public object Args { get; set; }

        public object PK
        {
            get { return ActiveContent == null ? null : ((Control)ActiveContent.AddPart).Tag; }
        }

        public object UsableKey
        {
            get { return Args; }
        }

        public void SetValue(object value)
        {
            Args = value;
        }

        public void SetSkin(object skin)
        {
            BaseTheme theme = skin as BaseTheme;
            if (theme == null) return;
            ControlTheme colors = theme as ControlTheme;
            if (colors != null) BackColor = menuStrip.BackColor = colors.Form_BackColor;
            theme.SetStripItemColors(menuStrip);
            foreach (AddInPanel panel in Panels)
            {
                SetAddInPanelSkin(panel);
                foreach (AddInContent content in panel.Contents.OfType<AddInContent>())
                {
                    IAddInPart part = content.AddPart as IAddInPart;
                    if (part != null) part.SetTheme(theme);
                }
            }
        }

        public void SetAddInPanelSkin(object panel)
        {
            AddInPanel addInPanel = panel as AddInPanel;
            if (addInPanel != null) addInPanel.BackColor = BackColor;
        }

        public void ScaleAddInBase(SizeF size)
        {
            // 记下选定的系数：缩放菜单打开时按它勾选 (否则总是勾着 100%，再选 100% 不起作用)。
            AddInUtility.ScaleFactor = size.Width;
            foreach (AddInContent content in ActiveContents)
            {
                IAddInScale part = content.AddPart as IAddInScale;
                if (part != null) part.ScaleAddInBase(size);
            }
        }

        void IAddInContainer.Refresh()
        {
            Refresh();
        }

        public void Lock()
        {
            workspace.Visible = false;
            toolStrip.Enabled = menuStrip.Enabled = false;
            lockPanel.Visible = true;
        }

        public void UnLock()
        {
            lockPanel.Visible = false;
            toolStrip.Enabled = menuStrip.Enabled = true;
            workspace.Visible = true;
        }

        /// <summary>
        /// 把按键交给当前插件 (如键盘精灵选中代码后)。
        /// </summary>
        public void AnswerKey(int keyValue)
        {
            if (ActiveContent != null)
                ((Control)ActiveContent.AddPart).Focus();
            SendKeys.Send(((char)keyValue).ToString());
        }

        #endregion
    }

    /// <summary>
    /// 保存的文档：名称和其中的插件。
    /// </summary>
    public class DocumentInfo
    {
        public string Name { get; set; }
        public List<DocumentPart> Parts { get; set; } = new List<DocumentPart>();
    }

    public class DocumentPart
    {
        public string AddInPartName { get; set; }
        public string Caption { get; set; }
        public string FunctionID { get; set; }
        public DockState DockState { get; set; } = DockState.Document;
    }
}
