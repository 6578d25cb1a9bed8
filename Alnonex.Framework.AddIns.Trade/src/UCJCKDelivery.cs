/*
 * Offers a code input and a query button above a read-only grid. Clicking the button passes the
 * entered text to the DeliveryJCKQuery delegate, and the owner fills the public grid. The label
 * and button texts come from the shared language dictionary and replace the designer placeholders.
 * clearJCKDeliveryPanel empties the input and re-enables the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    public class UCJCKDelivery : UserControl
    {
        public delegate void DeliveryJCKDelegate(string code);

        public DeliveryJCKDelegate DeliveryJCKQuery;
        private Alnonex.Framework.HSControls.hsPanel hsPanel41;
        private Alnonex.Framework.HSControls.hsPanel hsPanel44;
        public DevExpress.XtraGrid.GridControl dgvJCKDelivery;
        public DevExpress.XtraGrid.Views.Grid.GridView dgvJCKDeliveryView;
        private Alnonex.Framework.HSControls.hsPanel hsPanel45;
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTextBox4;
        private Alnonex.Framework.HSControls.hsButton hsButton26;
        private System.ComponentModel.IContainer components = null;

        public UCJCKDelivery()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it overwrites placeholder texts set there.
            // The label text is a format string filled with the global product name.
            InitLableText();
        }

        private void InitLableText()
        {
            hsLabelTextBox4.LabelText = string.Format(
                AddIns_Global_View.tradeBizUnity.manyLangDic[
                    AddIns_Global_View.LangeChange.AppointmentHostingForm_Form_dm_h], AddIns_Global_View.GlobalData.productName);
            hsButton26.Text = AddIns_Global_View.tradeBizUnity.manyLangDic[AddIns_Global_View.LangeChange.Trade_Panel_Button_Query_h];
        }

        public void clearJCKDeliveryPanel()
        {
            hsLabelTextBox4.Value = "";
            hsButton26.Enabled = true;
        }

        public void hsButton26_Click(object sender, EventArgs e)
        {
            // Passes the raw input, which may be empty; DeliveryJCKQuery must be assigned first.
            DeliveryJCKQuery(hsLabelTextBox4.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            hsPanel41 = new Alnonex.Framework.HSControls.hsPanel();
            hsPanel44 = new Alnonex.Framework.HSControls.hsPanel();
            dgvJCKDelivery = new DevExpress.XtraGrid.GridControl();
            dgvJCKDeliveryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            hsPanel45 = new Alnonex.Framework.HSControls.hsPanel();
            hsLabelTextBox4 = new Alnonex.Framework.HSControls.hsLabelTextBox();
            hsButton26 = new Alnonex.Framework.HSControls.hsButton();
            hsPanel41.SuspendLayout();
            hsPanel44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvJCKDelivery).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvJCKDeliveryView).BeginInit();
            hsPanel45.SuspendLayout();
            SuspendLayout();
            // 
            // hsPanel41
            // 
            hsPanel41.Controls.Add(hsPanel44);
            hsPanel41.Controls.Add(hsPanel45);
            hsPanel41.Dock = DockStyle.Fill;
            hsPanel41.Location = new Point(0, 0);
            hsPanel41.Name = "hsPanel41";
            hsPanel41.Size = new Size(453, 340);
            hsPanel41.TabIndex = 2;
            // 
            // hsPanel44
            // 
            hsPanel44.Controls.Add(dgvJCKDelivery);
            hsPanel44.Dock = DockStyle.Fill;
            hsPanel44.Location = new Point(0, 42);
            hsPanel44.Name = "hsPanel44";
            hsPanel44.Size = new Size(453, 298);
            hsPanel44.TabIndex = 1;
            // 
            // dgvJCKDelivery
            // 
            dgvJCKDelivery.Dock = DockStyle.Fill;
            dgvJCKDelivery.Location = new Point(0, 0);
            dgvJCKDelivery.MainView = dgvJCKDeliveryView;
            dgvJCKDelivery.Name = "dgvJCKDelivery";
            dgvJCKDelivery.Size = new Size(453, 298);
            dgvJCKDelivery.TabIndex = 2;
            dgvJCKDelivery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvJCKDeliveryView });
            // 
            // dgvJCKDeliveryView
            // 
            dgvJCKDeliveryView.Appearance.EvenRow.BackColor = Color.FromArgb(249, 249, 249);
            dgvJCKDeliveryView.Appearance.EvenRow.Options.UseBackColor = true;
            dgvJCKDeliveryView.Appearance.FocusedRow.BackColor = Color.FromArgb(153, 207, 232);
            dgvJCKDeliveryView.Appearance.FocusedRow.Options.UseBackColor = true;
            dgvJCKDeliveryView.Appearance.HeaderPanel.BackColor = Color.FromArgb(225, 225, 225);
            dgvJCKDeliveryView.Appearance.HeaderPanel.Options.UseBackColor = true;
            dgvJCKDeliveryView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(153, 207, 232);
            dgvJCKDeliveryView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            dgvJCKDeliveryView.Appearance.OddRow.BackColor = Color.White;
            dgvJCKDeliveryView.Appearance.OddRow.Options.UseBackColor = true;
            dgvJCKDeliveryView.Appearance.SelectedRow.BackColor = Color.FromArgb(153, 207, 232);
            dgvJCKDeliveryView.Appearance.SelectedRow.Options.UseBackColor = true;
            dgvJCKDeliveryView.ColumnPanelRowHeight = 26;
            dgvJCKDeliveryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            dgvJCKDeliveryView.GridControl = dgvJCKDelivery;
            dgvJCKDeliveryView.GroupRowHeight = 23;
            dgvJCKDeliveryView.Name = "dgvJCKDeliveryView";
            dgvJCKDeliveryView.OptionsBehavior.Editable = false;
            dgvJCKDeliveryView.OptionsCustomization.AllowColumnMoving = false;
            dgvJCKDeliveryView.OptionsMenu.EnableColumnMenu = false;
            dgvJCKDeliveryView.OptionsSelection.EnableAppearanceFocusedCell = false;
            dgvJCKDeliveryView.OptionsView.ColumnAutoWidth = false;
            dgvJCKDeliveryView.OptionsView.EnableAppearanceEvenRow = true;
            dgvJCKDeliveryView.OptionsView.EnableAppearanceOddRow = true;
            dgvJCKDeliveryView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            dgvJCKDeliveryView.OptionsView.ShowGroupPanel = false;
            dgvJCKDeliveryView.OptionsView.ShowIndicator = false;
            dgvJCKDeliveryView.RowHeight = 23;
            // 
            // hsPanel45
            // 
            hsPanel45.Controls.Add(hsLabelTextBox4);
            hsPanel45.Controls.Add(hsButton26);
            hsPanel45.Dock = DockStyle.Top;
            hsPanel45.Location = new Point(0, 0);
            hsPanel45.Name = "hsPanel45";
            hsPanel45.Size = new Size(453, 42);
            hsPanel45.TabIndex = 0;
            // 
            // hsLabelTextBox4
            // 
            hsLabelTextBox4.LabelText = "hsLabel1";
            hsLabelTextBox4.Location = new Point(21, 10);
            hsLabelTextBox4.Name = "hsLabelTextBox4";
            hsLabelTextBox4.Size = new Size(178, 21);
            hsLabelTextBox4.TabIndex = 61;
            // 
            // hsButton26
            // 
            hsButton26.BackColor = Color.Transparent;
            hsButton26.CustomTheme = false;
            hsButton26.Location = new Point(214, 9);
            hsButton26.Name = "hsButton26";
            hsButton26.Size = new Size(57, 23);
            hsButton26.TabIndex = 2;
            hsButton26.Text = "查询";
            hsButton26.UseVisualStyleBackColor = false;
            hsButton26.Click += hsButton26_Click;
            // 
            // UCJCKDelivery
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(hsPanel41);
            Name = "UCJCKDelivery";
            Size = new Size(453, 340);
            hsPanel41.ResumeLayout(false);
            hsPanel44.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvJCKDelivery).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvJCKDeliveryView).EndInit();
            hsPanel45.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
