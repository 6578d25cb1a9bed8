/*
 * Sets up a docked, read-only grid and its view, with the appearance configured here. No columns
 * are created in this code, so the grid shows nothing until columns and a data source are supplied
 * from outside.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 充币记录：只读表格，列由布局组 319213 / 表格 dgvChongBiRecord 给出，aView 把 319213 的应答绑到 dgvChongBiRecord。
    /// </summary>
    public class UCChongBiRecord : UserControl
    {
        public DevExpress.XtraGrid.GridControl dgvChongBiRecord;
        public DevExpress.XtraGrid.Views.Grid.GridView dgvChongBiRecordView;

        public UCChongBiRecord()
        {
            this.dgvChongBiRecord = new DevExpress.XtraGrid.GridControl();
            this.dgvChongBiRecordView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBiRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBiRecordView)).BeginInit();
            // Initialization and layout are suspended while the properties are set and resumed
            // together at the end, so the view is not rebuilt after each assignment.
            this.SuspendLayout();
            // 
            // dgvChongBiRecord
            // 
            this.dgvChongBiRecord.Dock = DockStyle.Fill;
            // The grid and the view are linked both ways: MainView and ViewCollection here, and
            // GridControl on the view further down.
            this.dgvChongBiRecord.MainView = this.dgvChongBiRecordView;
            this.dgvChongBiRecord.Name = "dgvChongBiRecord";
            this.dgvChongBiRecord.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvChongBiRecordView});
            // 
            // dgvChongBiRecordView（与充币表格相同的外观）
            // 
            this.dgvChongBiRecordView.Appearance.EvenRow.BackColor = Color.FromArgb(249, 249, 249);
            // Each background colour takes effect only with its UseBackColor flag. The even-row
            // colour also needs EnableAppearanceEvenRow, which is set below.
            this.dgvChongBiRecordView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvChongBiRecordView.Appearance.FocusedRow.BackColor = Color.FromArgb(153, 207, 232);
            this.dgvChongBiRecordView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvChongBiRecordView.Appearance.HeaderPanel.BackColor = Color.FromArgb(225, 225, 225);
            this.dgvChongBiRecordView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvChongBiRecordView.ColumnPanelRowHeight = 26;
            this.dgvChongBiRecordView.GridControl = this.dgvChongBiRecord;
            this.dgvChongBiRecordView.Name = "dgvChongBiRecordView";
            // Editing, column moving and the column menu are all turned off, so users can only
            // view, select and scroll.
            this.dgvChongBiRecordView.OptionsBehavior.Editable = false;
            this.dgvChongBiRecordView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvChongBiRecordView.OptionsMenu.EnableColumnMenu = false;
            this.dgvChongBiRecordView.OptionsSelection.EnableAppearanceFocusedCell = false;
            // With auto width off, columns keep their own widths, and a wide table scrolls
            // sideways instead of being squeezed.
            this.dgvChongBiRecordView.OptionsView.ColumnAutoWidth = false;
            this.dgvChongBiRecordView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvChongBiRecordView.OptionsView.ShowGroupPanel = false;
            this.dgvChongBiRecordView.OptionsView.ShowIndicator = false;
            this.dgvChongBiRecordView.RowHeight = 23;
            // 
            // UCChongBiRecord
            // 
            this.Controls.Add(this.dgvChongBiRecord);
            this.Name = "UCChongBiRecord";
            this.Size = new Size(513, 272);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBiRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChongBiRecordView)).EndInit();
            // Passing false skips an immediate layout pass. Layout happens the next time the
            // parent lays out the control.
            this.ResumeLayout(false);
        }
    }
}
