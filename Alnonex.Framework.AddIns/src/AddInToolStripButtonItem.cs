/*
 * Builds a split button for workspace documents. Its main click opens a new blank document named
 * "工作区" plus the value under AddInController.AddInState["_doc_id"]. Its four drop-down entries add
 * the "常用" part group, load, save and close documents through the injected container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.HSControls;
namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("AddInToolStripButtonItem")]
	public class AddInToolStripButtonItem : hsToolStripSplitButton
	{
		public AddInToolStripButtonItem()
		{
			InitializeComponent();

			ButtonClick += new EventHandler((sender, e) =>
			{
				// On the first click the key is absent, so it is set to 0 and the document is
				// named "工作区0"; otherwise this handler only reads the value and does not change
				// it.
				if (AddInController.AddInState["_doc_id"] == null)
				{
					AddInController.AddInState["_doc_id"] = 0;
				}
				else
				{
					int editorName =  Convert.ToInt32(AddInController.AddInState["_doc_id"]);
					// A stored value above 4 blocks creation. For example, a value of 5 shows the
					// tip with 5 in it and opens no document.
					if (editorName > 4)
					{
						MsgBoxUtility.ShowTips(string.Format("自定义工作区不能超过{0}个！", editorName), null, false);
						  return;
					}
				}
				addInContainer.NewBlackDocument("工作区" + AddInController.AddInState["_doc_id"].ToString());
			});
			
			tsmiAlways.Click += new EventHandler((sender, e) =>
			{
				addInContainer.AddNewPartByGroup("常用");
			});
			tsmiOpen.Click += new EventHandler((sender, e) =>
			{
				addInContainer.LoadDocumentByFolder("WorkSpace");
			});
			tsmiSave.Click += new EventHandler((sender, e) =>
			{
				addInContainer.SaveDocument("WorkSpace");
			});
			tsmiClose.Click += new EventHandler((sender, e) =>
			{
				addInContainer.CloseActiveDocument();
			});
		}
		
		/// <summary>
		/// Shared by the main-click handler and every drop-down handler; it must be injected before
		/// any click, or those calls fail on null.
		/// </summary>
		Alnonex.Framework.AddIn.IAddInContainer addInContainer;
		
		[Dependency]
		public Alnonex.Framework.AddIn.IAddInContainer AddInContainer
		{
			set
			{
				addInContainer = value;
			}
		}

		private IContainer components;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddInToolStripButtonItem));
			this.tsmiSave = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
			this.tsmiClose = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
			this.tsmiOpen = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
			this.tsmiAlways = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
			// 
			// tsmiSave
			// 
			this.tsmiSave.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonSave;
			resources.ApplyResources(this.tsmiSave, "tsmiSave");
			this.tsmiSave.Name = "tsmiSave";
			// 
			// tsmiClose
			// 
			this.tsmiClose.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonClose;
			resources.ApplyResources(this.tsmiClose, "tsmiClose");
			this.tsmiClose.Name = "tsmiClose";
			// 
			// tsmiOpen
			// 
			this.tsmiOpen.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonOpen;
			resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
			this.tsmiOpen.Name = "tsmiOpen";
			// 
			// tsmiAlways
			// 
			this.tsmiAlways.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonFavorite;
			resources.ApplyResources(this.tsmiAlways, "tsmiAlways");
			this.tsmiAlways.Name = "tsmiAlways";
			// 
			// AddInToolStripButtonItem
			// 
			this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonNone;
			this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAlways,
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiClose});
			resources.ApplyResources(this, "$this");
		}

		#endregion

		private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiSave;
		private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiClose;
		private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiOpen;
		private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiAlways;
	}
}
