namespace Alnonex.Framework.AddIns
{
    partial class TickDirecForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.hsToolTip1 = new Alnonex.Framework.HSControls.hsToolTip();
            this.hsButton3 = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel2 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel6 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvFourth = new System.Windows.Forms.DataGridView();
            this.hsPanel5 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvThird = new System.Windows.Forms.DataGridView();
            this.hsPanel4 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvSecond = new System.Windows.Forms.DataGridView();
            this.hsPanel3 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvFirst = new System.Windows.Forms.DataGridView();
            this.hsPanel1 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsFlowLayoutPanel2 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.hsPanel8 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsFlowLayoutPanel1 = new Alnonex.Framework.HSControls.hsFlowLayoutPanel();
            this.hsPanel7 = new Alnonex.Framework.HSControls.hsPanel();
            this.tbPageCount = new Alnonex.Framework.HSControls.hsTextBox();
            this.btnBefore = new Alnonex.Framework.HSControls.hsButton();
            this.btnNext = new Alnonex.Framework.HSControls.hsButton();
            this.lbPageCount = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanel9 = new Alnonex.Framework.HSControls.hsPanel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.btnFenJia = new Alnonex.Framework.HSControls.hsButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.btnFenBi = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel10 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel11 = new Alnonex.Framework.HSControls.hsPanel();
            this.splitter7 = new System.Windows.Forms.Splitter();
            this.splitter8 = new System.Windows.Forms.Splitter();
            this.dgvFenJiaSecond = new DevExpress.XtraGrid.GridControl();
            this.dgvFenJiaSecondView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.hsPanel14 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvFenJiaFirst = new DevExpress.XtraGrid.GridControl();
            this.dgvFenJiaFirstView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemProgressBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemProgressBar4 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter6 = new System.Windows.Forms.Splitter();
            this.splitter9 = new System.Windows.Forms.Splitter();
            this.splitter10 = new System.Windows.Forms.Splitter();
            this.hsPanel2.SuspendLayout();
            this.hsPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFourth)).BeginInit();
            this.hsPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThird)).BeginInit();
            this.hsPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecond)).BeginInit();
            this.hsPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirst)).BeginInit();
            this.hsPanel1.SuspendLayout();
            this.hsFlowLayoutPanel2.SuspendLayout();
            this.hsPanel8.SuspendLayout();
            this.hsFlowLayoutPanel1.SuspendLayout();
            this.hsPanel7.SuspendLayout();
            this.hsPanel9.SuspendLayout();
            this.hsPanel10.SuspendLayout();
            this.hsPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaSecondView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).BeginInit();
            this.hsPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaFirstView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar4)).BeginInit();
            this.SuspendLayout();
            // 
            // hsToolTip1
            // 
            this.hsToolTip1.TagEx = null;
            // 
            // hsButton3
            // 
            this.hsButton3.BackColor = System.Drawing.Color.Transparent;
            this.hsButton3.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.zx_close;
            this.hsButton3.CustomTheme = false;
            this.hsButton3.FlatAppearance.BorderSize = 0;
            this.hsButton3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.hsButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.hsButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton3.Location = new System.Drawing.Point(277, 1);
            this.hsButton3.Name = "hsButton3";
            this.hsButton3.Size = new System.Drawing.Size(19, 20);
            this.hsButton3.TabIndex = 4;
            this.hsToolTip1.SetToolTip(this.hsButton3, "关闭");
            this.hsButton3.UseVisualStyleBackColor = false;
            this.hsButton3.Click += new System.EventHandler(this.hsButton3_Click);
            this.hsButton3.MouseLeave += new System.EventHandler(this.hsButton3_MouseLeave);
            this.hsButton3.MouseHover += new System.EventHandler(this.hsButton3_MouseHover);
            // 
            // hsPanel2
            // 
            this.hsPanel2.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.hsPanel2.Controls.Add(this.hsPanel6);
            this.hsPanel2.Controls.Add(this.hsPanel5);
            this.hsPanel2.Controls.Add(this.hsPanel4);
            this.hsPanel2.Controls.Add(this.hsPanel3);
            this.hsPanel2.CustomTheme = false;
            this.hsPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel2.Location = new System.Drawing.Point(0, 25);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new System.Drawing.Size(1024, 574);
            this.hsPanel2.TabIndex = 2;
            // 
            // hsPanel6
            // 
            this.hsPanel6.Controls.Add(this.dgvFourth);
            this.hsPanel6.CustomTheme = false;
            this.hsPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel6.Location = new System.Drawing.Point(840, 0);
            this.hsPanel6.Name = "hsPanel6";
            this.hsPanel6.Size = new System.Drawing.Size(280, 574);
            this.hsPanel6.TabIndex = 3;
            // 
            // dgvFourth
            // 
            this.dgvFourth.AllowUserToAddRows = false;
            this.dgvFourth.AllowUserToDeleteRows = false;
            this.dgvFourth.AllowUserToResizeColumns = false;
            this.dgvFourth.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFourth.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFourth.BackgroundColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFourth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFourth.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFourth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFourth.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFourth.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFourth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFourth.Location = new System.Drawing.Point(0, 0);
            this.dgvFourth.Name = "dgvFourth";
            this.dgvFourth.ReadOnly = true;
            this.dgvFourth.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFourth.RowHeadersVisible = false;
            this.dgvFourth.RowHeadersWidth = 90;
            this.dgvFourth.RowTemplate.Height = 23;
            this.dgvFourth.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFourth.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFourth.Size = new System.Drawing.Size(280, 574);
            this.dgvFourth.TabIndex = 2;
            this.dgvFourth.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFirst_CellFormatting);
            this.dgvFourth.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFourth_RowsAdded);
            this.dgvFourth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFourth_KeyDown);
            // 
            // hsPanel5
            // 
            this.hsPanel5.Controls.Add(this.dgvThird);
            this.hsPanel5.CustomTheme = false;
            this.hsPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel5.Location = new System.Drawing.Point(560, 0);
            this.hsPanel5.Name = "hsPanel5";
            this.hsPanel5.Size = new System.Drawing.Size(280, 574);
            this.hsPanel5.TabIndex = 2;
            // 
            // dgvThird
            // 
            this.dgvThird.AllowUserToAddRows = false;
            this.dgvThird.AllowUserToDeleteRows = false;
            this.dgvThird.AllowUserToResizeColumns = false;
            this.dgvThird.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvThird.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvThird.BackgroundColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvThird.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvThird.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvThird.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvThird.ColumnHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvThird.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvThird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvThird.Location = new System.Drawing.Point(0, 0);
            this.dgvThird.Name = "dgvThird";
            this.dgvThird.ReadOnly = true;
            this.dgvThird.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvThird.RowHeadersVisible = false;
            this.dgvThird.RowHeadersWidth = 90;
            this.dgvThird.RowTemplate.Height = 23;
            this.dgvThird.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvThird.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvThird.Size = new System.Drawing.Size(280, 574);
            this.dgvThird.TabIndex = 2;
            this.dgvThird.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFirst_CellFormatting);
            this.dgvThird.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvThird_RowsAdded);
            this.dgvThird.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvThird_KeyDown);
            // 
            // hsPanel4
            // 
            this.hsPanel4.Controls.Add(this.dgvSecond);
            this.hsPanel4.CustomTheme = false;
            this.hsPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel4.Location = new System.Drawing.Point(280, 0);
            this.hsPanel4.Name = "hsPanel4";
            this.hsPanel4.Size = new System.Drawing.Size(280, 574);
            this.hsPanel4.TabIndex = 1;
            // 
            // dgvSecond
            // 
            this.dgvSecond.AllowUserToAddRows = false;
            this.dgvSecond.AllowUserToDeleteRows = false;
            this.dgvSecond.AllowUserToResizeColumns = false;
            this.dgvSecond.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvSecond.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSecond.BackgroundColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvSecond.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSecond.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvSecond.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSecond.ColumnHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSecond.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSecond.Location = new System.Drawing.Point(0, 0);
            this.dgvSecond.Name = "dgvSecond";
            this.dgvSecond.ReadOnly = true;
            this.dgvSecond.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvSecond.RowHeadersVisible = false;
            this.dgvSecond.RowHeadersWidth = 90;
            this.dgvSecond.RowTemplate.Height = 23;
            this.dgvSecond.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSecond.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSecond.Size = new System.Drawing.Size(280, 574);
            this.dgvSecond.TabIndex = 1;
            this.dgvSecond.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFirst_CellFormatting);
            this.dgvSecond.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvSecond_RowsAdded);
            this.dgvSecond.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSecond_KeyDown);
            // 
            // hsPanel3
            // 
            this.hsPanel3.Controls.Add(this.dgvFirst);
            this.hsPanel3.CustomTheme = false;
            this.hsPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel3.Location = new System.Drawing.Point(0, 0);
            this.hsPanel3.Name = "hsPanel3";
            this.hsPanel3.Size = new System.Drawing.Size(280, 574);
            this.hsPanel3.TabIndex = 0;
            // 
            // dgvFirst
            // 
            this.dgvFirst.AllowUserToAddRows = false;
            this.dgvFirst.AllowUserToDeleteRows = false;
            this.dgvFirst.AllowUserToResizeColumns = false;
            this.dgvFirst.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.dgvFirst.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvFirst.BackgroundColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFirst.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFirst.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFirst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirst.ColumnHeadersVisible = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFirst.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFirst.Location = new System.Drawing.Point(0, 0);
            this.dgvFirst.Name = "dgvFirst";
            this.dgvFirst.ReadOnly = true;
            this.dgvFirst.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFirst.RowHeadersVisible = false;
            this.dgvFirst.RowHeadersWidth = 90;
            this.dgvFirst.RowTemplate.Height = 23;
            this.dgvFirst.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFirst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFirst.Size = new System.Drawing.Size(280, 574);
            this.dgvFirst.TabIndex = 0;
            this.dgvFirst.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFirst_CellFormatting);
            this.dgvFirst.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFirst_RowsAdded);
            this.dgvFirst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFirst_KeyDown);
            // 
            // hsPanel1
            // 
            this.hsPanel1.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.hsPanel1.Controls.Add(this.hsFlowLayoutPanel2);
            this.hsPanel1.Controls.Add(this.hsFlowLayoutPanel1);
            this.hsPanel1.CustomTheme = false;
            this.hsPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel1.Location = new System.Drawing.Point(0, 0);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new System.Drawing.Size(1024, 25);
            this.hsPanel1.TabIndex = 3;
            // 
            // hsFlowLayoutPanel2
            // 
            this.hsFlowLayoutPanel2.Controls.Add(this.hsPanel8);
            this.hsFlowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsFlowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.hsFlowLayoutPanel2.Name = "hsFlowLayoutPanel2";
            this.hsFlowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsFlowLayoutPanel2.Size = new System.Drawing.Size(724, 25);
            this.hsFlowLayoutPanel2.TabIndex = 2;
            // 
            // hsPanel8
            // 
            this.hsPanel8.Controls.Add(this.hsLabel1);
            this.hsPanel8.Location = new System.Drawing.Point(372, 3);
            this.hsPanel8.Name = "hsPanel8";
            this.hsPanel8.Size = new System.Drawing.Size(349, 22);
            this.hsPanel8.TabIndex = 3;
            // 
            // hsLabel1
            // 
            this.hsLabel1.CustomTheme = false;
            this.hsLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.hsLabel1.Location = new System.Drawing.Point(3, -2);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsLabel1.Size = new System.Drawing.Size(343, 23);
            this.hsLabel1.TabIndex = 0;
            this.hsLabel1.Text = "分时成交列表(34笔)";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsFlowLayoutPanel1
            // 
            this.hsFlowLayoutPanel1.Controls.Add(this.hsPanel7);
            this.hsFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.hsFlowLayoutPanel1.Location = new System.Drawing.Point(724, 0);
            this.hsFlowLayoutPanel1.Name = "hsFlowLayoutPanel1";
            this.hsFlowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsFlowLayoutPanel1.Size = new System.Drawing.Size(300, 25);
            this.hsFlowLayoutPanel1.TabIndex = 1;
            // 
            // hsPanel7
            // 
            this.hsPanel7.Controls.Add(this.tbPageCount);
            this.hsPanel7.Controls.Add(this.hsButton3);
            this.hsPanel7.Controls.Add(this.btnBefore);
            this.hsPanel7.Controls.Add(this.btnNext);
            this.hsPanel7.Controls.Add(this.lbPageCount);
            this.hsPanel7.Location = new System.Drawing.Point(0, 3);
            this.hsPanel7.Name = "hsPanel7";
            this.hsPanel7.Size = new System.Drawing.Size(297, 22);
            this.hsPanel7.TabIndex = 3;
            // 
            // tbPageCount
            // 
            this.tbPageCount.Location = new System.Drawing.Point(160, -1);
            this.tbPageCount.Name = "tbPageCount";
            this.tbPageCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbPageCount.Size = new System.Drawing.Size(28, 21);
            this.tbPageCount.TabIndex = 5;
            this.tbPageCount.Visible = false;
            this.tbPageCount.Enter += new System.EventHandler(this.tbPageCount_Enter);
            this.tbPageCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPageCount_KeyDown);
            this.tbPageCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPageCount_KeyPress);
            this.tbPageCount.Leave += new System.EventHandler(this.tbPageCount_Leave);
            this.tbPageCount.MouseHover += new System.EventHandler(this.tbPageCount_MouseHover);
            // 
            // btnBefore
            // 
            this.btnBefore.BackColor = System.Drawing.Color.Transparent;
            this.btnBefore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBefore.CustomTheme = false;
            this.btnBefore.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnBefore.FlatAppearance.BorderSize = 0;
            this.btnBefore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBefore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBefore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBefore.ForeColor = System.Drawing.Color.Red;
            this.btnBefore.Location = new System.Drawing.Point(30, -3);
            this.btnBefore.Name = "btnBefore";
            this.btnBefore.Size = new System.Drawing.Size(59, 25);
            this.btnBefore.TabIndex = 2;
            this.btnBefore.Text = "上一页";
            this.btnBefore.UseVisualStyleBackColor = false;
            this.btnBefore.Click += new System.EventHandler(this.btnBefore_Click);
            this.btnBefore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnBefore_KeyDown);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.CustomTheme = false;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ForeColor = System.Drawing.Color.Red;
            this.btnNext.Location = new System.Drawing.Point(99, -3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(50, 25);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnNext_KeyDown);
            // 
            // lbPageCount
            // 
            this.lbPageCount.CustomTheme = false;
            this.lbPageCount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPageCount.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbPageCount.Location = new System.Drawing.Point(153, 2);
            this.lbPageCount.Name = "lbPageCount";
            this.lbPageCount.Size = new System.Drawing.Size(103, 17);
            this.lbPageCount.TabIndex = 0;
            this.lbPageCount.Text = "hsLabel2";
            this.lbPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPageCount.Click += new System.EventHandler(this.lbPageCount_Click);
            // 
            // hsPanel9
            // 
            this.hsPanel9.BackColor = System.Drawing.Color.FromArgb(30, 31, 32);
            this.hsPanel9.Controls.Add(this.splitter3);
            this.hsPanel9.Controls.Add(this.splitter5);
            this.hsPanel9.Controls.Add(this.btnFenJia);
            this.hsPanel9.Controls.Add(this.splitter2);
            this.hsPanel9.Controls.Add(this.splitter4);
            this.hsPanel9.Controls.Add(this.btnFenBi);
            this.hsPanel9.CustomTheme = false;
            this.hsPanel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel9.Location = new System.Drawing.Point(0, 599);
            this.hsPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel9.Name = "hsPanel9";
            this.hsPanel9.Size = new System.Drawing.Size(1024, 25);
            this.hsPanel9.TabIndex = 2;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.splitter3.Location = new System.Drawing.Point(124, 0);
            this.splitter3.Margin = new System.Windows.Forms.Padding(0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(1, 25);
            this.splitter3.TabIndex = 3;
            this.splitter3.TabStop = false;
            // 
            // splitter5
            // 
            this.splitter5.BackColor = System.Drawing.Color.FromArgb(44, 45, 45);
            this.splitter5.Location = new System.Drawing.Point(123, 0);
            this.splitter5.Margin = new System.Windows.Forms.Padding(0);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(1, 25);
            this.splitter5.TabIndex = 5;
            this.splitter5.TabStop = false;
            // 
            // btnFenJia
            // 
            this.btnFenJia.BackColor = System.Drawing.Color.FromArgb(30, 30, 32);
            this.btnFenJia.CustomTheme = false;
            this.btnFenJia.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFenJia.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.btnFenJia.FlatAppearance.BorderSize = 0;
            this.btnFenJia.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFenJia.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFenJia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFenJia.ForeColor = System.Drawing.Color.White;
            this.btnFenJia.Location = new System.Drawing.Point(63, 0);
            this.btnFenJia.Margin = new System.Windows.Forms.Padding(0);
            this.btnFenJia.Name = "btnFenJia";
            this.btnFenJia.Size = new System.Drawing.Size(60, 25);
            this.btnFenJia.TabIndex = 1;
            this.btnFenJia.Text = "分价";
            this.btnFenJia.UseVisualStyleBackColor = false;
            this.btnFenJia.Click += new System.EventHandler(this.btnFenJia_Click);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.splitter2.Location = new System.Drawing.Point(62, 0);
            this.splitter2.Margin = new System.Windows.Forms.Padding(0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 25);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.Color.FromArgb(44, 45, 45);
            this.splitter4.Location = new System.Drawing.Point(61, 0);
            this.splitter4.Margin = new System.Windows.Forms.Padding(0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(1, 25);
            this.splitter4.TabIndex = 4;
            this.splitter4.TabStop = false;
            // 
            // btnFenBi
            // 
            this.btnFenBi.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.btnFenBi.CustomTheme = false;
            this.btnFenBi.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFenBi.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.btnFenBi.FlatAppearance.BorderSize = 0;
            this.btnFenBi.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFenBi.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFenBi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFenBi.ForeColor = System.Drawing.Color.White;
            this.btnFenBi.Location = new System.Drawing.Point(0, 0);
            this.btnFenBi.Margin = new System.Windows.Forms.Padding(0);
            this.btnFenBi.Name = "btnFenBi";
            this.btnFenBi.Size = new System.Drawing.Size(61, 25);
            this.btnFenBi.TabIndex = 0;
            this.btnFenBi.Text = "分笔";
            this.btnFenBi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFenBi.UseVisualStyleBackColor = false;
            this.btnFenBi.Click += new System.EventHandler(this.btnFenBi_Click);
            // 
            // hsPanel10
            // 
            this.hsPanel10.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.hsPanel10.Controls.Add(this.hsPanel11);
            this.hsPanel10.Controls.Add(this.hsPanel14);
            this.hsPanel10.CustomTheme = false;
            this.hsPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel10.Location = new System.Drawing.Point(0, 25);
            this.hsPanel10.Name = "hsPanel10";
            this.hsPanel10.Size = new System.Drawing.Size(1024, 574);
            this.hsPanel10.TabIndex = 4;
            // 
            // hsPanel11
            // 
            this.hsPanel11.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.hsPanel11.Controls.Add(this.splitter7);
            this.hsPanel11.Controls.Add(this.splitter8);
            this.hsPanel11.Controls.Add(this.dgvFenJiaSecond);
            this.hsPanel11.CustomTheme = false;
            this.hsPanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel11.Location = new System.Drawing.Point(560, 0);
            this.hsPanel11.Name = "hsPanel11";
            this.hsPanel11.Size = new System.Drawing.Size(560, 574);
            this.hsPanel11.TabIndex = 3;
            // 
            // splitter7
            // 
            this.splitter7.BackColor = System.Drawing.Color.FromArgb(44, 45, 45);
            this.splitter7.Location = new System.Drawing.Point(1, 0);
            this.splitter7.Margin = new System.Windows.Forms.Padding(0);
            this.splitter7.Name = "splitter7";
            this.splitter7.Size = new System.Drawing.Size(1, 574);
            this.splitter7.TabIndex = 3;
            this.splitter7.TabStop = false;
            // 
            // splitter8
            // 
            this.splitter8.BackColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.splitter8.Location = new System.Drawing.Point(0, 0);
            this.splitter8.Margin = new System.Windows.Forms.Padding(0);
            this.splitter8.Name = "splitter8";
            this.splitter8.Size = new System.Drawing.Size(1, 574);
            this.splitter8.TabIndex = 4;
            this.splitter8.TabStop = false;
            // 
            // dgvFenJiaSecond
            // 
            this.dgvFenJiaSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFenJiaSecond.Location = new System.Drawing.Point(0, 0);
            this.dgvFenJiaSecond.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.dgvFenJiaSecond.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dgvFenJiaSecond.MainView = this.dgvFenJiaSecondView;
            this.dgvFenJiaSecond.Name = "dgvFenJiaSecond";
            this.dgvFenJiaSecond.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar2});
            this.dgvFenJiaSecond.Size = new System.Drawing.Size(560, 574);
            this.dgvFenJiaSecond.TabIndex = 3;
            this.dgvFenJiaSecond.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvFenJiaSecondView});
            // 
            // dgvFenJiaSecondView
            // 
            this.dgvFenJiaSecondView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.Appearance.Empty.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.dgvFenJiaSecondView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvFenJiaSecondView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvFenJiaSecondView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.Appearance.HorzLine.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.Appearance.Row.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.Appearance.VertLine.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.GroupRow.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.AppearancePrint.GroupRow.ForeColor = System.Drawing.Color.Red;
            this.dgvFenJiaSecondView.AppearancePrint.GroupRow.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.GroupRow.Options.UseForeColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.AppearancePrint.HeaderPanel.ForeColor = System.Drawing.Color.Red;
            this.dgvFenJiaSecondView.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.HeaderPanel.Options.UseForeColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.Lines.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.AppearancePrint.Lines.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.Row.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaSecondView.AppearancePrint.Row.ForeColor = System.Drawing.Color.Red;
            this.dgvFenJiaSecondView.AppearancePrint.Row.Options.UseBackColor = true;
            this.dgvFenJiaSecondView.AppearancePrint.Row.Options.UseForeColor = true;
            this.dgvFenJiaSecondView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dgvFenJiaSecondView.ColumnPanelRowHeight = 23;
            this.dgvFenJiaSecondView.FixedLineWidth = 1;
            this.dgvFenJiaSecondView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvFenJiaSecondView.GridControl = this.dgvFenJiaSecond;
            this.dgvFenJiaSecondView.GroupRowHeight = 23;
            this.dgvFenJiaSecondView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.dgvFenJiaSecondView.Name = "dgvFenJiaSecondView";
            this.dgvFenJiaSecondView.OptionsBehavior.Editable = false;
            this.dgvFenJiaSecondView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvFenJiaSecondView.OptionsCustomization.AllowColumnResizing = false;
            this.dgvFenJiaSecondView.OptionsCustomization.AllowFilter = false;
            this.dgvFenJiaSecondView.OptionsCustomization.AllowSort = false;
            this.dgvFenJiaSecondView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvFenJiaSecondView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.dgvFenJiaSecondView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvFenJiaSecondView.OptionsView.ColumnAutoWidth = false;
            this.dgvFenJiaSecondView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvFenJiaSecondView.OptionsView.ShowGroupPanel = false;
            this.dgvFenJiaSecondView.OptionsView.ShowIndicator = false;
            this.dgvFenJiaSecondView.RowHeight = 23;
            this.dgvFenJiaSecondView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.dgvFenJiaSecondView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.dgvFenJiaFirstView_RowCellStyle);
            // 
            // repositoryItemProgressBar2
            // 
            this.repositoryItemProgressBar2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 84, 84);
            this.repositoryItemProgressBar2.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(255, 84, 84);
            this.repositoryItemProgressBar2.EndColor = System.Drawing.Color.FromArgb(255, 84, 84);
            this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
            this.repositoryItemProgressBar2.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repositoryItemProgressBar2.ReadOnly = true;
            this.repositoryItemProgressBar2.StartColor = System.Drawing.Color.FromArgb(255, 84, 84);
            // 
            // hsPanel14
            // 
            this.hsPanel14.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.hsPanel14.Controls.Add(this.dgvFenJiaFirst);
            this.hsPanel14.CustomTheme = false;
            this.hsPanel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.hsPanel14.Location = new System.Drawing.Point(0, 0);
            this.hsPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel14.Name = "hsPanel14";
            this.hsPanel14.Size = new System.Drawing.Size(560, 574);
            this.hsPanel14.TabIndex = 0;
            // 
            // dgvFenJiaFirst
            // 
            this.dgvFenJiaFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFenJiaFirst.Location = new System.Drawing.Point(0, 0);
            this.dgvFenJiaFirst.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.dgvFenJiaFirst.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dgvFenJiaFirst.MainView = this.dgvFenJiaFirstView;
            this.dgvFenJiaFirst.Name = "dgvFenJiaFirst";
            this.dgvFenJiaFirst.Size = new System.Drawing.Size(560, 574);
            this.dgvFenJiaFirst.TabIndex = 2;
            this.dgvFenJiaFirst.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvFenJiaFirstView});
            // 
            // dgvFenJiaFirstView
            // 
            this.dgvFenJiaFirstView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.Appearance.Empty.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.dgvFenJiaFirstView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.dgvFenJiaFirstView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvFenJiaFirstView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvFenJiaFirstView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.Appearance.HorzLine.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvFenJiaFirstView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.Appearance.Row.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.Appearance.VertLine.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.GroupRow.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.AppearancePrint.GroupRow.ForeColor = System.Drawing.Color.Red;
            this.dgvFenJiaFirstView.AppearancePrint.GroupRow.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.GroupRow.Options.UseForeColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.AppearancePrint.HeaderPanel.ForeColor = System.Drawing.Color.Red;
            this.dgvFenJiaFirstView.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.HeaderPanel.Options.UseForeColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.Lines.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.AppearancePrint.Lines.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.Row.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.dgvFenJiaFirstView.AppearancePrint.Row.ForeColor = System.Drawing.Color.Red;
            this.dgvFenJiaFirstView.AppearancePrint.Row.Options.UseBackColor = true;
            this.dgvFenJiaFirstView.AppearancePrint.Row.Options.UseForeColor = true;
            this.dgvFenJiaFirstView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dgvFenJiaFirstView.ColumnPanelRowHeight = 23;
            this.dgvFenJiaFirstView.FixedLineWidth = 1;
            this.dgvFenJiaFirstView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvFenJiaFirstView.GridControl = this.dgvFenJiaFirst;
            this.dgvFenJiaFirstView.GroupRowHeight = 23;
            this.dgvFenJiaFirstView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.dgvFenJiaFirstView.Name = "dgvFenJiaFirstView";
            this.dgvFenJiaFirstView.OptionsBehavior.Editable = false;
            this.dgvFenJiaFirstView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvFenJiaFirstView.OptionsCustomization.AllowColumnResizing = false;
            this.dgvFenJiaFirstView.OptionsCustomization.AllowFilter = false;
            this.dgvFenJiaFirstView.OptionsCustomization.AllowSort = false;
            this.dgvFenJiaFirstView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvFenJiaFirstView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.dgvFenJiaFirstView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvFenJiaFirstView.OptionsView.ColumnAutoWidth = false;
            this.dgvFenJiaFirstView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.dgvFenJiaFirstView.OptionsView.ShowGroupPanel = false;
            this.dgvFenJiaFirstView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.dgvFenJiaFirstView.OptionsView.ShowIndicator = false;
            this.dgvFenJiaFirstView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.dgvFenJiaFirstView.RowHeight = 23;
            this.dgvFenJiaFirstView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.dgvFenJiaFirstView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.dgvFenJiaFirstView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.dgvFenJiaFirstView_RowCellStyle);
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Appearance.BackColor = System.Drawing.Color.Red;
            this.repositoryItemProgressBar1.AppearanceReadOnly.BackColor = System.Drawing.Color.Red;
            this.repositoryItemProgressBar1.EndColor = System.Drawing.Color.Red;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ReadOnly = true;
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.StartColor = System.Drawing.Color.Red;
            // 
            // repositoryItemProgressBar3
            // 
            this.repositoryItemProgressBar3.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 84, 84);
            this.repositoryItemProgressBar3.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(255, 84, 84);
            this.repositoryItemProgressBar3.EndColor = System.Drawing.Color.FromArgb(255, 84, 84);
            this.repositoryItemProgressBar3.Name = "repositoryItemProgressBar3";
            this.repositoryItemProgressBar3.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repositoryItemProgressBar3.ReadOnly = true;
            this.repositoryItemProgressBar3.StartColor = System.Drawing.Color.FromArgb(255, 84, 84);
            // 
            // repositoryItemProgressBar4
            // 
            this.repositoryItemProgressBar4.Appearance.BackColor = System.Drawing.Color.Red;
            this.repositoryItemProgressBar4.AppearanceReadOnly.BackColor = System.Drawing.Color.Red;
            this.repositoryItemProgressBar4.EndColor = System.Drawing.Color.Red;
            this.repositoryItemProgressBar4.Name = "repositoryItemProgressBar4";
            this.repositoryItemProgressBar4.ReadOnly = true;
            this.repositoryItemProgressBar4.ShowTitle = true;
            this.repositoryItemProgressBar4.StartColor = System.Drawing.Color.Red;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 597);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1024, 1);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // splitter6
            // 
            this.splitter6.BackColor = System.Drawing.Color.FromArgb(44, 45, 45);
            this.splitter6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter6.Location = new System.Drawing.Point(0, 598);
            this.splitter6.Margin = new System.Windows.Forms.Padding(0);
            this.splitter6.Name = "splitter6";
            this.splitter6.Size = new System.Drawing.Size(1024, 1);
            this.splitter6.TabIndex = 6;
            this.splitter6.TabStop = false;
            // 
            // splitter9
            // 
            this.splitter9.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.splitter9.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter9.Location = new System.Drawing.Point(0, 26);
            this.splitter9.Margin = new System.Windows.Forms.Padding(0);
            this.splitter9.Name = "splitter9";
            this.splitter9.Size = new System.Drawing.Size(1024, 1);
            this.splitter9.TabIndex = 3;
            this.splitter9.TabStop = false;
            // 
            // splitter10
            // 
            this.splitter10.BackColor = System.Drawing.Color.FromArgb(9, 4, 5);
            this.splitter10.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter10.Location = new System.Drawing.Point(0, 25);
            this.splitter10.Margin = new System.Windows.Forms.Padding(0);
            this.splitter10.Name = "splitter10";
            this.splitter10.Size = new System.Drawing.Size(1024, 1);
            this.splitter10.TabIndex = 7;
            this.splitter10.TabStop = false;
            // 
            // TickDirecForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.ClientSize = new System.Drawing.Size(1024, 624);
            this.ControlBox = false;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.splitter6);
            this.Controls.Add(this.splitter9);
            this.Controls.Add(this.splitter10);
            this.Controls.Add(this.hsPanel10);
            this.Controls.Add(this.hsPanel2);
            this.Controls.Add(this.hsPanel9);
            this.Controls.Add(this.hsPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TickDirecForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TickDirecForm_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TickDirecForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickDirecForm_KeyDown);
            this.hsPanel2.ResumeLayout(false);
            this.hsPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFourth)).EndInit();
            this.hsPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvThird)).EndInit();
            this.hsPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecond)).EndInit();
            this.hsPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirst)).EndInit();
            this.hsPanel1.ResumeLayout(false);
            this.hsFlowLayoutPanel2.ResumeLayout(false);
            this.hsPanel8.ResumeLayout(false);
            this.hsFlowLayoutPanel1.ResumeLayout(false);
            this.hsPanel7.ResumeLayout(false);
            this.hsPanel7.PerformLayout();
            this.hsPanel9.ResumeLayout(false);
            this.hsPanel10.ResumeLayout(false);
            this.hsPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaSecondView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).EndInit();
            this.hsPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenJiaFirstView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar4)).EndInit();
            this.ResumeLayout(false);

        }

        private Alnonex.Framework.HSControls.hsToolTip hsToolTip1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel2;
        private Alnonex.Framework.HSControls.hsPanel hsPanel3;
        private System.Windows.Forms.DataGridView dgvFirst;
        private Alnonex.Framework.HSControls.hsPanel hsPanel1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel5;
        private Alnonex.Framework.HSControls.hsPanel hsPanel4;
        private System.Windows.Forms.DataGridView dgvThird;
        private System.Windows.Forms.DataGridView dgvSecond;
        private Alnonex.Framework.HSControls.hsPanel hsPanel6;
        private System.Windows.Forms.DataGridView dgvFourth;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel7;
        private Alnonex.Framework.HSControls.hsButton btnBefore;
        private Alnonex.Framework.HSControls.hsButton btnNext;
        private Alnonex.Framework.HSControls.hsLabel lbPageCount;
        private Alnonex.Framework.HSControls.hsButton hsButton3;
        private Alnonex.Framework.HSControls.hsFlowLayoutPanel hsFlowLayoutPanel2;
        private Alnonex.Framework.HSControls.hsPanel hsPanel8;
        private Alnonex.Framework.HSControls.hsPanel hsPanel9;
        private Alnonex.Framework.HSControls.hsButton btnFenJia;
        private Alnonex.Framework.HSControls.hsButton btnFenBi;
        private Alnonex.Framework.HSControls.hsPanel hsPanel10;
        private Alnonex.Framework.HSControls.hsPanel hsPanel11;
        private Alnonex.Framework.HSControls.hsPanel hsPanel14;
        private DevExpress.XtraGrid.GridControl dgvFenJiaSecond;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvFenJiaSecondView;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraGrid.GridControl dgvFenJiaFirst;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvFenJiaFirstView;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar4;
        private Alnonex.Framework.HSControls.hsTextBox tbPageCount;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Splitter splitter6;
        private System.Windows.Forms.Splitter splitter8;
        private System.Windows.Forms.Splitter splitter7;
        private System.Windows.Forms.Splitter splitter9;
        private System.Windows.Forms.Splitter splitter10;
    }
}
