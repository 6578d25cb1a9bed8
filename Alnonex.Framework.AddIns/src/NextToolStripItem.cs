/*
 * Image toolbar button whose click calls NextContent on the injected add-in container. A wait
 * cursor is shown for the duration of that call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("NextToolStripItem")]
	public class NextToolStripItem : Alnonex.Framework.HSControls.hsToolStripButton
	{
		private IContainer components;
		private Alnonex.Framework.AddIn.IAddInContainer addInContainer;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NextToolStripItem));
			resources.ApplyResources(this, "$this");
			this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonGoNext;
			this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		}

		#endregion
		
		public NextToolStripItem()
		{
			InitializeComponent();
		}

		[Alnonex.Framework.IoC.Dependency]
		public Alnonex.Framework.AddIn.IAddInContainer AddInContainer
		{
			set
			{
				addInContainer = value;
				// Switching CommandType away and back, while saving and restoring DisplayStyle,
				// makes whatever the base type does on a CommandType change run again with the
				// original value after injection.
				Alnonex.Framework.HSControls.HSButton_CommandType cmdType = CommandType;
				ToolStripItemDisplayStyle stype = DisplayStyle;
				CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.hsButtonAlarmForBJ;
				CommandType = cmdType;
				DisplayStyle = stype;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// The finally block returns the cursor to default even when NextContent throws; a
			// click before injection would fail on the null field.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				addInContainer.NextContent();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
