/*
 * Keeps a row of tabs on a tool strip in step with the panels shown in the shared "addInWorkspace"
 * workspace. The user adds numbered workspace tabs, up to a limit that can be changed. Each of
 * those tabs stores the id of a blank document in its Tag. Tabs built when some other panel is
 * activated store the panel object itself, and the closed handler tells the two kinds apart by
 * that Tag. Opening a tab's drop-down shows its panel and rebuilds a menu of the panel's add-in
 * parts plus a close entry, while selection is shown by bolding one split button and the form
 * title follows the shown page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.AddIn.WinForms.Docking;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;

using Alnonex.Framework.MVP;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.MVP.WinForms;

namespace Alnonex.Framework.AddIns
{
    [AddInPart("工作区管理扩展", "Tools", "Alnonex", "1.0", "管理自定义工作区")]
    public class WorkSpaceView : AddInPartBase
    {
        /// <summary>
        /// Counts only tabs made through the new-workspace button; tabs made in the activation
        /// handler are not counted. Closing all or emptying the workspace resets it to 0.
        /// </summary>
        private int index = 0;                                          //当前自定义工作区数量
        /// <summary>
        /// Read by tsbNewWorkSpace_ButtonClick: with the default 5, a sixth user tab is refused
        /// while five are open. tsmiSet_Click can replace it.
        /// </summary>
        private int count = 5;                                          //记录显示上限
        /// <summary>
        /// Only ever grows, so tab names keep rising. Create three, close "2", create again and the
        /// new tab gets 4, not 2.
        /// </summary>
        private int no = 0;                                             //序号
        /// <summary>
        /// Resolved once in the constructor and kept for the view's life; every Show and Close goes
        /// through it, and Dispose unhooks its events.
        /// </summary>
        private IWorkspace workspace;

        #region --构造函数--

        public WorkSpaceView()
        {
            // Must run first, because the handlers below attach to the controls it creates.
            InitializeComponent();

            //注册事件
            ((ToolStripSplitButton)this.tsbHomepage).ButtonClick += new EventHandler(tsbHomepage_ButtonClick);
            ((ToolStripSplitButton)this.tsbNewWorkSpace).ButtonClick += new EventHandler(tsbNewWorkSpace_ButtonClick);
            // The five drop-down entries of the new-workspace button: add the common group, open
            // layout, save layout, close all, and set the tab limit.
            this.tsmiAlways.Click += new EventHandler(tsmiAlways_Click);
            this.tsmiOpen.Click += new EventHandler(tsmiOpen_Click);
            this.tsmiSave.Click += new EventHandler(tsmiSave_Click);
            this.tsmiClose.Click += new EventHandler(tsmiClose_Click);
            this.tsmiSet.Click += new EventHandler(tsmiSet_Click);

            //用户页签和工作区中加载的业务板块画面的关联通过工作区（Workspace）的激活和关闭两个事件实现
            workspace = AddInController.AddInWorkItem.Workspaces["addInWorkspace"];
            // Activation adds or highlights a tab for the shown panel; closing removes the tab
            // whose panel is gone.
            workspace.SmartPartActivated += new EventHandler<WorkspaceEventArgs>(WorkSpaceView_SmartPartActivated);
            workspace.SmartPartClosed += new EventHandler(WorkSpaceView_SmartPartClosed);
        }

        #endregion

        #region --按钮事件--

        /// <summary>
        /// 主页面
        /// </summary>
        private void tsbHomepage_ButtonClick(object sender, EventArgs e)
        {
            // Also runs when other handlers call PerformButtonClick on the home button, so sender
            // is then the home button itself.
            this.AddInContainer.LoadDocument("HomePage");
            this.SetSelectedToolItemStyle((hsToolStripSplitButton)sender);
        }

        /// <summary>
        /// 新建工作区页签
        /// </summary>
        private void tsbNewWorkSpace_ButtonClick(object sender, EventArgs e)
        {
            // Equivalent to index >= count, so the check fails before the counters change and no
            // document is created.
            if (index > this.count - 1)
            {
                MsgBoxUtility.ShowTips(string.Format(Properties.Resources.WS_UserDefainedMaxCount, this.count), null, false);
                return;
            }

            // Both counters advance before the document is requested, so the document, the title
            // and the new button all use the same number.
            index += 1;
            no += 1;
            // The returned id becomes the tab's Tag and is later used as the key into
            // WorkItem.Items to find the panel.
            string id = this.AddInContainer.NewBlackDocument(Properties.Resources.WorkSpace + no.ToString());

            this.SetCurrentPageText(Properties.Resources.WorkSpace + no.ToString());
            NewWorkSpace(id);
        }

        /// <summary>
        /// 新建工作区
        /// </summary>
        private void NewWorkSpace(string id)
        {
            // With an empty id no tab is added, though the document request has already been made.
            if (string.IsNullOrWhiteSpace(id))
            {
                return;
            }
           
            hsToolStripSplitButton newBtn = new hsToolStripSplitButton();
            newBtn.AutoToolTip = false;
            newBtn.Text = Properties.Resources.WorkSpace + no.ToString();
            // A string id in Tag marks a user-made tab; WorkSpaceView_SmartPartClosed decrements
            // index only for tabs tagged this way.
            newBtn.Tag = id;   //通过tag定位对应的panel
            newBtn.DropDownOpening += new EventHandler(newBtn_DropDownOpening);
            newBtn.ButtonClick += new EventHandler(newBtn_ButtonClick);
             
            this.SetSelectedToolItemStyle(newBtn);

            // The designer places the new-workspace button, the home button and a separator at
            // indexes 0–2. Inserting at 3 puts the newest tab right after the separator, ahead of
            // older tabs.
            int itemIndex = 3;
            toolStrip.Items.Insert(itemIndex, newBtn);
        }

        /// <summary>
        /// 下拉菜单打开
        /// </summary>
        private void newBtn_DropDownOpening(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            hsToolStripSplitButton sb = sender as hsToolStripSplitButton;

            if (sb.Tag == null)
                return;

            string panelId = sb.Tag.ToString();
            // The panel is looked up again on every opening rather than cached, so a panel removed
            // from WorkItem.Items is noticed here.
            AddInPanel panel = this.AddInController.WorkItem.Items.Get<AddInPanel>(panelId);

            if (panel == null)
                return;

            if (panel.IsDisposed)
                return;
           
            //激活对应板块的panel
            this.workspace.Show(panel);
            //修改当前程序的主题
            if (this.AddInContainer != null)
            {
                ((Form)this.AddInContainer).Text = String.Format(Properties.Resources.CurrentPage, ProductInfo.PRODUCT_NAME, panel.Name);
            }

            //使当前选中的工具栏按钮变黑加粗,只选中点击的按钮，之前点击的按钮都恢复原先状态
            SetSelectedToolItemStyle(sb);

            //将插件按钮添加到下拉菜单中
            hsToolStripMenuItem item = null;
            // The menu is rebuilt from scratch on every opening, so it always mirrors the panel's
            // current contents.
            sb.DropDownItems.Clear();                                   //首先清空以前所有下拉菜单

            foreach (IDockContent content in panel.Contents)
            {
                // This is a direct cast, so each content in the panel is expected to be an
                // AddInContent.
                AddInContent addInContent = (AddInContent)content;

                // HasItem compares menu texts with the part's AccessibleName.
                if (!HasItem(sb, addInContent))
                {
                    item = new hsToolStripMenuItem();
                    item.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
                    item.Text = GetLocalizedAddInCaption(addInContent.AddPart);
                    item.Click += new EventHandler(newBtnItemCommon_Click);
                    // The AccessibleName stored here is what newBtnItemCommon_Click hands to
                    // AddNewPart.
                    item.Tag = addInContent.AddPart.AccessibleName;
                    sb.DropDownItems.AddRange(new ToolStripItem[] { item });
                }
            }
            // The close entry is always added last, after the part entries.
            var newClose = new hsToolStripMenuItem();      //关闭按钮
            newClose.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
            newClose.Text = Properties.Resources.Close;
            // Carries the same id as the tab, so the close handler can find the panel without
            // reaching back to the button.
            newClose.Tag = panelId;
            newClose.Click += new EventHandler(newBtnItemClose_Click);
            sb.DropDownItems.AddRange(new ToolStripItem[] { newClose });
        }

        /// <summary>
        /// 自定义页签按钮单击事件
        /// </summary>
        private void newBtn_ButtonClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            hsToolStripSplitButton sb = sender as hsToolStripSplitButton;

            if (sb.Tag == null)
                return;
           
            // Same lookup as the drop-down handler; a tab whose panel is missing or disposed does
            // nothing when clicked.
            AddInPanel content = this.AddInController.WorkItem.Items.Get<AddInPanel>(sb.Tag.ToString());
            if (content == null)
                return;

            if (content.IsDisposed)
                return;

            //激活对应板块的panel
            this.workspace.Show(content);
            //修改当前程序的主题            
            SetCurrentPageText(content.Name);
            //使当前选中的工具栏按钮变黑加粗
            SetSelectedToolItemStyle(sb);            
        }

        /// <summary>
        /// 下来菜单按钮单击事件
        /// </summary>
        private void newBtnItemCommon_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            hsToolStripMenuItem item = sender as hsToolStripMenuItem;

            // Convert.ToString yields an empty string for a null Tag instead of throwing.
            this.AddInContainer.AddNewPart(Convert.ToString(item.Tag));
        }

        /// <summary>
        /// 下来菜单“关闭”按钮单击事件
        /// </summary>     
        private void newBtnItemClose_Click(object sender, EventArgs e)
        {
            // index below 1 means no counted user tab exists, so nothing is closed.
            if (this.index < 1)
                return;

            if (sender == null)
                return;

            hsToolStripMenuItem item = sender as hsToolStripMenuItem;

            if (item.Tag == null)
                return;

            AddInPanel content = this.AddInController.WorkItem.Items.Get<AddInPanel>(item.Tag.ToString());

            if (content == null)
                return;

            if (content.IsDisposed)
                return;

            //激活主页
            this.tsbHomepage.PerformButtonClick();
            // OwnerItem is the split button that owns this menu entry, which is the tab itself.
            toolStrip.Items.Remove(((hsToolStripMenuItem)sender).OwnerItem);
            // The tab is removed and uncounted here, because the closed handler is detached below
            // and will not do it.
            this.index -= 1;

            //关闭停靠界面
            this.workspace.SmartPartClosed -= this.WorkSpaceView_SmartPartClosed;
            // The handler is detached around Close so that WorkSpaceView_SmartPartClosed does not
            // run for a tab already removed above.
            this.workspace.Close(content);
            this.workspace.SmartPartClosed += this.WorkSpaceView_SmartPartClosed;
        }

        /// <summary>
        /// 添加常用菜单
        /// </summary>
        private void tsmiAlways_Click(object sender, EventArgs e)
        {
            // Passes the literal group name to the container, which adds the parts of that group.
            this.AddInContainer.AddNewPartByGroup("常用");
        }

        /// <summary>
        /// 打开布局
        /// </summary>
        void tsmiOpen_Click(object sender, EventArgs e)
        {
            // Open and save both use "WorkSpace" as the name, so a saved layout is the one that is
            // loaded again.
            this.AddInContainer.LoadDocumentByFolder("WorkSpace");
        }

        /// <summary>
        /// 保存布局
        /// </summary>
        void tsmiSave_Click(object sender, EventArgs e)
        {
            this.AddInContainer.SaveDocument("WorkSpace");
        }

        /// <summary>
        /// 关闭所有
        /// </summary>
        void tsmiClose_Click(object sender, EventArgs e)
        {
            // After the documents close, every tab after the separator is removed from the end
            // backwards so indexes stay valid. index is reset while no is kept, so numbering
            // continues.
            this.AddInContainer.CloseDocument();

            //删除除主页，工作区管理、新建工作区之外的页签
            for (int i = toolStrip.Items.Count - 1; i > 2; i--)
            {
                toolStrip.Items.RemoveAt(i);
            }
            //重置默认次数
            this.index = 0;

            //激活主页按钮
            this.tsbHomepage.PerformButtonClick();         
        }

        /// <summary>
        /// 设置上限（configure菜单）
        /// </summary>
        void tsmiSet_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current limit; if it is cancelled the limit is unchanged.
            FormSettings settingForm = new FormSettings(count);

            if (settingForm.ShowDialog().Equals(DialogResult.OK))
            {
                // Lowering the limit below the open tab count removes nothing, but new tabs are
                // refused until index falls under it.
                this.count = settingForm.Count;
            }
        }

        #endregion

        #region --事件处理--     

        #region --用户页签和工作区中加载的业务板块画面的关联通过工作区（Workspace）的激活和关闭两个事件实现--

        /// <summary>
        /// 工作区激活事件
        /// </summary>       
        private void WorkSpaceView_SmartPartActivated(object sender, WorkspaceEventArgs e)
        {
            // Runs on every activation in the shared workspace, including panels shown by this
            // view's own Show calls.
            if(e.SmartPart == null)
            {
                return;
            }

            AddInPanel workSpace = e.SmartPart as AddInPanel;
            if (workSpace == null || String.IsNullOrEmpty(workSpace.Name))
            {
                return;
            }

            if (workSpace.IsDisposed)
            {
                return;
            }

            //已经有了对应自定义工作区，不需要调整。
            if(workSpace.Name.Contains(Properties.Resources.WorkSpace))
            {
                return;
            }

            #region --不需要调整自定义工作区--

            //当前选中的'主页'按钮
            if (workSpace.Name == "HomePage")
            {                
                // The home page only gets bold here, and the method returns before the loop that
                // resets the other buttons.
                tsbHomepage.Font = new Font(this.tsbNewWorkSpace.Font, FontStyle.Bold); 
                return;
            }

            hsToolStripSplitButton find = null;
            // Each split button up to and including the match gets the plain font again; buttons
            // after the match are not touched.
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                if (item is hsToolStripSplitButton)
                {
                    //恢复为初始默认状态
                    item.Font = this.tsbNewWorkSpace.Font.Clone() as Font;

                    if (item.Text == workSpace.Name)
                    {
                        find = item as hsToolStripSplitButton;
                        break;
                    }
                }
            }
            if (find != null)
            {
                // An existing tab with the panel's name is bolded and reused, so activating the
                // same panel twice never adds a duplicate tab.
                find.Font = new Font(this.tsbNewWorkSpace.Font, FontStyle.Bold);
                return;
            }
            #endregion

            #region --需要调整自定义工作区--

            hsToolStripSplitButton item1 = new hsToolStripSplitButton();
            item1.AutoToolTip = false;

            // For the last-document panel the panel is fetched again from WorkItem.Items by that
            // name, and that instance goes into Tag.
            if (workSpace.Name == Properties.Resources.LastDocument)
            {
                string name = Properties.Resources.LastDocument;

                item1.Text = name;
                workSpace = this.AddInController.WorkItem.Items.Get<AddInPanel>(name);
            }
            else
            { 
                item1.Text = workSpace.Name;
            }      

            // Storing the panel object, not an id string, marks this as a tab that index does not
            // count.
            item1.Tag = workSpace;

            item1.DropDownOpening += new EventHandler(button_DropDownOpening);
            // Bound to Click, not ButtonClick, on this split button.
            item1.Click += new EventHandler(button_ButtonClick);
            toolStrip.Items.Insert(3, item1);

            this.SetSelectedToolItemStyle(item1);

            this.SetCurrentPageText(workSpace.Name);
            
            #endregion
        }

        /// <summary>
        /// 工作区关闭事件
        /// </summary>       
        private void WorkSpaceView_SmartPartClosed(object sender, EventArgs e)
        {
            //重新加载工具栏按钮
            int count = workspace.SmartParts.Count;

            //只剩余一个工作区和'主页'两个按钮
            if (count < 2 && toolStrip.Items.Count < 5)
            {
                //删除'主页'、'工作区管理'、'新建工作区'之外其余页签
                for (int i = toolStrip.Items.Count - 1; i > 2; i--)
                {
                    // Reached only when the workspace holds fewer than two smart parts and the
                    // strip has at most one tab after its three fixed items (fewer than five). The
                    // local count here hides the limit field.
                    toolStrip.Items.RemoveAt(i);
                }
                //重置次数
                this.index = 0;
                //使主页面显示
                this.tsbHomepage.PerformButtonClick();
                return;
            }          

            #region --列表中按钮对应的工作区已经被关闭,需要在工具栏上删除对应按钮--

            // Starts at 3 so the fixed items are skipped, and returns after the first removal, so
            // one call removes at most one tab.
            for (int i = 3; i < toolStrip.Items.Count; i++)
            {
                Object itemTag = toolStrip.Items[i].Tag as Object;

                if (itemTag is AddInPanel)
                {
                    // This local hides the workspace field inside the block. The panel is found by
                    // its Name, because Name is the key these tabs were built from.
                    AddInPanel workspace = this.AddInController.WorkItem.Items.Get<AddInPanel>(((AddInPanel)itemTag).Name);

                    if (workspace == null)
                    {
                        toolStrip.Items.RemoveAt(i);
                        return;
                    }
                }
                else
                {
                    // Tabs tagged with an id string are user-made, so their removal also lowers
                    // index.
                    AddInPanel panel = this.AddInController.WorkItem.Items.Get<AddInPanel>(toolStrip.Items[i].Tag.ToString());
                    
                    if (panel == null)
                    {
                        toolStrip.Items.RemoveAt(i);
                        this.index -= 1;
                        return;
                    }
                }
            }
            #endregion
        }
      
        #region --复用代码区--

        /// <summary>
        /// 下拉菜单打开
        /// </summary>
        private void button_DropDownOpening(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            hsToolStripSplitButton sb = sender as hsToolStripSplitButton;

            if (sb.Tag == null)
                return;

            //类似于newBtn_DropDownOpening
            AddInPanel content = sb.Tag as AddInPanel;

            if (content == null)
                return;

            if (content.IsDisposed)
                return;

            //激活对应板块的panel
            workspace.Show(content);

            if (this.AddInContainer != null)
            {
                ((Form)this.AddInContainer).Text = String.Format(Properties.Resources.CurrentPage, ProductInfo.PRODUCT_NAME, content.Name);
            }
          
            //使当前选中的工具栏按钮变黑加粗
            SetSelectedToolItemStyle(sb);     

            //将插件按钮添加到下拉菜单中
            hsToolStripMenuItem item = null;
            sb.DropDownItems.Clear();                                   //首先清空以前所有下拉菜单

            foreach (IDockContent workItem in content.Contents)
            {
                AddInContent text = (AddInContent)workItem;

                if (!HasItem(sb, text))
                {
                    item = new hsToolStripMenuItem();
                    item.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
                    item.Text = GetLocalizedAddInCaption(text.AddPart);
                    item.Click += new EventHandler(citem_Click);
                    item.Tag = text.AddPart.AccessibleName;
                    sb.DropDownItems.AddRange(new ToolStripItem[] { item });
                }
            }

            var temClose = new hsToolStripMenuItem();      //关闭按钮
            temClose.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
            temClose.Text = Properties.Resources.Close;
            // The close entry holds the panel object, matching the tab's Tag type so titem_Click
            // can cast it back.
            temClose.Tag = content;
            temClose.Click += new EventHandler(titem_Click);
            sb.DropDownItems.AddRange(new ToolStripItem[] { temClose });
        }

        /// <summary>
        /// 页签按钮单击事件
        /// </summary>
        private void button_ButtonClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            hsToolStripSplitButton sb = sender as hsToolStripSplitButton;

            if (sb.Tag == null)
                return;

            //类似于newBtn_ButtonClick
            AddInPanel content = sb.Tag as AddInPanel;
            if (content == null)
                return;

            if (content.IsDisposed)
                return;

            //激活对应板块的panel
            workspace.Show(content);

            // Same show, title and bold steps as newBtn_ButtonClick, driven by the panel in Tag.
            SetCurrentPageText(content.Name);
            SetSelectedToolItemStyle(sb);           
        }

        /// <summary>
        /// 下拉菜单“关闭”按钮单击事件
        /// </summary>
        private void titem_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            
            hsToolStripMenuItem item = sender as hsToolStripMenuItem;

            if (item.Tag == null)
                return;

            //类似于newBtnItemClose_Click
            AddInPanel content = item.Tag as AddInPanel;
            if (content == null)
                return;

            if (content.IsDisposed)
                return;

            //激活主页
            this.tsbHomepage.PerformButtonClick();

            //关闭停靠界面
            this.workspace.SmartPartClosed -= this.WorkSpaceView_SmartPartClosed;
            // index is not lowered, because this kind of tab is never counted. The closed handler
            // is detached for the same reason as in newBtnItemClose_Click.
            toolStrip.Items.Remove(((hsToolStripMenuItem)sender).OwnerItem);
            this.workspace.Close(content);
            this.workspace.SmartPartClosed += this.WorkSpaceView_SmartPartClosed;
        }

        /// <summary>
        /// 下来菜单按钮单击事件
        /// </summary>
        private void citem_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            hsToolStripMenuItem item = sender as hsToolStripMenuItem;

            // Same as newBtnItemCommon_Click: the part's AccessibleName from Tag goes to
            // AddNewPart.
            this.AddInContainer.AddNewPart(Convert.ToString(item.Tag));
        }

        /// <summary>
        /// 获取全球化的插件标题
        /// </summary>
        private string GetLocalizedAddInCaption(Control addInPartControl)
        {
            // This default is returned only if the resource lookup throws; a lookup that returns
            // null leads to the fallbacks below.
            string title = "插件名称";
            Type controlType = addInPartControl.GetType();

            // The resource base name is built from the control's own namespace, so a part class in
            // namespace N.Parts is looked up in N.Parts.Properties.Resources inside its own
            // assembly.
            string resNamespace = controlType.Namespace + ".Properties.Resources";
            System.Resources.ResourceManager resNamager = new System.Resources.ResourceManager(resNamespace, controlType.Assembly);

            try
            {
                // The key is the control's type name. Exceptions such as a missing resource
                // manifest are swallowed, and the default text stays.
                title = resNamager.GetString(controlType.Name);
            }
            catch { }

            // Fallback order: the caption in an AddInArgsInfo held in Tag, then the control's
            // AccessibleName.
            if(string.IsNullOrWhiteSpace(title))
            {
                if (addInPartControl.Tag != null
                    && addInPartControl.Tag is AddInArgsInfo
                    && !String.IsNullOrEmpty(((AddInArgsInfo)addInPartControl.Tag).AddInPartCaption))
                {
                    title = ((AddInArgsInfo)addInPartControl.Tag).AddInPartCaption;
                }
                else
                {
                    title = addInPartControl.AccessibleName;
                }
            }

            return title;
        }

        /// <summary>
        /// 判断菜单项中是否已有菜单项
        /// </summary>      
        private Boolean HasItem(hsToolStripSplitButton button, AddInContent content)
        {
            // Only drop-down items are searched, so duplicates are caught within one rebuild of
            // the menu.
            foreach (ToolStripItem item in button.DropDownItems)
            {
                if (item.Text == content.AddPart.AccessibleName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 自定义工作区投影（设置供选中的菜单按钮处理）
        /// </summary>
        private void SetSelectedToolItemStyle(hsToolStripSplitButton selectedButton)
        {
            // The new-workspace button is skipped because its font is the reference every other
            // style is copied from. Each other button gets its own clone.
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                if (item is hsToolStripSplitButton && 
                    item != this.tsbNewWorkSpace &&
                    item != selectedButton)
                {
                    item.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
                }
            }
            // The bold font is built from the reference font, so size and family match every other
            // tab.
            selectedButton.Font = new Font(this.tsbNewWorkSpace.Font, FontStyle.Bold);           
        }

        /// <summary>
        /// 设置当前页面文本
        /// </summary>       
        private void SetCurrentPageText(string currentPageText)
        {
            // Only a container that is a Form gets its title changed; the title is built from the
            // CurrentPage format, the product name and the page text.
            if (this.AddInController != null)
            {
                Form form = this.AddInContainer as Form;

                if(form != null)
                {
                    form.Text = String.Format(Properties.Resources.CurrentPage, ProductInfo.PRODUCT_NAME, currentPageText);
                }
            }
        }     

        #endregion

        #endregion  

        #endregion

        #region --修正工具栏的绘制问题--
        /// <summary>
        /// WinXP下关闭视觉渲染修改ToolStrip的绘制方式（有白边存在）
        /// </summary>
        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            // In System render mode the clip drops the bottom 3 pixels of the strip, so that band
            // is not painted.
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                Rectangle rect = new Rectangle(0, 0, toolStrip.Width, toolStrip.Height - 3);
                e.Graphics.SetClip(rect);
            }        
        }
        #endregion

        #region --系统功能--

        #region --由于开启了ShrinkAndGrow模式，所以使控件不缩放--
        /// <summary> 
        /// ShrinkAndGrow模式下的工作区管理插件不支持缩放 
        /// </summary> 
        public override void ScaleAddInBase(SizeF size)
        {
            // While AddInUtility.IsJustWorkSpaceScale is set the view keeps its size; otherwise
            // the base scaling applies.
            if (AddInUtility.IsJustWorkSpaceScale)
                return;

            base.ScaleAddInBase(size);
        }
        #endregion

        #region --资源释放用的代码--

        /// <summary>
        /// 资源释放用的代码。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true; 否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Removing both handlers ends the shared workspace's hold on this view, so it no
                // longer calls into a disposed view.
                workspace.SmartPartActivated -= WorkSpaceView_SmartPartActivated;
                workspace.SmartPartClosed -= WorkSpaceView_SmartPartClosed;
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion  

        #region --Designer generated code--

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkSpaceView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbNewWorkSpace = new Alnonex.Framework.HSControls.hsToolStripSplitButton();
            this.tsmiAlways = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsmiOpen = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsmiSave = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsmiClose = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsmiSet = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsbHomepage = new Alnonex.Framework.HSControls.hsToolStripSplitButton();
            this.tssWorkSpace = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewWorkSpace,
            this.tsbHomepage,
            this.tssWorkSpace});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Paint);
            // 
            // tsbNewWorkSpace
            // 
            resources.ApplyResources(this.tsbNewWorkSpace, "tsbNewWorkSpace");
            this.tsbNewWorkSpace.AutoToolTip = false;
            this.tsbNewWorkSpace.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.NULL;
            this.tsbNewWorkSpace.CustomTheme = false;
            this.tsbNewWorkSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAlways,
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiClose,
            this.tsmiSet});
            this.tsbNewWorkSpace.Name = "tsbNewWorkSpace";
            // 
            // tsmiAlways
            // 
            resources.ApplyResources(this.tsmiAlways, "tsmiAlways");
            this.tsmiAlways.BackColor = System.Drawing.SystemColors.Control;
            this.tsmiAlways.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CmdZjcy;
            this.tsmiAlways.CustomTheme = false;
            this.tsmiAlways.Name = "tsmiAlways";
            // 
            // tsmiOpen
            // 
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
            this.tsmiOpen.BackColor = System.Drawing.SystemColors.Control;
            this.tsmiOpen.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CmdOpen;
            this.tsmiOpen.CustomTheme = false;
            this.tsmiOpen.Name = "tsmiOpen";
            // 
            // tsmiSave
            // 
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
            this.tsmiSave.BackColor = System.Drawing.SystemColors.Control;
            this.tsmiSave.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CmdSaveFile;
            this.tsmiSave.CustomTheme = false;
            this.tsmiSave.Name = "tsmiSave";
            // 
            // tsmiClose
            // 
            resources.ApplyResources(this.tsmiClose, "tsmiClose");
            this.tsmiClose.BackColor = System.Drawing.SystemColors.Control;
            this.tsmiClose.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CmdExit;
            this.tsmiClose.CustomTheme = false;
            this.tsmiClose.Name = "tsmiClose";
            // 
            // tsmiSet
            // 
            resources.ApplyResources(this.tsmiSet, "tsmiSet");
            this.tsmiSet.BackColor = System.Drawing.SystemColors.Control;
            this.tsmiSet.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.ConfigConfig;
            this.tsmiSet.CustomTheme = false;
            this.tsmiSet.Name = "tsmiSet";
            // 
            // tsbHomepage
            // 
            resources.ApplyResources(this.tsbHomepage, "tsbHomepage");
            this.tsbHomepage.AutoToolTip = false;
            this.tsbHomepage.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CmdSYHYY;
            this.tsbHomepage.CustomTheme = false;
            this.tsbHomepage.Name = "tsbHomepage";
            // 
            // tssWorkSpace
            // 
            resources.ApplyResources(this.tssWorkSpace, "tssWorkSpace");
            this.tssWorkSpace.Name = "tssWorkSpace";
            // 
            // WorkSpaceView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.toolStrip);
            this.Name = "WorkSpaceView";
            this.ParentContainer = this.components;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer fills it with the new-workspace button, the home button and the separator
        /// in that order; the handlers rely on that order.
        /// </summary>
        private ToolStrip toolStrip;
        /// <summary>
        /// Its font is the base for every plain and bold style that the handlers set.
        /// </summary>
        private hsToolStripSplitButton tsbNewWorkSpace;
        private hsToolStripMenuItem tsmiSave;
        private hsToolStripMenuItem tsmiClose;
        private hsToolStripMenuItem tsmiOpen;
        private ToolStripSeparator tssWorkSpace;
        private hsToolStripSplitButton tsbHomepage;
        private hsToolStripMenuItem tsmiSet;
        private hsToolStripMenuItem tsmiAlways;
        #endregion
    }
}
