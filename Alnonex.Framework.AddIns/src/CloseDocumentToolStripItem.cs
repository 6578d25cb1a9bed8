/*
 * A toolbar button that closes the current document. Its click handler closes the document through
 * the injected add-in container, then retitles the host form from the "addInWorkspace" workspace's
 * active smart part. Two dependencies come in through setters: the container, which must also be a
 * Form, and the add-in controller, which gives access to the workspace. Both must be set before a
 * click.
 */
using System;
using System.ComponentModel;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.Entity;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("CloseDocument")]
	public class CloseDocumentToolStripItem : hsToolStripButton
	{

		private System.ComponentModel.IContainer components;		

		public CloseDocumentToolStripItem()
		{
			InitializeComponent();
		}

		#region Overrides - Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseDocumentToolStripItem));
			this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CloseDocument;
			this.DisplayStyle =System.Windows.Forms.ToolStripItemDisplayStyle.Image;		
			this.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this, "$this");
		}
		#endregion

		/// <summary>
		/// Loads the "HomePage" document when the workspace holds exactly one smart part. For
		/// example, a count of 1 loads it, while 0 or 2 does nothing.
		/// </summary>
		private void ToolView_SmartPartClosing(object sender, WorkspaceCancelEventArgs e)
		{
			int workspaceCount = addInController.WorkItem.Workspaces["addInWorkspace"].SmartParts.Count;
			if (workspaceCount == 1)
			{
				addInContainer.LoadDocument("HomePage");
			}
		}

		IAddInContainer addInContainer;
		private AddInController addInController;
		[Dependency]
		public IAddInContainer AddInContainer
		{
			set
			{
				this.addInContainer = value;
				//刷一下控件否则子菜单文字显示异常
				Alnonex.Framework.HSControls.HSButton_CommandType commandType = this.CommandType;
				System.Windows.Forms.ToolStripItemDisplayStyle displayStyle = this.DisplayStyle;
				// Sets CommandType to a temporary combined value, then puts the saved CommandType
				// and DisplayStyle back, so the setters run again and end at their original
				// values.
				this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.All | Alnonex.Framework.HSControls.HSButton_CommandType.DisabledIfNoValue | Alnonex.Framework.HSControls.HSButton_CommandType.CloseAll;
				this.CommandType = commandType;
				this.DisplayStyle = displayStyle;
			}
		}

		[Dependency]
		public AddInController AddInController
		{
			set
			{
				this.addInController = value;
			}
		}

		/// <summary>
		/// Title rules: if the active AddInPanel has active content, its tab text is used.
		/// Otherwise the panel's name is used. With no active smart part, the title is the product
		/// name alone.
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			// The finally block restores the default cursor even if closing or retitling throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The cast requires the injected container to be a Form; any other implementation
				// throws InvalidCastException here.
				Form form = ((Form)addInContainer);
				addInContainer.CloseDocument();
				IWorkspace workspace = addInController.WorkItem.Workspaces["addInWorkspace"];
				if (this.addInContainer != null && workspace.ActiveSmartPart != null)
				{
					if (((AddInPanel)workspace.ActiveSmartPart).ActiveContent != null)
					{
						form.Text = string.Format(Resources.CurrentPage, ProductInfo.PRODUCT_NAME, ((AddInPanel)workspace.ActiveSmartPart).ActiveContent.DockHandler.TabText);
					}
					else
					{
						form.Text = string.Format(Resources.CurrentPage, ProductInfo.PRODUCT_NAME, ((AddInPanel)workspace.ActiveSmartPart).Name);
					}
				}
				else
				{
					form.Text = ProductInfo.PRODUCT_NAME;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs the same close-and-retitle steps through form.Invoke, so it executes on the form's
		/// UI thread even when called from another thread. The obj argument is not read.
		/// </summary>
		private void CloseDocument(object obj)
		{
			Form form = ((Form)addInContainer);
			form.Invoke(new Action(() =>
			{
				addInContainer.CloseDocument();
				IWorkspace workspace = addInController.WorkItem.Workspaces["addInWorkspace"];
				if (this.addInContainer != null && workspace.ActiveSmartPart != null)
				{
					if (((AddInPanel)workspace.ActiveSmartPart).ActiveContent != null)
					{
						form.Text = string.Format(Resources.CurrentPage, ProductInfo.PRODUCT_NAME, ((AddInPanel)workspace.ActiveSmartPart).ActiveContent.DockHandler.TabText);
					}
					else
					{
						form.Text = string.Format(Resources.CurrentPage, ProductInfo.PRODUCT_NAME, ((AddInPanel)workspace.ActiveSmartPart).Name);
					}
				}
				else
				{
					form.Text = ProductInfo.PRODUCT_NAME;
				}
			}));
		}
	}
}
