using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    
     
    public class FrmListingDetail : System.Windows.Forms.Form
    {

        private System.Windows.Forms.Panel pnlListingDetail;

        #region 出售摘牌
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repBtnChkDelist;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraGrid.GridControl dgvListingDetail;
        public DevExpress.XtraGrid.GridControl DgvListingDetail
        {
            get { return dgvListingDetail; }
            set { dgvListingDetail = value; }
        }
        private DevExpress.XtraGrid.Views.Grid.GridView dgvListingDetailView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repBtnEdtDelist;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit;
        #endregion
        private System.Windows.Forms.Panel panel1;
        private Alnonex.Framework.HSControls.hsButton hsButton1;
        private Alnonex.Framework.HSControls.hsButton btnBatchDelist;
        private Alnonex.Framework.HSControls.hsButton btnAllCheck;
        private Alnonex.Framework.HSControls.hsButton btnInverse;
        private Alnonex.Framework.HSControls.hsButton btnFresh;
        public FrmDelist frmDelist = new FrmDelist();
        System.Drawing.Point curPoint = new System.Drawing.Point();
        public List<AddIns_Global_View.ListingInfo> listingInfor = new List<AddIns_Global_View.ListingInfo>();
        public AddIns_Global_View.ListingInfo listingInfo = new AddIns_Global_View.ListingInfo();
        public DoDelistEntrustDelegate doDelistEntrust;
        public BatchDelistEntrustDelegate batchDelistEntrust;
        public ReflashPrice getFeflashPrice;
        private System.Windows.Forms.CheckBox checkBox1;
        public bool isOnePrice = false;
        public string reCode = "";
        public decimal rePrice = 0;
        public string listingDirection = "";
        public bool isBaiMingDan = false;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbEntrustNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnQuery;
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        public FrmListingDetail()
        {
            InitializeComponent();
            initGridColumn();
            checkBox1.Visible = AddIns_Global_View.GlobalData.isShowNiMing;
            if (!AddIns_Global_View.GlobalData.isShowNiMing)
            {
                checkBox1.Checked = false;
            }
        }

        //初始化列表列
        private void initGridColumn()
        {

        }
        #endregion

        #region 方法

        #region 加载挂牌数据列表
        /// <summary>
        /// 加载挂牌数据列表
        /// </summary>
        /// <param name="dt"></param>
        public void loadListingGridData(System.Data.DataTable dt)
        {
            dgvListingDetail.DataSource = dt;

            setFlashBtn(true);

            dgvListingDetailView.Columns[8].ColumnEdit = this.repBtnEdtDelist;
            dgvListingDetailView.Columns[8].OptionsColumn.AllowEdit = true;
            dgvListingDetailView.Columns[0].FieldName = "check";
            dgvListingDetailView.Columns[0].ColumnEdit = this.repCheckEdit;
            dgvListingDetailView.Columns[0].OptionsColumn.AllowEdit = true;
            dgvListingDetailView.Columns[0].Caption = "选择";
            dgvListingDetailView.Columns[0].Width = 70;
            dgvListingDetailView.Columns[1].Width = 70;
            dgvListingDetailView.Columns[2].Width = 70;
            dgvListingDetailView.Columns[3].Width = 100;
            dgvListingDetailView.Columns[4].Width = 80;
            dgvListingDetailView.Columns[5].Width = 70;
            dgvListingDetailView.Columns[6].Width = 70;
            dgvListingDetailView.Columns[7].Width = 50;
            dgvListingDetailView.Columns[8].Width = 70;
            dgvListingDetailView.Columns[0].VisibleIndex = 0;
            dgvListingDetailView.Columns[1].VisibleIndex = 1;
            dgvListingDetailView.Columns[2].VisibleIndex = 2;
            dgvListingDetailView.Columns[3].VisibleIndex = 3;
            dgvListingDetailView.Columns[4].VisibleIndex = 4;
            dgvListingDetailView.Columns[5].VisibleIndex = 5;
            dgvListingDetailView.Columns[6].VisibleIndex = 6;
            dgvListingDetailView.Columns[7].VisibleIndex = 7;
            dgvListingDetailView.Columns[8].VisibleIndex = 8;

            dgvListingDetailView.Columns[1].Caption = "委托编号";
            dgvListingDetailView.Columns[2].Caption = "商品代码";
            dgvListingDetailView.Columns[3].Caption = "商品名称";
            dgvListingDetailView.Columns[4].Caption = "客户名称";
            dgvListingDetailView.Columns[5].Caption = "价格";
            dgvListingDetailView.Columns[6].Caption = "数量";
            dgvListingDetailView.Columns[7].Caption = "方向";
            dgvListingDetailView.Columns[8].Caption = "操作";

            dgvListingDetailView.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            dgvListingDetailView.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            dgvListingDetailView.Columns[1].OptionsColumn.AllowEdit = false;
            dgvListingDetailView.Columns[2].OptionsColumn.AllowEdit = false;
            dgvListingDetailView.Columns[3].OptionsColumn.AllowEdit = false;
            dgvListingDetailView.Columns[4].OptionsColumn.AllowEdit = false;
            dgvListingDetailView.Columns[5].OptionsColumn.AllowEdit = false;
            dgvListingDetailView.Columns[6].OptionsColumn.AllowEdit = false;
            dgvListingDetailView.Columns[7].OptionsColumn.AllowEdit = false;

            dgvListingDetailView.Columns[0].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[1].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[2].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[3].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[4].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[5].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[6].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[7].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgvListingDetailView.Columns[8].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            if (AddIns_Global_View.GlobalData.isUseBaiMingDan)
            {
                dgvListingDetailView.Columns[1].Visible = true;
            }
            else
            {
                dgvListingDetailView.Columns[1].Visible = false;
            }
            dgvListingDetailView.Columns[2].Visible = false;
            dgvListingDetailView.Columns[3].Visible = false;

            if (AddIns_Global_View.GlobalData.isUseFivePrice && !isOnePrice)
            {
                dgvListingDetailView.Columns[0].Visible = false;
                dgvListingDetailView.Columns[8].Visible = false;
                panel1.Visible = false;
                if (AddIns_Global_View.GlobalData.isUseBaiMingDan)
                    this.Size = new System.Drawing.Size(350, this.Size.Height);
                else
                    this.Size = new System.Drawing.Size(280, this.Size.Height);
            }
            else
            {
                dgvListingDetailView.Columns[0].Visible = true;
                dgvListingDetailView.Columns[8].Visible = true;
                panel1.Visible = true;
                if (AddIns_Global_View.GlobalData.isUseBaiMingDan)
                    this.Size = new System.Drawing.Size(490, this.Size.Height);
                else
                    this.Size = new System.Drawing.Size(420, this.Size.Height);
            }
         
      
        }
        #endregion
        #endregion

        #region 控件事件

        #region 全部摘牌事件
        private void repBtnEdtDelist_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
           
             
        }
        private void showDelistForm(int rowHandle)
        {
            if (dgvListingDetailView.RowCount <= 0)
                return;

            if (dgvListingDetailView.RowCount <= 0)
                return;
            //摘牌
            System.Data.DataRow dr = dgvListingDetailView.GetDataRow(rowHandle);
            #region 拼装摘牌界面数据
            System.Data.DataTable dtDelist = new System.Data.DataTable();
            System.Data.DataColumn DcColumn1 = new System.Data.DataColumn("colName", typeof(string));
            dtDelist.Columns.Add(DcColumn1);
            dtDelist.Columns.Add("colValue");
            System.Data.DataRow dr2 = null;
            dr2 = dtDelist.NewRow();
            dr2["colName"] = "商品代码";
            dr2["colValue"] = dr["stockCode"];
            dtDelist.Rows.Add(dr2);
            dr2 = null;
            dr2 = dtDelist.NewRow();
            dr2["colName"] = "商品名称";
            dr2["colValue"] = dr["stockName"];
            dtDelist.Rows.Add(dr2);
            dr2 = dtDelist.NewRow();
            dr2["colName"] = "挂牌数量";
            dr2["colValue"] = dr["Amount"];
            dtDelist.Rows.Add(dr2);
            dr2 = dtDelist.NewRow();
            dr2["colName"] = AddIns_Global_View.GlobalData.GuDingColumnName.Replace(" ", "") + "数量";
            dr2["colValue"] = dr["Amount"];
            dtDelist.Rows.Add(dr2);
            string entrust_no = dr["entrust_no"].ToString();
            #endregion

            #region 打开摘牌界面
            FrmDelist frmDelist2 = new FrmDelist();
            frmDelist2.opp_branch_no = "";
            frmDelist2.opp_entrust_no = entrust_no;
            frmDelist2.code = dr["stockCode"].ToString();
            frmDelist2.name = dr["stockName"].ToString();
            frmDelist2.otc_prop = AddIns_Global_View.GlobalData.curDelistDirection == "1" ? "2" : "1";
            frmDelist2.price = Convert.ToDecimal(dr["price"]);
            frmDelist2.initDelistData(dtDelist);
            frmDelist2.Location = curPoint;
            frmDelist2.listingAmount = Convert.ToInt32(dr["Amount"].ToString());

            frmDelist2.DelistAmount.Text = dr["Amount"].ToString();

            frmDelist2.doDelistEntrustForm -= doDelistEntrust;
            frmDelist2.doDelistEntrustForm += doDelistEntrust;
            if (frmDelist2.ShowDialog() == DialogResult.Cancel)
            {
                btnFresh_Click(null, null);
            }
            #endregion
        }
        #endregion

        #region 选中挂牌摘牌
        private void dgvListingDetailView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
        }
        #endregion

        #region 行点击触发
        /// <summary>
        /// 行点击触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvListingDetailView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {

        }
        #endregion

        #region 鼠标按下
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvListingDetailView_MouseDown(object sender, MouseEventArgs e)
        {
            curPoint.X = this.Left + 100;
            curPoint.Y = this.Top + e.Y + 45;
            if (dgvListingDetailView.RowCount <= 0)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = dgvListingDetailView.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (ghi.Column != null)
                {
                    if (ghi.Column.AbsoluteIndex == 8)
                    {
                        if (ghi.RowHandle >= 0)
                        {
                            showDelistForm(ghi.RowHandle);
                        }
                    }
                }
            }
        }
        #endregion

        #region 双击行摘牌
        /// <summary>
        /// 双击行摘牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvListingDetailView_DoubleClick(object sender, EventArgs e)
        {
            if (dgvListingDetailView.RowCount <= 0)
                return;

            showDelistForm(dgvListingDetailView.FocusedRowHandle);
        }
        #endregion

        #region 全选
        private void btnAllCheck_Click(object sender, EventArgs e)
        {
            if (dgvListingDetailView.RowCount <= 0)
                return;
            for (int i = 0; i < dgvListingDetailView.RowCount; i++)
            {
                dgvListingDetailView.GetDataRow(i)["check"] = true;
            }
        }
        #endregion

        #region 反选
        private void btnInverse_Click(object sender, EventArgs e)
        {
            if (dgvListingDetailView.RowCount <= 0)
                return;
            for (int i = 0; i < dgvListingDetailView.RowCount; i++)
            {
                if (dgvListingDetailView.GetDataRow(i)["check"].Equals(true))
                {
                    dgvListingDetailView.GetDataRow(i)["check"] = false;
                }
                else
                {
                    dgvListingDetailView.GetDataRow(i)["check"] = true;

                }

            }
        }
        #endregion

        #region 取消全选
        private void btnAllCancel_Click(object sender, EventArgs e)
        {
            if (dgvListingDetailView.RowCount <= 0)
                return;
            for (int i = 0; i < dgvListingDetailView.RowCount; i++)
            {
                dgvListingDetailView.GetDataRow(i)["check"] = false;
            }
        }
        #endregion

        private void repBtnEdtDelist_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
           
         
           

        }

        private void repBtnEdtDelist_Click(object sender, EventArgs e)
        {
            showDelistForm(dgvListingDetailView.FocusedRowHandle);
        }

        #region 批量摘牌
        private void btnBatchDelist_Click(object sender, EventArgs e)
        {
            if (dgvListingDetailView.RowCount <= 0)
                return;
            if (dgvListingDetailView.SelectedRowsCount <= 0)
                return;

            string tipMsg = "";
            int tipAmount = 0;
            listingInfor.Clear();
            for (int i = 0; i < dgvListingDetailView.RowCount; i++)
            {
                if (!(bool)dgvListingDetailView.GetDataRow(i)["check"])
                {
                    continue;
                }
                listingInfo = new AddIns_Global_View.ListingInfo();
                listingInfo.EntrustNO = dgvListingDetailView.GetDataRow(i)["entrust_no"].ToString();
                listingInfo.StockCode = AddIns_Global_View.GlobalData.curListingCode;
                listingInfo.StockName = AddIns_Global_View.GlobalData.curListingName;
                listingInfo.EntrustDirection = AddIns_Global_View.GlobalData.curDelistDirection == "1" ? "2" : "1";
                listingInfo.Price = dgvListingDetailView.GetDataRow(i)["price"].ToString();
                listingInfo.DelistAmount = Convert.ToInt32(dgvListingDetailView.GetDataRow(i)["Amount"].ToString());

                listingInfor.Add(listingInfo);
                tipAmount += Convert.ToInt32(dgvListingDetailView.GetDataRow(i)["Amount"].ToString());
            }
            if (tipAmount == 0)
            {
                AddIns_Global_View.GlobalData.showTip("您未选中任何记录！");
                return;
            }
            else
            {
                tipMsg = "商 品 代 码： " + dgvListingDetailView.GetDataRow(0)["stockCode"].ToString() + "\r\n" +
                 "商 品 名 称： " + dgvListingDetailView.GetDataRow(0)["stockName"].ToString() + "\r\n" +
                 "摘 单 数 量： " + tipAmount.ToString() + "\r\n" +
                 "摘 单 笔 数： " + listingInfor.Count + "\r\n\r\n" +
                 "\r\n确 定 要 摘 单 ？";
                if (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo(tipMsg) == DialogResult.Yes)
                {
                    batchDelistEntrust(listingInfor);
                }
            }
        }
        #endregion

        private void repCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
       
           

        }

        private void btnFresh_Click(object sender, EventArgs e)
        {
            setFlashBtn(false);
            reflashData();
            waitIsReturn();
        }
        private void setFlashBtn(bool isEnable)
        {
            btnFresh.Enabled = isEnable;
            if(isEnable)
                btnFresh.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            else
                btnFresh.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
        }
        public void reflashData()
        {
            var queryEntrustNo = tbEntrustNo.Text;
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(o =>
            {
                AddIns_Global_View.QuoteData quoteData = AddIns_Global_View.GlobalData.getQuoteInfo(reCode);
                if (null == quoteData)
                    return;
                if (getFeflashPrice != null)
                {
                    if (listingDirection == "1")
                    {
                        getFeflashPrice(quoteData.buypx.ToString(), reCode, listingDirection, queryEntrustNo);
                    }
                    else
                    {
                        getFeflashPrice(quoteData.sellpx.ToString(), reCode, listingDirection, queryEntrustNo);
                    }
                }
            }));
        }
        private void waitIsReturn()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(o =>
            {
                System.Threading.Thread.Sleep(3000);
                if (this.IsHandleCreated && this.IsDisposed == false)
                {
                    this.BeginInvoke(new Action(() => {
                        try
                        {
                            setFlashBtn(true);
                        }
                        catch
                        {
                        }
                    }));
                }
            }));
        }

        private void FrmListingDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnFresh_Click(null, null);
            }
            else if(e.KeyCode == Keys.Enter)
            {
                btnBatchDelist.Focus();
                btnBatchDelist_Click(null, null);
            }
        }

         

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                AddIns_Global_View.GlobalData.PiLiangZhaiIsLstBuyAnonymous = "Y";
            }
            else
            {
                AddIns_Global_View.GlobalData.PiLiangZhaiIsLstBuyAnonymous = "N";
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            checkBox1.Checked = false;
            AddIns_Global_View.GlobalData.PiLiangZhaiIsLstBuyAnonymous = "N";
            tbEntrustNo.Text = "";
            AddIns_Global_View.GlobalData.guaPaiEntrustNo = "";
            panel2.Visible = isBaiMingDan;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (getFeflashPrice != null)
            {
                AddIns_Global_View.GlobalData.guaPaiEntrustNo = tbEntrustNo.Text;
                getFeflashPrice(rePrice.ToString(), reCode, listingDirection, AddIns_Global_View.GlobalData.guaPaiEntrustNo);
            }
        }

        private void FrmListingDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            tbEntrustNo.Text = "";
            AddIns_Global_View.GlobalData.guaPaiEntrustNo = "";
        }

         
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListingDetail));
            this.pnlListingDetail = new System.Windows.Forms.Panel();
            this.dgvListingDetail = new DevExpress.XtraGrid.GridControl();
            this.dgvListingDetailView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repBtnEdtDelist = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repBtnChkDelist = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnFresh = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton1 = new Alnonex.Framework.HSControls.hsButton();
            this.btnBatchDelist = new Alnonex.Framework.HSControls.hsButton();
            this.btnAllCheck = new Alnonex.Framework.HSControls.hsButton();
            this.btnInverse = new Alnonex.Framework.HSControls.hsButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.tbEntrustNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlListingDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListingDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListingDetailView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnEdtDelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnChkDelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlListingDetail
            // 
            this.pnlListingDetail.Controls.Add(this.dgvListingDetail);
            this.pnlListingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListingDetail.Location = new System.Drawing.Point(0, 33);
            this.pnlListingDetail.Name = "pnlListingDetail";
            this.pnlListingDetail.Size = new System.Drawing.Size(499, 171);
            this.pnlListingDetail.TabIndex = 0;
            // 
            // dgvListingDetail
            // 
            this.dgvListingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListingDetail.Location = new System.Drawing.Point(0, 0);
            this.dgvListingDetail.MainView = this.dgvListingDetailView;
            this.dgvListingDetail.Name = "dgvListingDetail";
            this.dgvListingDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repBtnEdtDelist,
            this.repCheckEdit});
            this.dgvListingDetail.Size = new System.Drawing.Size(499, 171);
            this.dgvListingDetail.TabIndex = 13;
            this.dgvListingDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvListingDetailView});
            // 
            // dgvListingDetailView
            // 
            this.dgvListingDetailView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvListingDetailView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvListingDetailView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvListingDetailView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvListingDetailView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvListingDetailView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvListingDetailView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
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
            this.dgvListingDetailView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            this.dgvListingDetailView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvListingDetailView_MouseDown);
            // 
            // repBtnEdtDelist
            // 
            this.repBtnEdtDelist.AutoHeight = false;
            this.repBtnEdtDelist.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repBtnEdtDelist.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "摘单", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.repBtnEdtDelist.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repBtnEdtDelist.HideSelection = false;
            this.repBtnEdtDelist.Name = "repBtnEdtDelist";
            this.repBtnEdtDelist.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repBtnEdtDelist.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repBtnEdtDelist_ButtonClick_1);
            this.repBtnEdtDelist.Click += new System.EventHandler(this.repBtnEdtDelist_Click);
            // 
            // repCheckEdit
            // 
            this.repCheckEdit.AutoHeight = false;
            this.repCheckEdit.Caption = "Check";
            this.repCheckEdit.Name = "repCheckEdit";
            this.repCheckEdit.CheckedChanged += new System.EventHandler(this.repCheckEdit_CheckedChanged);
            // 
            // repBtnChkDelist
            // 
            this.repBtnChkDelist.AutoHeight = false;
            this.repBtnChkDelist.Caption = "选择";
            this.repBtnChkDelist.Name = "repBtnChkDelist";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "摘牌", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit2.HideSelection = false;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "下单", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.repositoryItemButtonEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit3.HideSelection = false;
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonEdit4
            // 
            this.repositoryItemButtonEdit4.AutoHeight = false;
            this.repositoryItemButtonEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "下单", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.repositoryItemButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemButtonEdit4.HideSelection = false;
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemButtonEdit4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.btnFresh);
            this.panel1.Controls.Add(this.hsButton1);
            this.panel1.Controls.Add(this.btnBatchDelist);
            this.panel1.Controls.Add(this.btnAllCheck);
            this.panel1.Controls.Add(this.btnInverse);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(499, 37);
            this.panel1.TabIndex = 7;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.checkBox1.ForeColor = System.Drawing.Color.Red;
            this.checkBox1.Location = new System.Drawing.Point(270, 11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "匿名";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnFresh
            // 
            this.btnFresh.BackColor = System.Drawing.Color.Transparent;
            this.btnFresh.CustomTheme = false;
            this.btnFresh.FlatAppearance.BorderSize = 0;
            this.btnFresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFresh.Location = new System.Drawing.Point(198, 7);
            this.btnFresh.Name = "btnFresh";
            this.btnFresh.Size = new System.Drawing.Size(58, 23);
            this.btnFresh.TabIndex = 12;
            this.btnFresh.Text = "刷新F5";
            this.btnFresh.UseVisualStyleBackColor = false;
            this.btnFresh.Click += new System.EventHandler(this.btnFresh_Click);
            this.btnFresh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            // 
            // hsButton1
            // 
            this.hsButton1.BackColor = System.Drawing.Color.Transparent;
            this.hsButton1.CustomTheme = false;
            this.hsButton1.FlatAppearance.BorderSize = 0;
            this.hsButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hsButton1.Location = new System.Drawing.Point(120, 7);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new System.Drawing.Size(65, 23);
            this.hsButton1.TabIndex = 9;
            this.hsButton1.Text = "清空选择";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new System.EventHandler(this.btnAllCancel_Click);
            this.hsButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            // 
            // btnBatchDelist
            // 
            this.btnBatchDelist.BackColor = System.Drawing.Color.Transparent;
            this.btnBatchDelist.CustomTheme = false;
            this.btnBatchDelist.FlatAppearance.BorderSize = 0;
            this.btnBatchDelist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatchDelist.Location = new System.Drawing.Point(324, 7);
            this.btnBatchDelist.Name = "btnBatchDelist";
            this.btnBatchDelist.Size = new System.Drawing.Size(80, 23);
            this.btnBatchDelist.TabIndex = 11;
            this.btnBatchDelist.Text = "批量摘牌";
            this.btnBatchDelist.UseVisualStyleBackColor = false;
            this.btnBatchDelist.Click += new System.EventHandler(this.btnBatchDelist_Click);
            this.btnBatchDelist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            // 
            // btnAllCheck
            // 
            this.btnAllCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnAllCheck.CustomTheme = false;
            this.btnAllCheck.FlatAppearance.BorderSize = 0;
            this.btnAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllCheck.Location = new System.Drawing.Point(6, 7);
            this.btnAllCheck.Name = "btnAllCheck";
            this.btnAllCheck.Size = new System.Drawing.Size(47, 23);
            this.btnAllCheck.TabIndex = 7;
            this.btnAllCheck.Text = "全选";
            this.btnAllCheck.UseVisualStyleBackColor = false;
            this.btnAllCheck.Click += new System.EventHandler(this.btnAllCheck_Click);
            this.btnAllCheck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            // 
            // btnInverse
            // 
            this.btnInverse.BackColor = System.Drawing.Color.Transparent;
            this.btnInverse.CustomTheme = false;
            this.btnInverse.FlatAppearance.BorderSize = 0;
            this.btnInverse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInverse.Location = new System.Drawing.Point(59, 7);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(53, 23);
            this.btnInverse.TabIndex = 8;
            this.btnInverse.Text = "反选";
            this.btnInverse.UseVisualStyleBackColor = false;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            this.btnInverse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.tbEntrustNo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(499, 33);
            this.panel2.TabIndex = 14;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(181, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(47, 20);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tbEntrustNo
            // 
            this.tbEntrustNo.Location = new System.Drawing.Point(75, 7);
            this.tbEntrustNo.Name = "tbEntrustNo";
            this.tbEntrustNo.Size = new System.Drawing.Size(100, 21);
            this.tbEntrustNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "委托编号:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmListingDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 241);
            this.Controls.Add(this.pnlListingDetail);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListingDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "摘牌";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmListingDetail_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListingDetail_KeyDown);
            this.pnlListingDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListingDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListingDetailView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnEdtDelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnChkDelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion
    }
}
