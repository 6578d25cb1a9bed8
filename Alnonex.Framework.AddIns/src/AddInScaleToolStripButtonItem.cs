/*
 * Builds a drop-down toolbar button that offers eleven scale levels, from 1.0 to 2.0 in steps of
 * 0.1. Each time the menu opens, the current AddInUtility.ScaleFactor is mapped to its menu item,
 * and only that item is shown checked. Click handlers are attached only when
 * AddInUtility.IsAddInScale is true at construction. Each handler passes a uniform SizeF to Scale,
 * which asks the injected container, as IAddInScale, to rescale. The AddInContainer setter must
 * have run before any click, because Scale reads the field it fills.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.UIFrame;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn.WinForms;

namespace Alnonex.Framework.AddIns
{
	/// <summary>
	/// 插件个性化缩放
	/// </summary>
	[AddInToolStripItem("AddInScaleToolStripButtonItem")]
	public class AddInScaleToolStripButtonItem : Alnonex.Framework.HSControls.hsToolStripDropDownButton
	{
		public AddInScaleToolStripButtonItem()
		{
			InitializeComponent();
			// The check mark is refreshed on every opening rather than once here, so it follows
			// changes to ScaleFactor made after construction.
			this.DropDownOpening += new EventHandler(AddInScaleToolStripItem_DropDownOpening);
			//个性化缩放
			if (AddInUtility.IsAddInScale)
			{
				// Clicking the level that is already checked does nothing; for example, at factor
				// 1.1 tsmi110 is checked and its click returns at once.
				tsmi100.Click += (sender, e) => { if (tsmi100.Checked) return; SizeF factor = new SizeF(1.0f, 1.0f); Scale(factor, tsmi100); };
				tsmi110.Click += (sender, e) => { if (tsmi110.Checked) return; SizeF factor = new SizeF(1.1f, 1.1f); Scale(factor, tsmi110); };
				tsmi120.Click += (sender, e) => { if (tsmi120.Checked) return; SizeF factor = new SizeF(1.2f, 1.2f); Scale(factor, tsmi120); };
				tsmi130.Click += new EventHandler((sender, e) => { if (tsmi130.Checked) return; SizeF factor = new SizeF(1.3f, 1.3f); Scale(factor, tsmi130); });
				tsmi140.Click += new EventHandler((sender, e) => { if (tsmi140.Checked) return; SizeF factor = new SizeF(1.4f, 1.4f); Scale(factor, tsmi140); });
				tsmi150.Click += new EventHandler((sender, e) => { if (tsmi150.Checked) return; SizeF factor = new SizeF(1.5f, 1.5f); Scale(factor, tsmi150); });
				tsmi160.Click += new EventHandler((sender, e) => { if (tsmi160.Checked) return; SizeF factor = new SizeF(1.6f, 1.6f); Scale(factor, tsmi160); });
				tsmi170.Click += new EventHandler((sender, e) => { if (tsmi170.Checked) return; SizeF factor = new SizeF(1.7f, 1.7f); Scale(factor, tsmi170); });
				tsmi180.Click += new EventHandler((sender, e) => { if (tsmi180.Checked) return; SizeF factor = new SizeF(1.8f, 1.8f); Scale(factor, tsmi180); });
				tsmi190.Click += new EventHandler((sender, e) => { if (tsmi190.Checked) return; SizeF factor = new SizeF(1.9f, 1.9f); Scale(factor, tsmi190); });
				tsmi200.Click += new EventHandler((sender, e) => { if (tsmi200.Checked) return; SizeF factor = new SizeF(2.0f, 2.0f); Scale(factor, tsmi200); });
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddInScaleToolStripButtonItem));
			this.tsmi100 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi110 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi120 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi130 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi140 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi150 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi160 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi170 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi180 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi190 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi200 = new System.Windows.Forms.ToolStripMenuItem();
			// 
			// tsmi100
			// 
			this.tsmi100.Name = "tsmi100";
			resources.ApplyResources(this.tsmi100, "tsmi100");
			// 
			// tsmi110
			// 
			this.tsmi110.Name = "tsmi110";
			resources.ApplyResources(this.tsmi110, "tsmi110");
			// 
			// tsmi120
			// 
			this.tsmi120.Name = "tsmi120";
			resources.ApplyResources(this.tsmi120, "tsmi120");
			// 
			// tsmi130
			// 
			this.tsmi130.Name = "tsmi130";
			resources.ApplyResources(this.tsmi130, "tsmi130");
			// 
			// tsmi140
			// 
			this.tsmi140.Name = "tsmi140";
			resources.ApplyResources(this.tsmi140, "tsmi140");
			// 
			// tsmi150
			// 
			this.tsmi150.Name = "tsmi150";
			resources.ApplyResources(this.tsmi150, "tsmi150");
			// 
			// tsmi160
			// 
			this.tsmi160.Name = "tsmi160";
			resources.ApplyResources(this.tsmi160, "tsmi160");
			// 
			// tsmi170
			// 
			this.tsmi170.Name = "tsmi170";
			resources.ApplyResources(this.tsmi170, "tsmi170");
			// 
			// tsmi180
			// 
			this.tsmi180.Name = "tsmi180";
			resources.ApplyResources(this.tsmi180, "tsmi180");
			// 
			// tsmi190
			// 
			this.tsmi190.Name = "tsmi190";
			resources.ApplyResources(this.tsmi190, "tsmi190");
			// 
			// tsmi200
			// 
			this.tsmi200.Name = "tsmi200";
			resources.ApplyResources(this.tsmi200, "tsmi200");
			// 
			// AddInScaleToolStripButtonItem
			// 
			this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonScale;
			this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi100,
            this.tsmi110,
            this.tsmi120,
            this.tsmi130,
            this.tsmi140,
            this.tsmi150,
            this.tsmi160,
            this.tsmi170,
            this.tsmi180,
            this.tsmi190,
            this.tsmi200});
			resources.ApplyResources(this, "$this");
		}
		#endregion

		private System.Windows.Forms.ToolStripMenuItem tsmi100;
		private System.Windows.Forms.ToolStripMenuItem tsmi110;
		private System.Windows.Forms.ToolStripMenuItem tsmi120;
		private System.Windows.Forms.ToolStripMenuItem tsmi130;
		private System.Windows.Forms.ToolStripMenuItem tsmi140;
		private System.Windows.Forms.ToolStripMenuItem tsmi150;
		private System.Windows.Forms.ToolStripMenuItem tsmi160;
		private System.Windows.Forms.ToolStripMenuItem tsmi170;
		private System.Windows.Forms.ToolStripMenuItem tsmi180;
		private System.Windows.Forms.ToolStripMenuItem tsmi190;
		private System.Windows.Forms.ToolStripMenuItem tsmi200;

		/// <summary>
		/// Filled only through the injected AddInContainer setter and read by Scale; it is null
		/// until injection.
		/// </summary>
		private Alnonex.Framework.AddIn.IAddInContainer addInContainer;
		[Dependency]
		public Alnonex.Framework.AddIn.IAddInContainer AddInContainer
		{
			set
			{
				// CommandType is switched to another value and then back, with DisplayStyle saved
				// and restored around the switch, so whatever the base type does on a CommandType
				// change runs again with the original value while the display style stays as it
				// was.
				addInContainer = value;
				Alnonex.Framework.HSControls.HSButton_CommandType cmdType = CommandType;
				ToolStripItemDisplayStyle stype = DisplayStyle;
				CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonAlarmForBJ;
				CommandType = cmdType;
				DisplayStyle = stype;
			}
		}

		//下拉菜单打开
		void AddInScaleToolStripItem_DropDownOpening(object sender, EventArgs e)
		{
			// The shared factor is read on each opening, so a value stored by the failure path in
			// Scale shows here the next time the menu opens.
			float factor = AddInUtility.ScaleFactor;
			ToolStripMenuItem item = GetSelectedItem(factor);
			SetSelectedItem(item);
		}

		//设置选择项
		void SetSelectedItem(ToolStripMenuItem item)
		{
			// Each drop-down entry is cast to ToolStripMenuItem, so adding any other kind of item,
			// such as a separator, would throw InvalidCastException here; passing null unchecks
			// every item.
			foreach (ToolStripMenuItem ite in this.DropDownItems)
			{
				if (ite.Equals(item))
				{
					ite.Checked = true;
				}
				else
				{
					ite.Checked = false;
				}
			}
		}

		/// <summary>
		/// Compares with exact float equality against the eleven literals; a factor such as 1.25f
		/// matches none and returns null, which leaves every item unchecked.
		/// </summary>
		ToolStripMenuItem GetSelectedItem(float fl)
		{
			ToolStripMenuItem localItem = null;
			if (fl == 1.0f)
			{
				tsmi100.Checked = true;
				localItem = tsmi100;
			}
			else if (fl == 1.1f)
			{
				tsmi110.Checked = true;
				localItem = tsmi110;
			}
			else if (fl == 1.2f)
			{
				tsmi120.Checked = true;
				localItem = tsmi120;
			}
			else if (fl == 1.3f)
			{
				tsmi130.Checked = true;
				localItem = tsmi130;
			}
			else if (fl == 1.4f)
			{
				tsmi140.Checked = true;
				localItem = tsmi140;
			}
			else if (fl == 1.5f)
			{
				tsmi150.Checked = true;
				localItem = tsmi150;
			}
			else if (fl == 1.6f)
			{
				tsmi160.Checked = true;
				localItem = tsmi160;
			}
			else if (fl == 1.7f)
			{
				tsmi170.Checked = true;
				localItem = tsmi170;
			}
			else if (fl == 1.8f)
			{
				tsmi180.Checked = true;
				localItem = tsmi180;
			}
			else if (fl == 1.9f)
			{
				tsmi190.Checked = true;
				localItem = tsmi190;
			}
			else if (fl == 2.0f)
			{
				tsmi200.Checked = true;
				localItem = tsmi200;
			}

			return localItem;
		}

		//缩放
		void Scale(SizeF factor, ToolStripMenuItem item)
		{
			// Checks the flag again, so a call made while scaling is off changes nothing.
			if (!AddInUtility.IsAddInScale)
				return;
			try
			{
				// A container that does not implement IAddInScale makes the click a silent no-op,
				// and the check mark stays where it was.
				IAddInScale app = addInContainer as IAddInScale;
				if (app == null)
					return;

				app.ScaleAddInBase(factor);
				// The new item is checked only after ScaleAddInBase returns without throwing.
				this.SetSelectedItem(item);
			}
			catch
			{
				// Any exception leads to a yes/no prompt. On yes, the level is recorded through
				// factor.Width (the factor is uniform) and the active document is closed; on no,
				// ScaleFactor and the check mark are left unchanged.
				bool flage = MsgBoxUtility.ShowConfirmYesNo("当前工作区不能正常缩放，确定关闭工作区后重试？");
				if (flage)
				{
					this.SetSelectedItem(item);
					AddInUtility.ScaleFactor = factor.Width;
					addInContainer.CloseActiveDocument();
				}
			}
		}
	}
}
