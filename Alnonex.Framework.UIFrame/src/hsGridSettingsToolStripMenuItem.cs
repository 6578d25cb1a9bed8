/*
 * A menu item that opens a modal grid settings dialog for its target grid. It keeps the settings
 * group name in step with FunctionID: setting FunctionID also stores the same value as GroupName.
 * A click does nothing unless GroupName is non-blank and a grid is assigned. The form receives the
 * menu item itself, as an IGridSettingsTarget.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Alnonex.Framework.HSControls;
using System.ComponentModel;
using Alnonex.Framework.UIFrame.Properties;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 工具菜单项
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class hsGridSettingsToolStripMenuItem : hsFunctionToolStripMenuItem, IFunction, IGridSettingsTarget
    {
        public hsGridSettingsToolStripMenuItem()
        {
            Click += new EventHandler(hsGridSettingsToolStripMenuItem_Click);
            Text = Resources.GridSettings;
            // The tooltip repeats the localized text, so it has to be assigned after Text.
            ToolTipText = Text;
        }

        void hsGridSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // A FunctionID that is null, empty or only whitespace means no group, and the click is
            // ignored.
            if (string.IsNullOrWhiteSpace(GroupName)) return;

            if (TargetGrid == null) return;

            // The menu item itself is passed to the form, rather than the grid.
            GridSettingsForm gridSetting = new GridSettingsForm(this);
            gridSetting.ShowDialog();

        }
        private hsDataGridView targetGrid;
        /// <summary>
        /// 设置或获取目标Grid
        /// </summary>
        [Category("网格设置")]
        [Description("设置或获取目标Grid"),
        TypeConverter(typeof(GridReferenceConverter)),
        DefaultValue(null)]
        public hsDataGridView TargetGrid
        {
            get { return this.targetGrid; }
            set { this.targetGrid = value; }
        }


        /// <summary>
        /// Only the FunctionID setter assigns it, so it stays null until FunctionID is set.
        /// </summary>
        private string groupName;
        /// <summary>
        /// 分组信息，目前来自于FunctionID属性
        /// </summary>
        [Browsable(false), Category("网格设置"), Description("分组信息，目前来自于FunctionID属性")]
        public string GroupName
        {
            get { return groupName; }
        }
        /// <summary>
        /// 获取或设置 功能号(优先) 和 命令类型(为空时,优先使用)
        /// </summary>
        [Category("网格设置"), DefaultValue(""), Description("设置菜单项的功能号")]
        public override string FunctionID
        {
            get
            {
                return base.FunctionID;
            }
            set
            {
                base.FunctionID = value;
                // Takes the value exactly as passed in, not whatever base.FunctionID returns
                // afterwards.
                this.groupName = value;
            }
        }
    }
}
