namespace Alnonex.Framework.AddIns
{
    partial class UCSplitTransaction
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.hsPanelFenBi = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvFenBi = new System.Windows.Forms.DataGridView();
            this.hsPanel89 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel51 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelFenBi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenBi)).BeginInit();
            this.hsPanel89.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelFenBi
            // 
            this.hsPanelFenBi.BackColor = System.Drawing.Color.White;
            this.hsPanelFenBi.Controls.Add(this.dgvFenBi);
            this.hsPanelFenBi.Controls.Add(this.hsPanel89);
            this.hsPanelFenBi.CustomTheme = false;
            this.hsPanelFenBi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelFenBi.Location = new System.Drawing.Point(0, 0);
            this.hsPanelFenBi.Name = "hsPanelFenBi";
            this.hsPanelFenBi.Size = new System.Drawing.Size(220, 227);
            this.hsPanelFenBi.TabIndex = 2;
            // 
            // dgvFenBi
            // 
            this.dgvFenBi.AllowUserToAddRows = false;
            this.dgvFenBi.AllowUserToDeleteRows = false;
            this.dgvFenBi.AllowUserToResizeColumns = false;
            this.dgvFenBi.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.dgvFenBi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFenBi.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.dgvFenBi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFenBi.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFenBi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFenBi.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFenBi.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFenBi.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.dgvFenBi.Location = new System.Drawing.Point(0, 23);
            this.dgvFenBi.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFenBi.Name = "dgvFenBi";
            this.dgvFenBi.ReadOnly = true;
            this.dgvFenBi.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFenBi.RowHeadersVisible = false;
            this.dgvFenBi.RowHeadersWidth = 90;
            this.dgvFenBi.RowTemplate.Height = 25;
            this.dgvFenBi.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFenBi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFenBi.Size = new System.Drawing.Size(220, 204);
            this.dgvFenBi.TabIndex = 0;
            this.dgvFenBi.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFenBi_CellFormatting);
            this.dgvFenBi.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFenBi_CellMouseClick);
            this.dgvFenBi.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFenBi_RowsAdded);
            this.dgvFenBi.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvFenBi_Paint);
            // 
            // hsPanel89
            // 
            this.hsPanel89.Controls.Add(this.hsLabel51);
            this.hsPanel89.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel89.Location = new System.Drawing.Point(0, 0);
            this.hsPanel89.Margin = new System.Windows.Forms.Padding(0);
            this.hsPanel89.Name = "hsPanel89";
            this.hsPanel89.Size = new System.Drawing.Size(220, 28);
            this.hsPanel89.TabIndex = 1;
            // 
            // hsLabel51
            // 
            this.hsLabel51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.hsLabel51.CustomTheme = false;
            this.hsLabel51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsLabel51.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.hsLabel51.Location = new System.Drawing.Point(0, 0);
            this.hsLabel51.Margin = new System.Windows.Forms.Padding(0);
            this.hsLabel51.Name = "hsLabel51";
            this.hsLabel51.Size = new System.Drawing.Size(220, 28);
            this.hsLabel51.TabIndex = 0;
            this.hsLabel51.Text = " 分时成交";
            this.hsLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hsLabel51.Paint += new System.Windows.Forms.PaintEventHandler(this.hsLabel51_Paint);
            // 
            // UCSplitTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelFenBi);
            this.Name = "UCSplitTransaction";
            this.Size = new System.Drawing.Size(220, 227);
            this.hsPanelFenBi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFenBi)).EndInit();
            this.hsPanel89.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnonex.Framework.HSControls.hsPanel hsPanelFenBi;
        private System.Windows.Forms.DataGridView dgvFenBi;
        private Alnonex.Framework.HSControls.hsPanel hsPanel89;
        private Alnonex.Framework.HSControls.hsLabel hsLabel51;

        public System.Windows.Forms.DataGridView DgvFenBi
        {
            get { return dgvFenBi; }
            set { dgvFenBi = value; }
        }
    }
}
