namespace Alnonex.Framework.AddIns.Properties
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
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Alnonex.Framework.AddIns.Properties.Resources", typeof(Alnonex.Framework.AddIns.Properties.Resources).Assembly);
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

        internal static System.Drawing.Bitmap Button_Stat
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_Stat", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string Close
        {
            get
            {
                return Resources.ResourceManager.GetString("Close", Resources.resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Connect
        {
            get
            {
                object obj = ResourceManager.GetObject("Connect", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string ConnectFail
        {
            get
            {
                return Resources.ResourceManager.GetString("ConnectFail", Resources.resourceCulture);
            }
        }

        internal static string ConnectOK
        {
            get
            {
                return Resources.ResourceManager.GetString("ConnectOK", Resources.resourceCulture);
            }
        }

        internal static string ConnectStatus
        {
            get
            {
                return Resources.ResourceManager.GetString("ConnectStatus", Resources.resourceCulture);
            }
        }

        internal static string CurrentPage
        {
            get
            {
                return Resources.ResourceManager.GetString("CurrentPage", Resources.resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap FLAT_Button_Stat
        {
            get
            {
                object obj = ResourceManager.GetObject("FLAT_Button_Stat", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string LastDocument
        {
            get
            {
                return Resources.ResourceManager.GetString("LastDocument", Resources.resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Left
        {
            get
            {
                object obj = ResourceManager.GetObject("Left", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap LeftEnter
        {
            get
            {
                object obj = ResourceManager.GetObject("LeftEnter", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap Right
        {
            get
            {
                object obj = ResourceManager.GetObject("Right", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap RightEnter
        {
            get
            {
                object obj = ResourceManager.GetObject("RightEnter", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap toolbar
        {
            get
            {
                object obj = ResourceManager.GetObject("toolbar", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string ToolView
        {
            get
            {
                return Resources.ResourceManager.GetString("ToolView", Resources.resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap UnConnect
        {
            get
            {
                object obj = ResourceManager.GetObject("UnConnect", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string WelcomeMySystem
        {
            get
            {
                return Resources.ResourceManager.GetString("WelcomeMySystem", Resources.resourceCulture);
            }
        }

        internal static string WelcomeUseHSRCF
        {
            get
            {
                return Resources.ResourceManager.GetString("WelcomeUseHSRCF", Resources.resourceCulture);
            }
        }

        internal static string WorkSpace
        {
            get
            {
                return Resources.ResourceManager.GetString("WorkSpace", Resources.resourceCulture);
            }
        }

        internal static string WS_UserDefainedMaxCount
        {
            get
            {
                return Resources.ResourceManager.GetString("WS_UserDefainedMaxCount", Resources.resourceCulture);
            }
        }
    }
}
