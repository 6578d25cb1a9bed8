namespace Alnonex.Framework.Communication.Properties
{
    /// <summary>
    /// 强类型资源类（对应 Resources.resx）。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Alnonex.Framework.Communication.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string expWriteLogFail
        {
            get { return ResourceManager.GetString("expWriteLogFail", resourceCulture); }
        }

        internal static string mbCaptionSysExp
        {
            get { return ResourceManager.GetString("mbCaptionSysExp", resourceCulture); }
        }

        internal static string logAppStop
        {
            get { return ResourceManager.GetString("logAppStop", resourceCulture); }
        }

        internal static string expLogLimited1
        {
            get { return ResourceManager.GetString("expLogLimited1", resourceCulture); }
        }

        internal static string expLogLimited2
        {
            get { return ResourceManager.GetString("expLogLimited2", resourceCulture); }
        }

        internal static string expLogDirTooLong1
        {
            get { return ResourceManager.GetString("expLogDirTooLong1", resourceCulture); }
        }

        internal static string expLogDirTooLong2
        {
            get { return ResourceManager.GetString("expLogDirTooLong2", resourceCulture); }
        }

        internal static string expCreateLogFileFail
        {
            get { return ResourceManager.GetString("expCreateLogFileFail", resourceCulture); }
        }

        internal static string logOccurTime
        {
            get { return ResourceManager.GetString("logOccurTime", resourceCulture); }
        }

        internal static string logUserID
        {
            get { return ResourceManager.GetString("logUserID", resourceCulture); }
        }

        internal static string logLocation
        {
            get { return ResourceManager.GetString("logLocation", resourceCulture); }
        }

        internal static string logMsgLength
        {
            get { return ResourceManager.GetString("logMsgLength", resourceCulture); }
        }
    }
}
