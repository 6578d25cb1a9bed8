/*
 * A search box add-in for finding plugins and panels by name. On load it builds a candidate list
 * from two sources: plugin descriptors whose AddInPartAttribute name matches, and AddInPanel
 * objects found in the "addInWorkspace" workspace and in the work item's items. This list becomes
 * the text box's autocomplete source. When the typed value exactly equals a candidate name, the
 * selected autocomplete item's tag decides the action: open a new plugin part or load a panel
 * document. The host form's title is then updated. A gray placeholder text is shown while the box
 * is empty and unfocused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls.AutoCompleteMenu;
using Alnonex.Framework.HSControls;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Linq;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.MVP.Collections;
using Alnonex.Framework.Entity;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.AddIn;
using static Alnonex.Framework.AddIn.Utilities;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
	/// <summary>
    /// 工作区检索
	/// </summary>
	[AddInPart("站内搜索扩展", "Tools", "Alnonex", "1.0", "管理自定义工作区")]
	public partial class SearchTextView : AddInPartBase
	{
	    /// <summary>
	    /// Placeholder text; the got-focus handler compares against it to tell the placeholder from
	    /// real input.
	    /// </summary>
	    private const string GLOBAL_TIP_TEXT = "输入关键字搜索菜单";

	    private static readonly System.Drawing.Color GLOBAL_TIP_COLOR = Color.Gray;
        private static readonly System.Drawing.Color GLOBAL_DEFAULT_COLOR = System.Drawing.SystemColors.ControlText;

		private IEnumerable<KeyValuePair<string, object>> items;
		private IEnumerable<object> smartParts;
		private List<AddInObjectInfo<Attribute>> addInObjectInfoList;
		/// <summary>
		/// Candidate entries and the autocomplete data source; rebuilt only by GetAllItems.
		/// </summary>
		private List<Items> values;

        /// <summary>
        /// Running counters used to number the Desp labels of plugin and panel entries.
        /// </summary>
        private int iAddIn;
        private int iFunc;
 
		public SearchTextView()
		{
			InitializeComponent();
			this.Load += new EventHandler(SearchTextView_Load);
			this.hsLabelTextBox1.ValueChanged += new EventHandler(hsLabelTextBox1_ValueChanged);
            this.hsLabelTextBox1.TextBoxGotFocus += new EventHandler(hsLabelTextBox1_TextBoxGotFocus);
            this.hsLabelTextBox1.TextBoxLostFocus += new EventHandler(hsLabelTextBox1_TextBoxLostFocus);
            // Starts in placeholder style so the box shows the tip before the user focuses it.
            SetTipStyle();
		}

	    private void SetTipStyle()
	    {
            hsLabelTextBox1.TextBoxForeColor = GLOBAL_TIP_COLOR;
	        hsLabelTextBox1.Value = GLOBAL_TIP_TEXT;
	    }

        void hsLabelTextBox1_TextBoxLostFocus(object sender, EventArgs e)
        {
            // Whitespace-only input also counts as empty and brings the placeholder back.
            if (string.IsNullOrWhiteSpace(hsLabelTextBox1.Value))
            {
                SetTipStyle();
            }
        }

        void hsLabelTextBox1_TextBoxGotFocus(object sender, EventArgs e)
        {
            // The box is cleared and the normal colour restored only when the current value is
            // exactly the placeholder.
            if (hsLabelTextBox1.Value == GLOBAL_TIP_TEXT)
            {
                hsLabelTextBox1.Value = string.Empty;
                hsLabelTextBox1.TextBoxForeColor = GLOBAL_DEFAULT_COLOR;
            }
        }

		void hsLabelTextBox1_ValueChanged(object sender, EventArgs e)
		{
			// Acts only after the typed text matches a candidate name exactly; partial text does
			// nothing.
			if (values != null && values.Count > 0)
			{
                var isFind = false;
			    foreach (var value in values) 
			    {
			        if (value.Name == hsLabelTextBox1.Value)
			        {
			            isFind = true;
			            break;
			        }
			    }

                if (isFind)
                {
                    var item = hsLabelTextBox1.AutoCompleteSelectedItem;

                    if (item != null && item is AutoCompleteItem)
                    {
                        var tag = ((AutoCompleteItem)item).Tag;
                        if (tag != null)
                        {
                            // ImageIndex 0 marks a plugin, which is opened with AddNewPart.
                            // ImageIndex 1 marks a panel, which is loaded with LoadDocument.
                            if (((Items)tag).ImageIndex == 0)
                            {
                                this.AddInContainer.AddNewPart(((Items)tag).Name);
                            }
                            if (((Items)tag).ImageIndex == 1)
                            {
                                this.AddInContainer.LoadDocument(((Items)tag).Name);
                            }
                            if (this.AddInContainer != null)
                            {
                                ((Form)this.AddInContainer).Text = string.Format(Resources.CurrentPage, ProductInfo.PRODUCT_NAME, ((Items)tag).Name);
                            }
                        }
                    }
                }
			}
		}

		void SearchTextView_Load(object sender, EventArgs e)
		{
			// Candidates are collected once per Load, so panels opened later are not listed until
			// the control loads again.
			GetAllItems();

			if (values != null && values.Count > 0)
			{
				hsLabelTextBox1.AutoCompleteDataSource = values;
			}

            if (AddInUtility.IsFlat)
            {
                lblImg.Image = Resources.FLAT_Button_Stat;
            }
            else
            {
                lblImg.Image = Resources.Button_Stat;
            }

			// Hooked only after loading; any font change then closes an open autocomplete menu.
			this.hsLabelTextBox1.FontChanged += new EventHandler(hsLabelTextBox1_FontChanged);
		}

		void hsLabelTextBox1_FontChanged(object sender, EventArgs e)
		{
			hsLabelTextBox1.CloseAutoCompleteMenu();
		}

		public override void ScaleAddInBase(SizeF size)
		{

		}


		/// <summary>
		/// 获取数据
		/// </summary>
		private void GetAllItems()
		{
		    // The counters are reset so the numbering starts at 1 on each rebuild.
		    iAddIn = 0;
		    iFunc = 0;

			values = new List<Items>();
			// Empty default so the loop below still works when the workspace lookup returns null.
			smartParts = Enumerable.Empty<object>();
			
			if (AddInController.AddInWorkItem.Workspaces["addInWorkspace"] != null)
			{
				// The cast expects SmartParts to be a ReadOnlyCollection<object>; any other
				// runtime type throws InvalidCastException.
				smartParts = (ReadOnlyCollection<object>)AddInController.AddInWorkItem.Workspaces["addInWorkspace"].SmartParts;
			}
			items = AddInController.AddInWorkItem.Items;
			addInObjectInfoList = Alnonex.Framework.AddIn.Utilities.IO.AddInObjectInfoList;
			//加载插件	
			foreach (AddInObjectInfo<Attribute> item in this.addInObjectInfoList)
			{
				// Keeps plugin descriptors whose AddInPartAttribute name contains the text box's
				// current AutoCompleteValue.
				if (item.Attribute is AddInPartAttribute && ((AddInPartAttribute)item.Attribute).Name.Contains(this.hsLabelTextBox1.AutoCompleteValue))
				{
				    iAddIn++;
					var model = new Items();
					model.Name = ((AddInPartAttribute)item.Attribute).Name;
					model.ImageIndex = 0;
                    model.Desp = "插件" + iAddIn + "：";
					values.Add(model);
				}
			}

            //加载功能			
            foreach (object part in smartParts.ToList())
			{
				if (part is AddInPanel)
				{
					AddInPanel addInPart = (AddInPanel)part;
					// Names are compared against every entry already collected, including plugins,
					// so a panel sharing a plugin's name is skipped.
					if (!HasItem(addInPart.Name))//去重处理
					{
					    iFunc++;
						var model = new Items();
						model.Name = addInPart.Name;
						model.ImageIndex = 1;
                        model.Desp = "功能" + iFunc + "：";
						values.Add(model);
					}
				}
			}

		    // iFunc continues from the workspace loop. For example, 2 workspace panels plus 1 new
		    // panel here are numbered 1, 2 and 3.
		    foreach (var part in items.ToList())
		    {
		        if (part.Value is AddInPanel)
		        {
		            AddInPanel addInPart = (AddInPanel)part.Value;
		            if (!HasItem(addInPart.Name))//去重处理
		            {
		                iFunc++;
		                var model = new Items();
		                model.Name = addInPart.Name;
		                model.ImageIndex = 1;
		                model.Desp = "功能" + iFunc + "：";
		                values.Add(model);
		            }
		        }
		    }
		}

		/// <summary>
		/// Linear, case-sensitive search of values by exact Name; returns false while values is
		/// null.
		/// </summary>
		private bool HasItem(string name)
		{
			if (values != null)
			{
				foreach (var item in values)
				{
					if (item.Name == name)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		///内部实体
		/// </summary>
		internal class Items
		{
		    /// <summary>
		    /// ImageIndex matches the image list order set up in the designer: 0 is addinpart.png
		    /// and 1 is workspace.png.
		    /// </summary>
		    public string Desp { get; set; }
			public string Name { get; set; }
			public int ImageIndex { get; set; }
		}
	}
}
