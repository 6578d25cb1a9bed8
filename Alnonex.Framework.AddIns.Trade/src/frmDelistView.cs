/*
 * Shows a list of listings in a DevExpress grid that fills a fixed-size tool window. The
 * constructor builds the grid and its styling through InitializeComponent. Callers then pass a
 * DataTable to loadListingGridData, which binds it and sets each column's width, caption,
 * alignment and edit flag by position. The grid control is also exposed through a property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Alnonex.Framework.AddIns
{
    public class frmDelistView : Form
    {
        #region 初始化
        private DevExpress.XtraGrid.GridControl dgvListingDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvListingDetailView;
        private IContainer components = null;

        public DevExpress.XtraGrid.GridControl DgvListingDetail
        {
            get { return dgvListingDetail; }
            set { dgvListingDetail = value; }
        }
        public frmDelistView()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Binding must come first, because the indexed columns below only exist once the table is
        /// bound. Columns are addressed by position, so the table needs at least six columns in
        /// this order: listing number, commodity code, commodity name, customer name, price,
        /// quantity. Column 0 is the only one left editable.
        /// </summary>
        public void loadListingGridData(System.Data.DataTable dt)
        {
            this.dgvListingDetail.DataSource = dt;
            this.dgvListingDetailView.Columns[0].Width = 70;
            this.dgvListingDetailView.Columns[1].Width = 70;
            this.dgvListingDetailView.Columns[2].Width = 100;
            this.dgvListingDetailView.Columns[3].Width = 80;
            this.dgvListingDetailView.Columns[4].Width = 80;
            this.dgvListingDetailView.Columns[5].Width = 70;
            this.dgvListingDetailView.Columns[0].Caption = "挂单单号";
            this.dgvListingDetailView.Columns[1].Caption = "商品代码";
            this.dgvListingDetailView.Columns[2].Caption = "商品名称";
            this.dgvListingDetailView.Columns[3].Caption = "客户名称";
            this.dgvListingDetailView.Columns[4].Caption = "价格";
            this.dgvListingDetailView.Columns[5].Caption = "数量";
            this.dgvListingDetailView.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Price and quantity are right-aligned so the numbers line up. Every header is centred
            // below.
            this.dgvListingDetailView.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dgvListingDetailView.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dgvListingDetailView.Columns[1].OptionsColumn.AllowEdit = false;
            this.dgvListingDetailView.Columns[2].OptionsColumn.AllowEdit = false;
            this.dgvListingDetailView.Columns[3].OptionsColumn.AllowEdit = false;
            this.dgvListingDetailView.Columns[4].OptionsColumn.AllowEdit = false;
            this.dgvListingDetailView.Columns[5].OptionsColumn.AllowEdit = false;
            this.dgvListingDetailView.Columns[0].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[1].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[2].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[3].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[4].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dgvListingDetailView.Columns[5].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        }

        /// <summary>
        /// The components container is released only on an explicit dispose and only when it
        /// exists. The base form then disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ColumnAutoWidth is off so the fixed widths set later are not stretched to fit. Column
        /// moving and the column menu are disabled. Focused, selected and unfocused-selection rows
        /// share one blue so a selection looks the same after the form loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDelistView));
            this.dgvListingDetail = new DevExpress.XtraGrid.GridControl();
            this.dgvListingDetailView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((ISupportInitialize)(this.dgvListingDetail)).BeginInit();
            ((ISupportInitialize)(this.dgvListingDetailView)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvListingDetail
            // 
            this.dgvListingDetail.Dock = DockStyle.Fill;
            this.dgvListingDetail.Location = new Point(0, 0);
            this.dgvListingDetail.MainView = this.dgvListingDetailView;
            this.dgvListingDetail.Name = "dgvListingDetail";
            this.dgvListingDetail.Size = new Size(496, 262);
            this.dgvListingDetail.TabIndex = 14;
            this.dgvListingDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvListingDetailView});
            // 
            // dgvListingDetailView
            // 
            this.dgvListingDetailView.Appearance.EvenRow.BackColor = Color.FromArgb(249, 249, 249);
            this.dgvListingDetailView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.FocusedRow.BackColor = Color.FromArgb(153, 207, 232);
            this.dgvListingDetailView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.HeaderPanel.BackColor = Color.FromArgb(225, 225, 225);
            this.dgvListingDetailView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(153, 207, 232);
            this.dgvListingDetailView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.OddRow.BackColor = Color.White;
            this.dgvListingDetailView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.SelectedRow.BackColor = Color.FromArgb(153, 207, 232);
            this.dgvListingDetailView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvListingDetailView.ColumnPanelRowHeight = 26;
            this.dgvListingDetailView.GridControl = this.dgvListingDetail;
            this.dgvListingDetailView.GroupRowHeight = 23;
            this.dgvListingDetailView.Name = "dgvListingDetailView";
            this.dgvListingDetailView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvListingDetailView.OptionsMenu.EnableColumnMenu = false;
            this.dgvListingDetailView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvListingDetailView.OptionsView.ColumnAutoWidth = false;
            this.dgvListingDetailView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvListingDetailView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvListingDetailView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvListingDetailView.OptionsView.ShowGroupPanel = false;
            this.dgvListingDetailView.OptionsView.ShowIndicator = false;
            this.dgvListingDetailView.RowHeight = 23;
            // 
            // frmDelistView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(496, 262);
            this.Controls.Add(this.dgvListingDetail);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDelistView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "摘牌列表";
            ((ISupportInitialize)(this.dgvListingDetail)).EndInit();
            ((ISupportInitialize)(this.dgvListingDetailView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
