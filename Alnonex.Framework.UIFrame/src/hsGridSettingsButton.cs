/*
 * A button that opens a modal grid settings dialog for its target grid. Setting FunctionID also
 * stores the same value as GroupName, so FunctionID doubles as the settings group. A click does
 * nothing unless both a non-blank group name and a target grid are present. The form is given the
 * button itself, as an IGridSettingsTarget, rather than the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame.Properties;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 功能按钮
    /// </summary>
    [ToolboxBitmap(typeof(hsGridSettingsButton), "FunctionControls.hsFunctionButton.bmp")]
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class hsGridSettingsButton : hsFunctionButton, IFunction, IGridSettingsTarget
    {
        public hsGridSettingsButton()
            : base()
        {
            this.Click += new EventHandler(hsGridSettingsButton_Click);
            this.Text = Resources.GridSettings;
        }

        void hsGridSettingsButton_Click(object sender, EventArgs e)
        {
            // A null, empty or whitespace FunctionID leaves GroupName blank, and the click is
            // ignored.
            if (string.IsNullOrWhiteSpace(GroupName)) return;

            if (TargetGrid == null) return;

            // The button, not the grid, is handed to the form.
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
        /// Has no setter of its own; only the FunctionID setter writes it, so it is null until
        /// FunctionID is assigned.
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
        [Category("网格设置"), DefaultValue(""), Description("设置按钮的功能号")]
        public override string FunctionID
        {
            get
            {
                return base.FunctionID;
            }
            set
            {
                base.FunctionID = value;
                // Stores the value exactly as given, not as read back from base.FunctionID.
                this.groupName = value;
            }
        }
    }
}
