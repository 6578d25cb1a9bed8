/*
 * Framework controller. Each instance registers itself as a service of its work item, and the
 * first instance's work item becomes the process-wide AddInWorkItem. CreateMenu turns a Navigation
 * tree into menu items recursively. A ToolStripItem key is resolved through a caller-supplied
 * loader, and entries that open a plugin carry an AddInArgsInfo in Tag. LoadToolStrip builds
 * [AddInToolStripItem] types through LoadToolStripItem, applies their saved parameters, and
 * appends them. Both builders send errors to an optional callback or rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.Entity;
using Alnonex.Framework.MVP;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// 框架控制器：持有插件的工作项，按保存的配置建立主菜单和工具条。
    /// 第一个创建的控制器的工作项成为全局的 AddInWorkItem；控制器把自己登记为工作项的服务，
    /// 所以工作项创建的插件和工具条项的 [Dependency] AddInController 属性会得到它。
    /// </summary>
    public class AddInController
    {
        /// <summary>
        /// Assigned once by the first controller and never reset or replaced.
        /// </summary>
        private static WorkItem addInWorkItem;
        /// <summary>
        /// One instance is shared by all controllers.
        /// </summary>
        private static readonly AddInStateCollection addInState = new AddInStateCollection();

        private readonly WorkItem workItem;

        public AddInController(WorkItem workItem)
        {
            if (workItem == null) throw new ArgumentNullException("workItem");
            this.workItem = workItem;
            // Registration happens before the static assignment, so even the first work item
            // already holds its controller.
            workItem.Services.Add<AddInController>(this);
            if (addInWorkItem == null)
                addInWorkItem = workItem;
        }

        /// <summary>全局的插件工作项 (第一个控制器的工作项)，未建立时为 null。</summary>
        public static WorkItem AddInWorkItem
        {
            get { return addInWorkItem; }
        }

        /// <summary>框架运行期的共享状态。</summary>
        public static AddInStateCollection AddInState
        {
            get { return addInState; }
        }

        /// <summary>本控制器的工作项。</summary>
        public WorkItem WorkItem
        {
            get { return workItem; }
        }

        /// <summary>
        /// 按导航配置建立菜单。打开插件的菜单项 Tag 为 AddInArgsInfo，Click 接到 click；
        /// 指定 ToolStripItem 键的项由 loadToolStripItem 创建 (返回 null 的略过)；"-" 为分隔线。
        /// 菜单建好后调用 menuLoaded。出错时交给 exceptionAction，没有时抛出。
        /// </summary>
        public void CreateMenu(Utilities.Get<Navigation> getNavigation, Action<ToolStrip> menuLoaded, ToolStrip menuStrip,
            EventHandler click, Func<string, ToolStripItem> loadToolStripItem, Action<Exception> exceptionAction)
        {
            try
            {
                // A null getter or a null Navigation adds nothing, but menuLoaded is still called.
                Navigation navigation = getNavigation != null ? getNavigation() : null;
                if (navigation != null)
                {
                    List<ToolStripItem> items = CreateMenuItems(navigation.Items, click, loadToolStripItem);
                    // Items are appended after whatever the strip already contains.
                    menuStrip.Items.AddRange(items.ToArray());
                }
                if (menuLoaded != null)
                    menuLoaded(menuStrip);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace.
                if (exceptionAction == null) throw;
                exceptionAction(ex);
            }
        }

        /// <summary>
        /// Called recursively for each level of the navigation tree. Items come back in
        /// configuration order.
        /// </summary>
        private static List<ToolStripItem> CreateMenuItems(IEnumerable<NavigationItem> navigationItems, EventHandler click, Func<string, ToolStripItem> loadToolStripItem)
        {
            List<ToolStripItem> list = new List<ToolStripItem>();
            foreach (NavigationItem nav in navigationItems)
            {
                // A ToolStripItem key takes precedence: the entry's children and any "-" text are
                // ignored. If the loader is missing or returns null, the entry produces nothing.
                if (!string.IsNullOrEmpty(nav.ToolStripItem))
                {
                    ToolStripItem loaded = loadToolStripItem != null ? loadToolStripItem(nav.ToolStripItem) : null;
                    if (loaded != null)
                    {
                        // Configured text replaces the loaded item's text only when it is
                        // non-empty.
                        if (!string.IsNullOrEmpty(nav.Text)) loaded.Text = nav.Text;
                        // 指定了 AddInPartName 的项（如“交易”）按 Tag 中的参数打开文档
                        if (!string.IsNullOrEmpty(nav.AddInPartName))
                            loaded.Tag = new AddInArgsInfo(nav.AddInPartName, nav.CommandID, nav.TabIndex, nav.FunctionID, null, nav.Text);
                        list.Add(loaded);
                    }
                    continue;
                }
                if (nav.Text == "-")
                {
                    list.Add(new ToolStripSeparator());
                    continue;
                }

                ToolStripMenuItem item = new ToolStripMenuItem(nav.Text);
                item.Name = nav.Name;
                // Click is attached only to entries that open a plugin. Pure parent entries just
                // host their drop-down.
                if (!string.IsNullOrEmpty(nav.AddInPartName))
                {
                    item.Tag = new AddInArgsInfo(nav.AddInPartName, nav.CommandID, nav.TabIndex, nav.FunctionID, null, nav.Text);
                    if (click != null) item.Click += click;
                }
                // Example: a "Trade" entry with two children, one of them "-", becomes a menu item
                // whose drop-down holds one item and one separator.
                if (nav.Items.Count > 0)
                    item.DropDownItems.AddRange(CreateMenuItems(nav.Items, click, loadToolStripItem).ToArray());
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 按工具条配置在 toolStrip 末尾加入 [AddInToolStripItem] 项，并恢复其 [AddInParameter] 属性值。
        /// 找不到的键略过。出错时交给 exceptionAction，没有时抛出。
        /// </summary>
        public void LoadToolStrip(Utilities.Get<ToolStripObject> getToolStripObject, ToolStrip toolStrip, Action<Exception> exceptionAction)
        {
            try
            {
                ToolStripObject config = getToolStripObject != null ? getToolStripObject() : null;
                // A null getter or a null config leaves the strip unchanged.
                if (config == null) return;
                foreach (ToolStripItemObject entry in config.Items)
                {
                    // 每个工具条有自己的项 (组合工具条复制主工具条时不能拿走主工具条的项)。
                    ToolStripItem item = LoadToolStripItem(entry.Key, false, false);
                    if (item == null) continue;
                    foreach (ToolStripParameter p in entry.Parameters)
                        Utilities.SetPropertyValue(p.Name, p.Value, item);
                    toolStrip.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                if (exceptionAction == null) throw;
                exceptionAction(ex);
            }
        }

        /// <summary>
        /// 按 [AddInToolStripItem] 键创建工具条项：由工作项创建 (填充 [Dependency]、登记事件主题)，
        /// 以键登记在 WorkItem.Items 中。
        /// </summary>
        /// <param name="persistString">[AddInToolStripItem] 的名称。</param>
        /// <param name="reuse">true 时若 WorkItem.Items 中已有该键未释放的项则直接返回它。</param>
        /// <param name="throwOnMissing">true 时找不到键则抛出，否则返回 null。</param>
        public ToolStripItem LoadToolStripItem(string persistString, bool reuse, bool throwOnMissing)
        {
            if (reuse)
            {
                // A disposed item under this key is ignored, and a new one is built below.
                ToolStripItem existing = workItem.Items.Get(persistString) as ToolStripItem;
                if (existing != null && !existing.IsDisposed)
                    return existing;
            }

            // The first loaded type whose attribute name matches wins. Activator needs a public
            // parameterless constructor, or it throws MissingMethodException.
            foreach (AddInObjectInfo<AddInToolStripItemAttribute> info in Utilities.IO.GetLoadedAddInObjectInfoList<AddInToolStripItemAttribute>())
            {
                if (info.Attribute.Name != persistString) continue;
                ToolStripItem item = (ToolStripItem)Activator.CreateInstance(info.Type);
                // The new item is stored under the key, so a later call with reuse=true can find
                // it.
                workItem.Items.Add(item, persistString);
                return item;
            }

            if (throwOnMissing)
                throw new KeyNotFoundException(string.Format("没有名为 {0} 的工具条项。", persistString));
            return null;
        }
    }
}
