/*
 * A search combo box add-in that lists add-in parts whose names contain the typed text together
 * with panels already open, and opens the one the user picks. GetAllItems rebuilds the values list
 * from the global add-in info list, the smart parts of the "addInWorkspace" workspace and the
 * add-in work item's items, and each caller rebinds the combo box to that new list. Choosing an
 * entry of type 0 adds a new part by name, type 1 loads a document by name, and the host form's
 * title then shows the combo text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using static Alnonex.Framework.AddIn.Utilities;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.AddIn.WinForms.Docking;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{    
    /// <summary>
    /// 搜索控件
    /// </summary>
    [AddInPart("站内搜索", "Tools", "Alnonex", "1.0", "管理自定义工作区")]
    public class SearchView : AddInPartBase
    {
        private IEnumerable<KeyValuePair<string, object>> items;
        /// <summary>
        /// Starts empty so GetAllItems can enumerate it even when the workspace is missing;
        /// otherwise it keeps the last smart parts seen.
        /// </summary>
        private IEnumerable<object> SmartParts = Enumerable.Empty<object>();
        private List<AddInObjectInfo<Attribute>> addInObjectInfoList;
        /// <summary>
        /// Rebuilt by every GetAllItems call and bound to the combo box; HasItem checks names
        /// against it.
        /// </summary>
        private List<Items> values;

        /// <summary>
        /// 用于记录用户操作生成的插件索引号
        /// </summary>
        private int iAddIn;

        /// <summary>
        /// 用于记录用户操作生成的功能索引号
        /// </summary>
        private int iFunc;

        private IContainer components = null;

        private hsComboBox cmbSearch;

        /// <summary>
        /// 构造
        /// </summary>
        public SearchView()
        {
            // Must precede the handler wiring because it creates cmbSearch.
            InitializeComponent();
            cmbSearch.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(cmbSearch_ValueChanged);
            cmbSearch.HSInitCustomStyle += new InitCustomStyleDele(cmbSearch_HSInitCustomStyle);
            this.Load += new EventHandler(SearchView_Load);
            // At construction the combo text is empty, and every string contains the empty string,
            // so all add-in parts are listed.
            GetAllItems();

            cmbSearch.DataSource = values;
            //允许输入
            cmbSearch.IsSingleAutoCommit = false;
        }

        void SearchView_Load(object sender, EventArgs e)
        {
            // From Load on, each activation of a smart part in "addInWorkspace" rebuilds and
            // rebinds the list.
            base.AddInController.WorkItem.Workspaces["addInWorkspace"].SmartPartActivated += new EventHandler<WorkspaceEventArgs>(SearchView_SmartPartActivated);
        }

       /// <summary>
        /// 插件缩放
        /// </summary>
        /// <param name="size">比例</param>
        public override void ScaleAddInBase(SizeF size)
        {
        }

        void SearchView_SmartPartClosing(object sender, Alnonex.Framework.MVP.SmartParts.WorkspaceCancelEventArgs e)
        {

            GetAllItems();


            cmbSearch.DataSource = values;
            //允许输入
            cmbSearch.IsSingleAutoCommit = false;
        }

        void SearchView_SmartPartActivated(object sender, Alnonex.Framework.MVP.SmartParts.WorkspaceEventArgs e)
        {
            GetAllItems();


            cmbSearch.DataSource = values;
            //允许输入
            cmbSearch.IsSingleAutoCommit = false;
        }

        void cmbSearch_LostFocus(object sender, EventArgs e)
        {
            // Unbinding empties the drop-down until a later rebuild binds a fresh list.
            cmbSearch.DataSource = null;
        }

        void cmbSearch_GotFocus(object sender, EventArgs e)
        {
            GetAllItems();


            cmbSearch.DataSource = values;
            //允许输入
            cmbSearch.IsSingleAutoCommit = false;

        }

        void cmbSearch_HSInitCustomStyle(object data, ListViewItem item)
        {
            // Forces the drop-down list view's background to WhiteSmoke, assigning only when it
            // differs.
            if (item.ListView.BackColor != Color.WhiteSmoke)
            {
                item.ListView.BackColor = Color.WhiteSmoke;
            }           
        }

        void cmbSearch_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            if (cmbSearch.GetSelectItem() == null)
            {
                return;
            }

            Items item = (Items)cmbSearch.GetSelectItem();

            // Type 0 entries come from add-in part attributes and are created anew; type 1 entries
            // are existing panels and are loaded by name.
            if (item.AddInType == 0)
            {
                AddInContainer.AddNewPart(item.Name);                
            }
            else if (item.AddInType == 1)
            {
                AddInContainer.LoadDocument(item.Name);
            }
            

            // The title format comes from resources, filled with the product name and the selected
            // text, and is set on the container cast to a Form.
            if (null != this.AddInContainer)
            {
                ((Form)(object)this.AddInContainer).Text = string.Format(Properties.Resources.CurrentPage, ProductInfo.PRODUCT_NAME, cmbSearch.Text);
            }
        }

        private void GetAllItems()
        {
            // The counters restart so labels such as "插件1：" and "功能1：" are renumbered from one on
            // every rebuild.
            iAddIn = 0;
            iFunc = 0;

            // A fresh list means HasItem only finds duplicates within this rebuild.
            values = new List<Items>();

            if (null != Alnonex.Framework.AddIn.WinForms.AddInController.AddInWorkItem.Workspaces["addInWorkspace"])
            {
                SmartParts = Alnonex.Framework.AddIn.WinForms.AddInController.AddInWorkItem.Workspaces["addInWorkspace"].SmartParts;
            }

            items = Alnonex.Framework.AddIn.WinForms.AddInController.AddInWorkItem.Items;

            addInObjectInfoList = IO.AddInObjectInfoList;

            //遍历所有的已经加载的插件信息，并按输入的字符匹配名称查找到所有插件,并动态生成加载起来
            foreach (AddInObjectInfo<Attribute> addInInfo in addInObjectInfoList)
            {
                if (addInInfo.Attribute is AddInPartAttribute)
                {
                    // Ordinal, case-sensitive substring match on the part name: typing "Qu"
                    // matches a part named "Quote" but not "quote".
                    if (((AddInPartAttribute)addInInfo.Attribute).Name.Contains(cmbSearch.Text))
                    {
                        iAddIn++;

                        Items item = new Items();

                        item.Name = ((AddInPartAttribute)addInInfo.Attribute).Name;
                        item.AddInType = 0;
                        item.Desp = "插件" + iAddIn.ToString() + "：";

                        values.Add(item);
                    }
                }
            }

            //遍历SmartParts,按输入的字符匹配功能，并动态生成加载起来
            foreach (var item in SmartParts.ToList())
            {
                //根据物件类型区分处理
                if (item is AddInPanel)
                {
                    AddInPanel panel = item as AddInPanel;

                    // Names are deduplicated across all three sources, so a panel whose name
                    // equals a listed part, or one already taken from SmartParts, is skipped.
                    if (!HasItem(panel.Name))
                    {
                        iFunc++;

                        Items values1 = new Items();

                        values1.Name = panel.Name;
                        values1.AddInType = 1;
                        values1.Desp = "功能" + iFunc.ToString() + "：";

                        values.Add(values1);
                    }
                }
            }

            // Work item items come last, so a panel seen in both places keeps its SmartParts
            // number, and iFunc continues from there.
            foreach (var item in items.ToList())
            {
                //根据物件类型区分处理
                if (item.Value is AddInPanel)
                {
                    AddInPanel panel = item.Value as AddInPanel;

                    if (!HasItem(panel.Name))
                    {
                        iFunc++;

                        Items values2 = new Items();

                        values2.Name = panel.Name;
                        values2.AddInType = 1;
                        values2.Desp = "功能" + iFunc.ToString() + "：";

                        values.Add(values2);
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan by exact name; returns false while values is null.
        /// </summary>
        private bool HasItem(string name)
        {
            if (null != values)
            {
                foreach (Items item in values)
                {
                    if (item.Name == name)
                        return true;
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbSearch = new Alnonex.Framework.HSControls.hsComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSearch
            // 
            this.cmbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.IntegralHeight = false;
            this.cmbSearch.Location = new System.Drawing.Point(0, 0);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(150, 20);
            this.cmbSearch.TabIndex = 0;
            // 
            // SearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSearch);
            this.Name = "SearchView";
            this.Size = new System.Drawing.Size(150, 20);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearch)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One combo entry: Desp is the numbered label, Name is the part or panel name used to open
        /// it, and AddInType is 0 for a part and 1 for a panel.
        /// </summary>
        internal class Items
        {
            public string Desp { get; set; }
            public string Name { get; set; }
            public int AddInType { get; set; }
        }

    }
}
