using System.ComponentModel;
using Alnonex.Framework.AddIn;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIns.Properties;

namespace Alnonex.Framework.AddIns
{
    public partial class UserInfoToolStripItem : ToolStripStatusLabel
    {
        private System.ComponentModel.IContainer components;

        public UserInfoToolStripItem()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfoToolStripItem));
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.FromArgb(71, 100, 148);
            resources.ApplyResources(this, "$this");
        }
        #endregion
    }
}
