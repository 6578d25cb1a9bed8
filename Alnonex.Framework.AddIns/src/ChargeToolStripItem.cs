/*
 * A "资管" menu item that adds three sub-items (login, settings, update) to its drop-down. Clicking
 * settings opens a charge-settings dialog modally. The add-in container is injected through a
 * [Dependency] setter after construction and is kept in a field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Drawing = System.Drawing;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
	[AddInToolStripItem("ChargeToolStripItem")]
	public class ChargeToolStripItem : ToolStripMenuItem
	{
		private System.ComponentModel.IContainer components;

		ToolStripMenuItem tsmiLogin;
		ToolStripMenuItem tsmiSettings;
		ToolStripMenuItem tsmiUpdate;

		/// <summary>
		/// Created on the first settings click and kept, so later clicks show the same dialog
		/// instance again.
		/// </summary>
		FormChargeSettings chargeSettings;
		IAddInContainer addInContainer;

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
			this.tsmiLogin = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiUpdate = new System.Windows.Forms.ToolStripMenuItem();
			// 
			// tsmiLogin
			// 
			this.tsmiLogin.Name = "tsmiLogin";
			this.tsmiLogin.Size = new System.Drawing.Size(124, 22);
			this.tsmiLogin.Text = "交易登录";
			// 
			// tsmiSettings
			// 
			this.tsmiSettings.Name = "tsmiSettings";
			this.tsmiSettings.Size = new System.Drawing.Size(124, 22);
			this.tsmiSettings.Text = "交易设置";
			// 
			// tsmiUpdate
			// 
			this.tsmiUpdate.Name = "tsmiUpdate";
			this.tsmiUpdate.Size = new System.Drawing.Size(124, 22);
			this.tsmiUpdate.Text = "交易修改";
			// 
			// DropDownItems
			// 
			this.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLogin,
            this.tsmiSettings,
            this.tsmiUpdate});
			// 
			// ChargeToolStripItem
			// 
			this.Text = "资管";
			this.ToolTipText = "资管";

		}
		#endregion


		public ChargeToolStripItem()
		{
			InitializeComponent();
			this.tsmiLogin.Click += new EventHandler(delegate(object sender, EventArgs e)
			{

			});

			this.tsmiSettings.Click += new EventHandler(delegate(object sender, EventArgs e)
			{
				// Lazy creation: the dialog is built once and reused by every later click.
				if (chargeSettings == null)
				{
					chargeSettings = new FormChargeSettings();
				}
				chargeSettings.ShowDialog();
			});
			
			this.tsmiUpdate.Click += new EventHandler(delegate(object sender, EventArgs e)
			{

			});
		}

		/// <summary>
		/// Write-only property filled by the IoC container; the item does not need it to build its
		/// menu.
		/// </summary>
		[Dependency]
		public IAddInContainer AddInContainer
		{
			set
			{
				addInContainer = value;
			}
		}
	}
}
