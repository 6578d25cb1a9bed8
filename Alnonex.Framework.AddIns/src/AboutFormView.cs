/*
 * Shows an about dialog: the constructor builds the designer layout and keeps the container it is
 * given, and the load override only defers to the base form.
 */
using System;
using System.Windows.Forms;



using Alnonex.Framework.MVP;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.UIFrame;


namespace Alnonex.Framework.AddIns
{
	/// <summary>
	/// 关于
	/// </summary>
	public partial class AboutFormView : AddInFormBase
	{
		private IAddInContainer addInContainer;

		public AboutFormView(IAddInContainer addInContainer)
		{
			InitializeComponent();
			this.addInContainer = addInContainer;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
	}
}
