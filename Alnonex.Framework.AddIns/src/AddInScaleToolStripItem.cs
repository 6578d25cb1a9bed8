/*
 * Offers a drop-down of zoom factors from 1.0 to 2.0 in steps of 0.1 that rescales the host window
 * and its docked add-ins. Click handlers are wired only when AddInUtility.IsAddInScale is set at
 * construction, and each one calls Scale with its factor unless its item is already checked. The
 * injected container supplies the base caption height and font, captured when it is set, and every
 * scale multiplies those bases rather than the current sizes, so factors do not compound. Scale
 * resizes the form's strips, then the active add-in, then other tabs and panels, and only then
 * records the factor in AddInUtility.ScaleFactor, which DropDownOpening reads back to check the
 * matching item.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.IoC;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.HSControls.Skin;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.AddIn.WinForms.Docking;
using Alnonex.Framework.MVP.WinForms;
using Alnonex.Framework.MVP;


namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("AddInScaleToolStripItem")]
	public partial class AddInScaleToolStripItem : hsToolStripMenuItem
	{
		/// <summary>
		/// Base heights in pixels at factor 1.0 for the menu strip, tool strips (and the top tool
		/// panel) and the status strip; ScaleControl multiplies them and truncates, so 23 at factor
		/// 1.5 gives 34.5 and then 34.
		/// </summary>
		int menuHeight = 23;
		int toolbarHeight = 25;
		int statusHeight = 27;
		AddInController addInController;
		IAddInContainer addInContainer;
		/// <summary>
		/// Caption height and font of the host form at the moment the container was injected; they
		/// stay fixed and act as the base for every factor.
		/// </summary>
		int formHeight;
		Font formFont;

		public AddInScaleToolStripItem()
		{
			InitializeComponent();
			// The opening handler is attached even when scaling is disabled, so the check mark
			// still follows the stored factor.
			this.DropDownOpening += new EventHandler(AddInScaleToolStripItem_DropDownOpening);
			if (AddInUtility.IsAddInScale)
			{
				// Each handler ignores a click on the already checked factor so the same scale is
				// not reapplied; the eleven handlers differ only in the factor and the item passed
				// on.
				tsmi100.Click += (sender, e) =>
				{
					if (tsmi100.Checked)
						return;
					SizeF size = new SizeF(1.0f, 1.0f);
					this.Scale(size, tsmi100);
				};
				tsmi110.Click += (sender, e) =>
				{
					if (tsmi110.Checked)
						return;
					SizeF size = new SizeF(1.1f, 1.1f);
					this.Scale(size, tsmi110);
				};
				tsmi120.Click += (sender, e) =>
				{
					if (tsmi120.Checked)
						return;
					SizeF size = new SizeF(1.2f, 1.2f);
					this.Scale(size, tsmi120);
				};
				tsmi130.Click += (sender, e) =>
				{
					if (tsmi130.Checked)
						return;
					SizeF size = new SizeF(1.3f, 1.3f);
					this.Scale(size, tsmi130);
				};
				tsmi140.Click += (sender, e) =>
				{
					if (tsmi140.Checked)
						return;
					SizeF size = new SizeF(1.4f, 1.4f);
					this.Scale(size, tsmi140);
				};
				tsmi150.Click += (sender, e) =>
				{
					if (tsmi150.Checked)
						return;
					SizeF size = new SizeF(1.5f, 1.5f);
					this.Scale(size, tsmi150);
				};
				tsmi160.Click += (sender, e) =>
				{
					if (tsmi160.Checked)
						return;
					SizeF size = new SizeF(1.6f, 1.6f);
					this.Scale(size, tsmi160);
				};
				tsmi170.Click += (sender, e) =>
				{
					if (tsmi170.Checked)
						return;
					SizeF size = new SizeF(1.7f, 1.7f);
					this.Scale(size, tsmi170);
				};
				tsmi180.Click += (sender, e) =>
				{
					if (tsmi180.Checked)
						return;
					SizeF size = new SizeF(1.8f, 1.8f);
					this.Scale(size, tsmi180);
				};
				tsmi190.Click += (sender, e) =>
				{
					if (tsmi190.Checked)
						return;
					SizeF size = new SizeF(1.9f, 1.9f);
					this.Scale(size, tsmi190);
				};
				tsmi200.Click += (sender, e) =>
				{
					if (tsmi200.Checked)
						return;
					SizeF size = new SizeF(2f, 2f);
					this.Scale(size, tsmi200);
				};

			}
		}

		/// <summary>
		/// Must be injected before any factor is clicked, since Scale reads the workspace named
		/// addInWorkspace through its WorkItem.
		/// </summary>
		[Dependency]
		public AddInController AddInController
		{
			set { addInController = value; }
		}

		[Dependency]
		public IAddInContainer AddInContainer
		{
			set
			{
				addInContainer = value;
				//刷新工具栏菜单显示
				HSButton_CommandType commandType = this.CommandType;
				ToolStripItemDisplayStyle displayStyle = this.DisplayStyle;
				// The command type is toggled to the general type and back, and DisplayStyle is
				// restored afterwards, so the item keeps its original settings after the refresh.
				this.CommandType = HSButton_CommandType.Command__GeneralButton;
				this.CommandType = commandType;
				this.DisplayStyle = displayStyle;
				if (addInContainer != null)
				{
					// Any non-null container must be a SkinForm for these reads to succeed.
					SkinForm skinForm = addInContainer as SkinForm;
					formHeight = skinForm.CaptionHeight;
					formFont = skinForm.CaptionFont;
				}
			}
		}

		void AddInScaleToolStripItem_DropDownOpening(object sender, EventArgs e)
		{
			// The float overload returns the item for the saved factor, and the item overload then
			// unchecks every other entry.
			float sizeF = AddInUtility.ScaleFactor;
			IsSelected(IsSelected(sizeF));
		}

		/// <summary>
		/// Leaves item as the only checked entry; with a null item every entry ends unchecked.
		/// </summary>
		private void IsSelected(ToolStripMenuItem item)
		{
			foreach (ToolStripMenuItem current in base.DropDownItems)
			{
				if (current.Equals(item))
				{
					current.Checked = true;
				}
				else
				{
					current.Checked = false;
				}
			}
		}

		/// <summary>
		/// Maps a factor to its item by exact float equality, checking it on the way; factors saved
		/// by Scale come from the same float literals and so compare equal, while a value such as
		/// 1.25 matches nothing and returns null.
		/// </summary>
		private ToolStripMenuItem IsSelected(float fl)
		{
			ToolStripMenuItem item = null;
			if (fl == 1.0f)
			{
				tsmi100.Checked = true;
				item = tsmi100;
			}
			else if (fl == 1.1f)
			{
				tsmi110.Checked = true;
				item = tsmi110;
			}
			else if (fl == 1.2f)
			{
				tsmi120.Checked = true;
				item = tsmi120;
			}
			else if (fl == 1.3f)
			{
				tsmi130.Checked = true;
				item = tsmi130;
			}
			else if (fl == 1.4f)
			{
				tsmi140.Checked = true;
				item = tsmi140;
			}
			else if (fl == 1.5f)
			{
				tsmi150.Checked = true;
				item = tsmi150;
			}
			else if (fl == 1.6f)
			{
				tsmi160.Checked = true;
				item = tsmi160;
			}
			else if (fl == 1.7f)
			{
				tsmi170.Checked = true;
				item = tsmi170;
			}
			else if (fl == 1.8f)
			{
				tsmi180.Checked = true;
				item = tsmi180;
			}
			else if (fl == 1.9f)
			{
				tsmi190.Checked = true;
				item = tsmi190;
			}
			else if (fl == 2f)
			{
				tsmi200.Checked = true;
				item = tsmi200;
			}
			return item;
		}

		/// <summary>
		/// Walks the direct children of control: workspaces are skipped, strips get a scaled font
		/// and height, and any other control with children is recursed into, so strips nested in
		/// panels are still reached.
		/// </summary>
		private void ScaleControl(Control control, SizeF size)
		{
			if (control.Controls.Count > 0)
			{
				foreach (Control c in control.Controls)
				{
					// Their add-ins are scaled through ScaleAddInBase in Scale instead of by this
					// walk.
					if (c is DeckWorkspace || c is TabWorkspace)//Card工作区工作区容器控件不进行缩放
						continue;

					// Not part of the else-chain: a ToolStripContainer gets its top panel resized
					// and then, matching none of the strip types, falls through to the recursion
					// below.
					if (c is ToolStripContainer)
					{//设置工具栏容器高度
						((ToolStripContainer)c).TopToolStripPanel.Height = (int)(toolbarHeight * size.Width);
					}

					// MenuStrip and StatusStrip derive from ToolStrip, so they must be tested
					// before the general ToolStrip branch or they would take the tool strip
					// height.
					if (c is MenuStrip)
					{
						c.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
						c.Height = (int)(menuHeight * size.Width);
					}
					else if (c is StatusStrip)
					{
						c.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
						c.Height = (int)(statusHeight * size.Width);
						foreach (ToolStripItem item in ((ToolStrip)c).Items)
						{
							if (item is ToolStripControlHost)
							{
								// For status strips only the children of a hosted control are
								// resized and refonted, not the hosted control itself.
								Control control_in = ((ToolStripControlHost)item).Control;
								if (control_in.Controls.Count > 0)
								{
									foreach (Control control1 in control_in.Controls)
									{
										control1.Height = (int)(statusHeight * size.Width);
										control1.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
									}
								}
							}
						}
					}
					else if (c is ToolStrip)
					{
						c.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
						c.Height = (int)(toolbarHeight * size.Width);
						foreach (ToolStripItem item in ((ToolStrip)c).Items)
						{
							if (item is ToolStripControlHost)
							{
								Control control_in = ((ToolStripControlHost)item).Control;
								// In tool strips the hosted control is resized too; child
								// ToolStrips then get every item and every split-button drop-down
								// item refonted, one level deep.
								control_in.Height = (int)(toolbarHeight * size.Width);
								if (control_in.Controls.Count > 0)
								{
									foreach (Control control1 in control_in.Controls)
									{
										control1.Height = (int)(toolbarHeight * size.Width);
										control1.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
										if (control1 is ToolStrip)
										{
											foreach (ToolStripItem ts_item in ((ToolStrip)control1).Items)
											{
												ts_item.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
												if (ts_item is ToolStripSplitButton)
												{
													ToolStripSplitButton ts_splitButton = ts_item as ToolStripSplitButton;
													foreach (ToolStripItem ts_drop_item in ts_splitButton.DropDownItems)
													{
														ts_drop_item.Font = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
													}
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						if (c.Controls.Count > 0)
						{
							ScaleControl(c, size);
						}
					}
				}
			}
		}

		/// <summary>
		/// Order matters: host form first, then the active add-in, then the other tabs of the
		/// active panel, then every other panel; the check mark and saved factor change only after
		/// all of that succeeds.
		/// </summary>
		private void Scale(SizeF size, ToolStripMenuItem item)
		{
			try
			{
				if (this.addInContainer != null)
				{
					SkinForm skinForm = addInContainer as SkinForm;
					// Computed from the base values, so a base caption height of 20 at factor 1.5
					// gives 30, whatever factor was applied before.
					skinForm.CaptionHeight = (int)(formHeight * size.Width);
					skinForm.CaptionFont = new Font(formFont.FontFamily, formFont.Size * size.Width, formFont.Style);
					this.ScaleControl(skinForm, size);
				}

				AddInPanel dockPanel = null;
				// Without an active smart part a tip is shown and the method returns before any
				// add-in is scaled or the factor is saved.
				if (addInController.WorkItem.Workspaces["addInWorkspace"].ActiveSmartPart == null)
				{
					MsgBoxUtility.ShowTips("当前工作区未获得焦点，激活工作区后重试！", null, false);
					return;
				}
				else
				{
					dockPanel = addInController.WorkItem.Workspaces["addInWorkspace"].ActiveSmartPart as AddInPanel;
					// An active smart part that is not an AddInPanel ends the method without a
					// message, leaving check mark and saved factor unchanged.
					if (dockPanel == null)
					{
						return;
					}
					// ActiveContent is preferred, with ActiveDocument as fallback; the same
					// expression later identifies the active content so it is not scaled twice.
					if ((dockPanel.ActiveContent ?? dockPanel.ActiveDocument) == null)
					{
						MsgBoxUtility.ShowTips("当前插件未获得焦点，激活插件后重试！", null, false);
						return;
					}
					else
					{
						//缩放插件基类
						((dockPanel.ActiveContent ?? dockPanel.ActiveDocument) as AddInContent).AddPart.ScaleAddInBase(size);

						//不是激活的插件标签页也要缩放
						if (dockPanel.Contents.Count > 0)
						{
							// The tab strip font keeps its family and style but takes its size
							// from the base caption font times the factor.
							if (dockPanel.Skin != null) dockPanel.Skin.DockPaneStripSkin.TextFont = new Font(dockPanel.Skin.DockPaneStripSkin.TextFont.FontFamily, formFont.Size * size.Width, dockPanel.Skin.DockPaneStripSkin.TextFont.Style);
							foreach (IDockContent c in dockPanel.Contents)
							{
								AddInContent content = c as AddInContent;
								// Skips the active content, already scaled above.
								if (content != ((dockPanel.ActiveContent ?? dockPanel.ActiveDocument) as AddInContent))
								{
									content.AddPart.ScaleAddInBase(size);
								}
							}
						}
					}
				}

				foreach (Object obj in addInController.WorkItem.Workspaces["addInWorkspace"].SmartParts)
				{
					// The active panel, compared by reference, is skipped since its contents were
					// handled above.
					if ((AddInPanel)obj != (AddInPanel)dockPanel)
					{
						//缩放非激活工作区容器
						AddInPanel addInPanel = (AddInPanel)obj;
						//缩放非活动工作区，内部容器
						if (addInPanel.Contents.Count > 0)
						{
							if (addInPanel.Skin != null) addInPanel.Skin.DockPaneStripSkin.TextFont = new Font(addInPanel.Skin.DockPaneStripSkin.TextFont.FontFamily, formFont.Size * size.Width, addInPanel.Skin.DockPaneStripSkin.TextFont.Style);
							foreach (IDockContent c in addInPanel.Contents)
							{
								AddInContent content = c as AddInContent;
								content.AddPart.ScaleAddInBase(size);
							}
						}
					}
				}

				// The factor saved next is what DropDownOpening later maps back to a checked item.
				IsSelected(item);
				//保存缩放系数
				AddInUtility.ScaleFactor = size.Width;
				if (addInContainer != null)
				{
					SkinForm skinForm = addInContainer as SkinForm;
					// Repaints the form so the new caption height and font show.
					skinForm.Invalidate();
				}
			}
			catch
			{
				// Any exception in the steps above lands here; if the user agrees, the factor is
				// recorded and checked anyway and the active document is closed.
				bool isCloseWork = MsgBoxUtility.ShowConfirmYesNo("当前工作区不能正常缩放，确定关闭工作区后重试？", null, false);
				if (isCloseWork)
				{
					IsSelected(item);
					//保存缩放系数
					AddInUtility.ScaleFactor = size.Width;
					addInContainer.CloseActiveDocument();
				}
			}
		}
	}
}
