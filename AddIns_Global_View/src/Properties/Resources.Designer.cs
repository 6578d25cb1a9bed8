namespace AddIns_Global_View.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (RedataError, min, close).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("AddIns_Global_View.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string RedataError
        {
            get { return ResourceManager.GetString("RedataError"); }
        }

        internal static global::System.Drawing.Bitmap min
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("min"); }
        }

        internal static global::System.Drawing.Bitmap close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close"); }
        }
    }
}
