namespace Alnonex.Framework.AddIns
{
    partial class BuildLinkageToolStripItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildLinkageToolStripItem));
            resources.ApplyResources(this, "$this");
        }

        #endregion
    }
}
