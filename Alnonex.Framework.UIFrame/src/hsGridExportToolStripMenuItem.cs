/*
 * A menu item that opens an export dialog for the grid assigned to it, offering FileName as the
 * file name. The constructor wires the click handler and sets the command type, icon, text and
 * tooltip. On click, nothing happens without a grid, an empty grid gets an error message, and
 * otherwise a modal DataGridViewExportForm receives the grid and FileName.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using System.ComponentModel;
using Alnonex.Framework.UIFrame.Properties;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 工具菜单项
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class hsGridExportToolStripMenuItem : hsFunctionToolStripMenuItem
    {
        public hsGridExportToolStripMenuItem()
        {
            Click += new EventHandler(hsGridSettingsToolStripMenuItem_Click);
            CommandType = HSButton_CommandType.DATAGRIDVIEW_EXPORT;
            // The icon is looked up with the same command type assigned just above, so the two
            // stay in step.
            Image = GetImage(HSButton_CommandType.DATAGRIDVIEW_EXPORT);
            this.Text = Resources.GridExport;
            // The tooltip copies the localized text, so this line must run after Text is set.
            ToolTipText = this.Text;

        }

        void hsGridSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no grid assigned, the click is ignored silently.
            if (targetGrid == null) return;

            // A grid with zero rows shows an error instead of opening the dialog.
            if (targetGrid.Rows.Count < 1)
            {
                MsgBoxUtility.ShowError(Resources.DataNullCantExport, null, false);
                return;
            }

            // FileName goes in as a one-element array, so its default of "" is passed on
            // unchanged.
            DataGridViewExportForm gridSetting = new DataGridViewExportForm(this.targetGrid,new string[]{this.FileName},false);
            gridSetting.ShowDialog();
        }
        /// <summary>
        /// Set in the designer through GridReferenceConverter; stays null until assigned.
        /// </summary>
        private hsDataGridView targetGrid;
        /// <summary>
        /// 设置或获取目标Grid
        /// </summary>
        [Category("导出")]
        [Description("设置或获取目标Grid"),
        TypeConverter(typeof(GridReferenceConverter)),
        DefaultValue(null)]
        public hsDataGridView TargetGrid
        {
            get { return this.targetGrid; }
            set { this.targetGrid = value; }
        }

        private string fileName = "";
        /// <summary>
        /// 导出文件名称
        /// </summary>
        [Category("导出"), DefaultValue(""), Description("导出文件名称")]
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 获取或设置 功能号(优先) 和 命令类型(为空时,优先使用)
        /// </summary>
        [Category("导出"), DefaultValue(null), Description("设置菜单项的功能号")]
        public override string FunctionID
        {
            get
            {
                return base.FunctionID;
            }
            set
            {
                base.FunctionID = value;
            }
        }
    }
}
