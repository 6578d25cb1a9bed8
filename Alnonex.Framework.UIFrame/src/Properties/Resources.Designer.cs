namespace Alnonex.Framework.UIFrame.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Alnonex.Framework.UIFrame.Properties.Resources", typeof(Alnonex.Framework.UIFrame.Properties.Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Tip
        {
            get
            {
                return Resources.ResourceManager.GetString("Tip", Resources.resourceCulture);
            }
        }

        internal static string CurrentPage
        {
            get
            {
                return Resources.ResourceManager.GetString("CurrentPage", Resources.resourceCulture);
            }
        }

        internal static string ColumnLayoutSettings
        {
            get
            {
                return Resources.ResourceManager.GetString("ColumnLayoutSettings", Resources.resourceCulture);
            }
        }

        internal static string GridExport
        {
            get
            {
                return Resources.ResourceManager.GetString("GridExport", Resources.resourceCulture);
            }
        }

        internal static string DataNullCantExport
        {
            get
            {
                return Resources.ResourceManager.GetString("DataNullCantExport", Resources.resourceCulture);
            }
        }

        internal static string GridSettings
        {
            get
            {
                return Resources.ResourceManager.GetString("GridSettings", Resources.resourceCulture);
            }
        }
    }
}
