/*
 * A toolbar button that returns to the home page. A click closes the current document and then
 * loads the document keyed "HomePage" through the add-in container, which is injected via a
 * [Dependency] setter before use.
 */
using System;
using System.ComponentModel;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("HomePage")]
	public class HomePageToolStripItem : hsToolStripButton
	{
		private System.ComponentModel.IContainer components;	
		
		public HomePageToolStripItem()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomePageToolStripItem));
			this.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.CloseAndOpenDocument;
			this.CustomTheme = false;
			this.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this, "$this");
		}
		#endregion

		[Dependency]
		public IAddInContainer AddInContainer
		{
			set
			{
				this.addInContainer = value;
			}
		}

		IAddInContainer addInContainer;

		/// <summary>
		/// Closing comes before loading, so the home page replaces the current document rather than
		/// opening beside it.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// The wait cursor is reset in finally even if either container call throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				addInContainer.CloseDocument();
				addInContainer.LoadDocument("HomePage");
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
