/*
 * Adds a function button that opens a modal export dialog for a linked grid. Clicking it does
 * nothing when no grid is set, and shows an error when the grid has no rows. Otherwise it passes
 * the grid and the configured file name to the export form. TargetGrid and FileName are set
 * through the designer under the export category.
 */
using System;
using System.ComponentModel;
using Alnonex.Framework.HSControls;
using System.Drawing;

namespace Alnonex.Framework.UIFrame
{

    /// <summary>
    /// 汇出Grid内容对应的按钮
    /// </summary>
    [ToolboxItem(false),
     ToolboxBitmap(typeof(hsGridSettingsButton), "FunctionControls.hsFunctionButton.bmp"),
     DesignTimeVisible(false)]
    public class hsGridExportButton : hsFunctionButton
    {
        #region Field

        /// <summary>
        /// Assigned through TargetGrid; while it is null, clicks are silently ignored.
        /// </summary>
        hsDataGridView targetGrid;

        /// <summary>
        /// Defaults to empty and is handed to the export form as a one-element array.
        /// </summary>
        private string fileName = "";
        #endregion

        public hsGridExportButton()
        {
            // The handler is attached once, in the constructor, and the caption comes from
            // localized resources.
            this.Click += new EventHandler(hsGridSettingsButton_Click);
            this.Text = Properties.Resources.GridExport;
        }

        #region event
        private void hsGridSettingsButton_Click(object sender, EventArgs e)
        {
            if (targetGrid == null)
            {
                return;
            }
            // A grid with zero rows shows the error message and never opens the dialog.
            if (targetGrid.Rows.Count < 1)
            {
                MsgBoxUtility.ShowError(Properties.Resources.DataNullCantExport, null, false);
                return;
            }

            DataGridViewExportForm dgvExportForm = new DataGridViewExportForm(targetGrid, new string[] { fileName }, false);
            // ShowDialog blocks until the export form is closed.
            dgvExportForm.ShowDialog();
        }

        [DefaultValue(null),
        TypeConverter(typeof(GridReferenceConverter)),
        Category("导出"),
        Description("设置或获取目标Grid")]
        public hsDataGridView TargetGrid
        {
            set
            {
                targetGrid = value;
            }
            get
            {
                return targetGrid;
            }
        }


        [Category("导出"),
        Description("导出文件名称"),
        DefaultValue("")]
        public string FileName
        {
            set
            {
                fileName = value;
            }
            get
            {
                return fileName;
            }
        }

        #endregion
        #region 重写基类属性
        /// <summary>
        /// 按钮的功能号
        /// </summary>
        [Category("导出"), Description("设置按钮的功能号")]
        [DefaultValue(null)]
        public override string FunctionID
        {
            // The override only forwards to the base value; it exists to place FunctionID under
            // the export category in the designer.
            get
            {
                return base.FunctionID;
            }
            set
            {
                base.FunctionID = value;
            }
        }
        #endregion
    }
}
