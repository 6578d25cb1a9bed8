/*
 * A toolbar button that opens the column layout dialog for a chosen grid. Assigning FunctionID
 * also records the value as GroupName. A click first checks that GroupName and TargetGrid are set,
 * then passes the button itself, as the layout target, to a modal ColumnLayoutForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame.Properties;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 列布局tool strip button
    /// </summary>
    public class hsColumnLayoutToolStripButton : hsFunctionToolStripButton, IColumnLayoutTarget
    {
        public hsColumnLayoutToolStripButton()
        {
            // The handler is attached in the constructor, so every instance reacts to its own
            // clicks without designer wiring.
            Click += new EventHandler(hsColumnLayoutToolStripButton_Click);
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            Text = Resources.ColumnLayoutSettings;
            // Text is assigned first so that the tooltip copies the resource caption.
            ToolTipText = Text;
        }

        /// <summary>
        /// Both guards return silently. If GroupName is null, empty or whitespace such as "  ", or
        /// no grid has been assigned, the click opens nothing and reports no error. GroupName stays
        /// null until FunctionID is set.
        /// </summary>
        void hsColumnLayoutToolStripButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(GroupName))
                return;

            if (TargetGrid == null)
                return;

            // The form receives this button, which carries TargetGrid, GroupName and
            // TargetGridHiddenColumns. ShowDialog blocks the caller until the user closes the
            // form.
            ColumnLayoutForm fN = new ColumnLayoutForm(this);
            fN.ShowDialog();
        }

        #region IColumnLayoutTarget 成员

        private hsDataGridView targetGrid;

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
        /// There is no setter for this field. Only the FunctionID setter writes it, so GroupName
        /// equals the last FunctionID assigned, or null if none was.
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
                // The base setter runs first and the same value is then copied into groupName. For
                // example, setting FunctionID to "F100" makes GroupName "F100", which lets a click
                // pass its first guard.
                base.FunctionID = value;
                groupName = value;
            }
        }

        /// <summary>
        /// The value is held as the raw string. This class neither splits nor checks it.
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
                if (targetGridHiddenColumns != value)
                {
                    targetGridHiddenColumns = value;
                }
            }
        }

        #endregion
    }
}
