/*
 * A menu item that opens the column layout dialog for the grid it targets. It mirrors the toolbar
 * button: setting FunctionID stores the same value as GroupName. A click continues only when both
 * that group and TargetGrid are present, and then hands the item itself to a ColumnLayoutForm that
 * is shown modally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame.Properties;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 列布局菜单
    /// 使用现有的列布局设置界面
    /// </summary>
    public class hsColumnLayoutToolStripMenuItem : hsFunctionToolStripMenuItem, IColumnLayoutTarget
    {

        public hsColumnLayoutToolStripMenuItem()
        {
            // The click is wired here, so the item needs no further setup to react. Its caption
            // comes from the resource file.
            Click += new EventHandler(hsColumnLayoutToolStripMenuItem_Click);
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            Text = Resources.ColumnLayoutSettings;
            // The tooltip takes whatever Text holds at this point, which is the resource caption.
            ToolTipText = Text;
        }

        /// <summary>
        /// Nothing happens unless FunctionID has been given a non-blank value and a grid is
        /// assigned. A null, "" or whitespace GroupName, or a null TargetGrid, ends the handler
        /// without any message.
        /// </summary>
        void hsColumnLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace( GroupName))
                return;

            if (TargetGrid == null)
                return;

            // The item passes itself as the layout target, so the form works with this item's
            // grid, group and hidden-column list. The call returns only after the dialog closes.
            ColumnLayoutForm fN = new ColumnLayoutForm(this);
            fN.ShowDialog();
        }

        #region IColumnLayoutTarget 成员

        private hsDataGridView targetGrid;
        /// <summary>
        /// 要使用列布局的目标grid
        /// </summary>
        [DefaultValue(null)]
        [Description("设置或获取目标Grid")]
        [Category("列布局")]
        [TypeConverter(typeof(GridReferenceConverter))]
        public hsDataGridView TargetGrid
        {
            get
            {
                return targetGrid;
            }
            set
            {
                targetGrid = value;
            }
        }

        /// <summary>
        /// GroupName is read-only from outside. The FunctionID setter below is the only writer.
        /// </summary>
        private string groupName;
        [Description("分组信息，目前来自于FunctionID属性")]
        [Category("列布局")]
        [Browsable(false)]
        public string GroupName
        {
            get
            {
                return groupName;
            }
        }

        [Description("设置菜单项的功能号")]
        [Category("列布局")]
        [DefaultValue("")]
        public override string FunctionID
        {
            get
            {
                return base.FunctionID;
            }
            set
            {
                // The value goes to the base class first and is then copied, so GroupName follows
                // every FunctionID assignment. Setting "" makes GroupName "", and clicks then do
                // nothing.
                base.FunctionID = value;
                groupName = value;
            }
        }

        /// <summary>
        /// The value is kept as given; no parsing happens in this class.
        /// </summary>
        private string targetGridHiddenColumns;

        [DefaultValue(null)]
        [Description("使用列布局设置功能时候，当前Grid包含的隐藏列；即不参与列布局设置的列（按英文逗号或英文分号分隔）;它将在当前Grid中隐藏，同时不显示在列布局设置窗体上。")]
        [Category("列布局")]
        public string TargetGridHiddenColumns
        {
            get
            {
                return targetGridHiddenColumns;
            }
            set
            {
                if (targetGridHiddenColumns!=value)
                {
                    targetGridHiddenColumns = value;
                }
            }
        }

        #endregion
    }
}
