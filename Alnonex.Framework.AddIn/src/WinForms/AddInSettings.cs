/*
 * Serializable settings record. XmlSerializer writes and reads the public fields under the root
 * element AddInSettings, and the field initializers supply the values used when the file or an
 * element is missing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// AddInUtility 保存的系统设置 (Config\AddInSettings.xml)。
    /// </summary>
    [XmlRoot("AddInSettings")]
    public class AddInSettings
    {
        public AddInStatus Status = AddInStatus.Run;
        public bool IsAddInScale = true;
        public bool IsJustWorkSpaceScale = false;
        /// <summary>
        /// The field itself accepts any value. Only the AddInUtility.ScaleFactor setter rejects
        /// values of zero or less.
        /// </summary>
        public float ScaleFactor = 1f;
        public int WorkSpaceMaxCount = 10;
        public bool IsShowAddInCaption = true;
        public bool IsAddInRealClosed = true;
        public bool IsShowFloatWindowMaxOrMin = true;
        public bool IsShowDocumentIcon = true;
        public bool IsShowDocumentCloseIcon = true;
        public bool IsFlat = false;
        /// <summary>关闭主窗口时：null 询问，true 隐藏到托盘，false 退出。</summary>
        public bool? IsHideSystemInNotify = null;
        public int ToolTipAutoPopDelay = 5000;
        public int ToolTipInitialDelay = 500;
        public int ToolTipReshowDelay = 100;
        public bool ToolTipShowAlways = false;

        /// <summary>常用插件，按顺序，每项为 "文件名|类型全名"。</summary>
        [XmlArrayItem("AddInPart")]
        public List<string> AddInParts = new List<string>();
    }
}
