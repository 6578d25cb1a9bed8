/*
 * Shows items up for a holder vote in a grid and turns the user's clicks into agree, disagree or
 * abstain votes, sent to a delegate the host supplies. A click on one of the three button columns,
 * or a press of one of their buttons, leads to touPiaoBiaoJue. That method reads the row's raw
 * status and otc_code and calls codeVote with the code and a flag of "0", "1" or "2". The host
 * must call addBtnColumnVoteOprTY after the data columns exist, because the click mapping assumes
 * the three buttons are the last columns. Date and status cells are reformatted for display only,
 * and the query button is forwarded unchanged to the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.HSControls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Panel listing items up for a holder vote. The host must assign codeVote and
    /// btnCodeDelitingQueryEventHandler, because this control only forwards to them.
    /// </summary>
    public class UCVote : UserControl
    {
        #region 实例属性
        /// <summary>
        /// Receives the row's otc_code text and the flag string. Since this is a plain field,
        /// assigning it with "=" replaces any delegate set before.
        /// </summary>
        public codeVoteDelegate codeVote;
        /// <summary>
        /// Receives the query button's own sender and arguments unchanged. Being a field rather
        /// than an event, outside code can also invoke or clear it.
        /// </summary>
        public EventHandler btnCodeDelitingQueryEventHandler;
        /// <summary>
        /// 商品表决
        /// </summary>
        public hsPanel PanelTouPiaoBiaoJue
        {
            get { return hsPanelTouPiaoBiaoJue; }
            // Swapping the panel only changes this reference. The old panel stays in Controls with
            // its layout.
            set { hsPanelTouPiaoBiaoJue = value; }
        }
        public DevExpress.XtraGrid.GridControl DgvTouPiaoBiaoJue
        {
            // Setting a new grid does not move the handlers or repository items
            // InitializeComponent attached to the old one.
            get { return dgvTouPiaoBiaoJue; }
            set { dgvTouPiaoBiaoJue = value; }
        }
        public GridView DgvTouPiaoBiaoJueView
        {
            // The button handlers read this field, but the MouseDown and CustomColumnDisplayText
            // handlers stay on the designer's view. Replacing the view therefore splits click
            // handling between two views.
            get { return dgvTouPiaoBiaoJueView; }
            set { dgvTouPiaoBiaoJueView = value; }
        }
        public hsLabelTextBox HsLabelTBCode
        {
            // The code box is exposed for the host's query handler. Nothing in this control reads
            // its text.
            get { return hsLabelTBCode; }
            set { hsLabelTBCode = value; }
        }
        #endregion


        public UCVote()
        {
            InitializeComponent();

            // This runs after InitializeComponent so it replaces the "hsLabel1" placeholder the
            // designer sets.
            hsLabelTBCode.LabelText = string.Format("{0}代码", GlobalData.productName);
        }

        /// <summary>
        /// The disagree button casts flag "1" for the first selected row. That row may differ from
        /// the row whose button was drawn.
        /// </summary>
        private void repositoryItemButtonEdit8_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (this.dgvTouPiaoBiaoJueView.RowCount > 0)
            {
                // The RowCount check keeps GetSelectedRows()[0] from being read on an empty grid.
                this.touPiaoBiaoJue(this.dgvTouPiaoBiaoJueView.GetSelectedRows()[0], "1");
            }
        }

        /// <summary>
        /// The abstain button casts flag "2" for the first selected row.
        /// </summary>
        private void repositoryItemButtonEdit9_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (this.dgvTouPiaoBiaoJueView.RowCount > 0)
            {
                this.touPiaoBiaoJue(this.dgvTouPiaoBiaoJueView.GetSelectedRows()[0], "2");
            }
        }

        /// <summary>
        /// Only the shown text changes here. The raw begin_date, end_date and status values stay in
        /// the row, so sorting and the status check in touPiaoBiaoJue still see the raw codes.
        /// </summary>
        private void dgvTouPiaoBiaoJueView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "begin_date")
            {
                // Convert.ToString turns a null or DBNull value into an empty string before
                // dealDate sees it. A cell with no date therefore never throws here.
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "status")
            {
                // The raw code, such as "1", is mapped to a label for display. The underlying cell
                // value is left unchanged.
                e.DisplayText = TradeDataDic.getVoteStatus(Convert.ToString(e.Value));
            }
        }

        /// <summary>
        /// Casts a vote for the row at the given handle. The flag is "0" for agree, "1" for
        /// disagree and "2" for abstain.
        /// </summary>
        private void touPiaoBiaoJue(int index, string flag)
        {
            DataRow dr = this.dgvTouPiaoBiaoJueView.GetDataRow(index);
            // A handle with no data row behind it is ignored without any notice.
            if (dr == null)
            {
                return;
            }
            // string.Equals compares ordinally, so values like " 1" or "01" are refused just like
            // any other status.
            string status = Convert.ToString(dr["status"]);
            // Only rows with raw status "1" accept a vote. Every other status, including an empty
            // one, shows the refusal tip.
            if (!status.Equals("1"))
            {
                GlobalData.showTip("该" + GlobalData.productName + "不允许表决！");
                return;
            }
            // A DBNull code becomes an empty string and is still passed to codeVote.
            string code = Convert.ToString(dr["otc_code"]);
            // Any exception from codeVote is shown to the user as a tip. An unassigned codeVote
            // ends the same way.
            try
            {
                // codeVote runs synchronously on the UI thread. Any refresh of the grid after a
                // vote is left to the delegate.
                codeVote(code, flag);
            }
            catch (Exception ex)
            {
                GlobalData.showTip("表决失败：" + ex.Message);
            }
        }

        /// <summary>
        /// A single left click on one of the last three columns casts a vote for the row under the
        /// pointer. With 10 columns, indexes 7, 8 and 9 map to agree, disagree and abstain. This
        /// only holds while the three button columns are appended last by addBtnColumnVoteOprTY and
        /// column moving stays disabled.
        /// </summary>
        private void dgvTouPiaoBiaoJueView_MouseDown(object sender, MouseEventArgs e)
        {
            // CalcHitInfo expects view client coordinates, which is what MouseDown on the view
            // supplies.
            GridHitInfo info = this.dgvTouPiaoBiaoJueView.CalcHitInfo(new Point(e.X, e.Y));
            // The count is read on every click, so the mapping follows columns added at any time.
            // For example, 7 data columns plus 3 buttons give 10, so 7, 8 and 9 are the button
            // indexes.
            int num = this.dgvTouPiaoBiaoJueView.Columns.Count;
            // Right clicks and double clicks fall through with no vote, so a double click cannot
            // cast two votes through this path.
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 1))
            {
                if (info.Column != null)
                {
                    // AbsoluteIndex is the position in the Columns collection and counts hidden
                    // columns too. A hidden column added after the buttons would therefore shift
                    // the mapping.
                    if (info.Column.AbsoluteIndex == (num - 3))
                    {
                        // A negative handle means the click was on a header, group row or empty
                        // space, so no vote is cast.
                        if (info.RowHandle >= 0)
                        {
                            this.touPiaoBiaoJue(info.RowHandle, "0");
                        }
                    }
                    else if (info.Column.AbsoluteIndex == (num - 2))
                    {
                        if (info.RowHandle >= 0)
                        {
                            this.touPiaoBiaoJue(info.RowHandle, "1");
                        }
                    }
                    else if (info.Column.AbsoluteIndex == (num - 1))
                    {
                        if (info.RowHandle >= 0)
                        {
                            this.touPiaoBiaoJue(info.RowHandle, "2");
                        }
                    }
                    else if (info.Column.AbsoluteIndex == 0)
                    {
                        // The first column has no vote action; a click there ends the handler the
                        // same way whether or not it hits a data row.
                        if (info.RowHandle < 0)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The agree button casts flag "0" for the first selected row.
        /// </summary>
        private void repositoryItemButtonEdit7_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (this.dgvTouPiaoBiaoJueView.RowCount > 0)
            {
                // Like the other two buttons, this votes for the selected row, not necessarily the
                // row under the pointer.
                this.touPiaoBiaoJue(this.dgvTouPiaoBiaoJueView.GetSelectedRows()[0], "0");
            }
        }

        /// <summary>
        /// 添加同意﹑不同意﹑弃权按钮
        /// </summary>
        /// <param name="gridView"></param>
        public void addBtnColumnVoteOprTY(GridView gridView)
        {

            // The field name is empty, so the column is unbound and only hosts the button. The add
            // order of agree, disagree, abstain must match the column-index mapping in the
            // MouseDown handler. Calling this method again appends three more columns, so the last
            // three would then be the new ones.
            DevExpress.XtraGrid.Columns.GridColumn columnBtnVoteTY = new DevExpress.XtraGrid.Columns.GridColumn();
            columnBtnVoteTY.FieldName = "";
            columnBtnVoteTY.ColumnEdit = this.repositoryItemButtonEdit7;
            columnBtnVoteTY.AppearanceHeader.Options.UseTextOptions = true;
            columnBtnVoteTY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            // The view sets ColumnAutoWidth to false, so these fixed widths are kept and a wide
            // grid scrolls horizontally.
            columnBtnVoteTY.Width = 77;
            columnBtnVoteTY.OptionsColumn.AllowEdit = true;
            columnBtnVoteTY.Visible = true;
            // Columns.Add gives the new column the next AbsoluteIndex, which makes agree third
            // from last once all three are added.
            gridView.Columns.Add(columnBtnVoteTY);

            DevExpress.XtraGrid.Columns.GridColumn columnBtnVoteBTY = new DevExpress.XtraGrid.Columns.GridColumn();
            columnBtnVoteBTY.FieldName = "";
            columnBtnVoteBTY.ColumnEdit = this.repositoryItemButtonEdit8;
            columnBtnVoteBTY.AppearanceHeader.Options.UseTextOptions = true;
            columnBtnVoteBTY.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            columnBtnVoteBTY.Width = 77;
            columnBtnVoteBTY.OptionsColumn.AllowEdit = true;
            columnBtnVoteBTY.Visible = true;
            // The disagree column becomes second from last, matching flag "1" in MouseDown.
            gridView.Columns.Add(columnBtnVoteBTY);

            DevExpress.XtraGrid.Columns.GridColumn columnBtnVoteQQ = new DevExpress.XtraGrid.Columns.GridColumn();
            columnBtnVoteQQ.FieldName = "";
            columnBtnVoteQQ.ColumnEdit = this.repositoryItemButtonEdit9;
            columnBtnVoteQQ.AppearanceHeader.Options.UseTextOptions = true;
            columnBtnVoteQQ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            columnBtnVoteQQ.Width = 77;
            columnBtnVoteQQ.OptionsColumn.AllowEdit = true;
            columnBtnVoteQQ.Visible = true;
            // The abstain column is added last, matching index num - 1 and flag "2".
            gridView.Columns.Add(columnBtnVoteQQ);
        }

        private void btnCodeDelitingQuery_Click(object sender, EventArgs e)
        {
            // The query is handled entirely by the host. If no handler is assigned, this call
            // throws.
            btnCodeDelitingQueryEventHandler(sender, e);
        }


        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here. Child controls
            // are released through base.Dispose instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.hsPanelTouPiaoBiaoJue = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel92 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel93 = new Alnonex.Framework.HSControls.hsPanel();
            this.dgvTouPiaoBiaoJue = new DevExpress.XtraGrid.GridControl();
            this.dgvTouPiaoBiaoJueView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.hsPanel95 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabelTBCode = new Alnonex.Framework.HSControls.hsLabelTextBox();
            this.btnCodeDelitingQuery = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanelTouPiaoBiaoJue.SuspendLayout();
            this.hsPanel92.SuspendLayout();
            this.hsPanel93.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoJue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoJueView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit9)).BeginInit();
            this.hsPanel95.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelTouPiaoBiaoJue
            // 
            this.hsPanelTouPiaoBiaoJue.Controls.Add(this.hsPanel92);
            this.hsPanelTouPiaoBiaoJue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelTouPiaoBiaoJue.Location = new System.Drawing.Point(0, 0);
            this.hsPanelTouPiaoBiaoJue.Name = "hsPanelTouPiaoBiaoJue";
            this.hsPanelTouPiaoBiaoJue.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTouPiaoBiaoJue.TabIndex = 35;
            // 
            // hsPanel92
            // 
            this.hsPanel92.Controls.Add(this.hsPanel93);
            this.hsPanel92.Controls.Add(this.hsPanel95);
            this.hsPanel92.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel92.Location = new System.Drawing.Point(0, 0);
            this.hsPanel92.Name = "hsPanel92";
            this.hsPanel92.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel92.TabIndex = 1;
            // 
            // hsPanel93
            // 
            this.hsPanel93.Controls.Add(this.dgvTouPiaoBiaoJue);
            this.hsPanel93.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel93.Location = new System.Drawing.Point(0, 42);
            this.hsPanel93.Name = "hsPanel93";
            this.hsPanel93.Size = new System.Drawing.Size(1325, 185);
            this.hsPanel93.TabIndex = 1;
            // 
            // dgvTouPiaoBiaoJue
            // 
            this.dgvTouPiaoBiaoJue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTouPiaoBiaoJue.Location = new System.Drawing.Point(0, 0);
            this.dgvTouPiaoBiaoJue.MainView = this.dgvTouPiaoBiaoJueView;
            this.dgvTouPiaoBiaoJue.Name = "dgvTouPiaoBiaoJue";
            this.dgvTouPiaoBiaoJue.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit7,
            this.repositoryItemButtonEdit8,
            this.repositoryItemButtonEdit9});
            this.dgvTouPiaoBiaoJue.Size = new System.Drawing.Size(1325, 185);
            this.dgvTouPiaoBiaoJue.TabIndex = 2;
            this.dgvTouPiaoBiaoJue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvTouPiaoBiaoJueView});
            // 
            // dgvTouPiaoBiaoJueView
            // 
            this.dgvTouPiaoBiaoJueView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgvTouPiaoBiaoJueView.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoJueView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvTouPiaoBiaoJueView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoJueView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.dgvTouPiaoBiaoJueView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoJueView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvTouPiaoBiaoJueView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoJueView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.dgvTouPiaoBiaoJueView.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoJueView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(207)))), ((int)(((byte)(232)))));
            this.dgvTouPiaoBiaoJueView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvTouPiaoBiaoJueView.ColumnPanelRowHeight = 26;
            this.dgvTouPiaoBiaoJueView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dgvTouPiaoBiaoJueView.GridControl = this.dgvTouPiaoBiaoJue;
            this.dgvTouPiaoBiaoJueView.GroupRowHeight = 23;
            this.dgvTouPiaoBiaoJueView.Name = "dgvTouPiaoBiaoJueView";
            this.dgvTouPiaoBiaoJueView.OptionsBehavior.Editable = false;
            this.dgvTouPiaoBiaoJueView.OptionsCustomization.AllowColumnMoving = false;
            this.dgvTouPiaoBiaoJueView.OptionsMenu.EnableColumnMenu = false;
            this.dgvTouPiaoBiaoJueView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvTouPiaoBiaoJueView.OptionsView.ColumnAutoWidth = false;
            this.dgvTouPiaoBiaoJueView.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvTouPiaoBiaoJueView.OptionsView.EnableAppearanceOddRow = true;
            this.dgvTouPiaoBiaoJueView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvTouPiaoBiaoJueView.OptionsView.ShowGroupPanel = false;
            this.dgvTouPiaoBiaoJueView.OptionsView.ShowIndicator = false;
            this.dgvTouPiaoBiaoJueView.RowHeight = 23;
            this.dgvTouPiaoBiaoJueView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dgvTouPiaoBiaoJueView_CustomColumnDisplayText);
            this.dgvTouPiaoBiaoJueView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTouPiaoBiaoJueView_MouseDown);
            // 
            // repositoryItemButtonEdit7
            // 
            this.repositoryItemButtonEdit7.AutoHeight = false;
            this.repositoryItemButtonEdit7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "同意", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit7.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit7.HideSelection = false;
            this.repositoryItemButtonEdit7.Name = "repositoryItemButtonEdit7";
            this.repositoryItemButtonEdit7.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit7.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit7_ButtonClick);
            // 
            // repositoryItemButtonEdit8
            // 
            this.repositoryItemButtonEdit8.AutoHeight = false;
            this.repositoryItemButtonEdit8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "不同意", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repositoryItemButtonEdit8.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit8.HideSelection = false;
            this.repositoryItemButtonEdit8.Name = "repositoryItemButtonEdit8";
            this.repositoryItemButtonEdit8.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit8.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit8_ButtonClick);
            // 
            // repositoryItemButtonEdit9
            // 
            this.repositoryItemButtonEdit9.AutoHeight = false;
            this.repositoryItemButtonEdit9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "弃权", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.repositoryItemButtonEdit9.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit9.HideSelection = false;
            this.repositoryItemButtonEdit9.Name = "repositoryItemButtonEdit9";
            this.repositoryItemButtonEdit9.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit9.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit9_ButtonClick);
            // 
            // hsPanel95
            // 
            this.hsPanel95.Controls.Add(this.hsLabelTBCode);
            this.hsPanel95.Controls.Add(this.btnCodeDelitingQuery);
            this.hsPanel95.Dock = System.Windows.Forms.DockStyle.Top;
            this.hsPanel95.Location = new System.Drawing.Point(0, 0);
            this.hsPanel95.Name = "hsPanel95";
            this.hsPanel95.Size = new System.Drawing.Size(1325, 42);
            this.hsPanel95.TabIndex = 0;
            // 
            // hsLabelTBCode
            // 
            this.hsLabelTBCode.LabelText = "hsLabel1";
            this.hsLabelTBCode.Location = new System.Drawing.Point(21, 10);
            this.hsLabelTBCode.Name = "hsLabelTBCode";
            this.hsLabelTBCode.Size = new System.Drawing.Size(178, 21);
            this.hsLabelTBCode.TabIndex = 61;
            // 
            // btnCodeDelitingQuery
            // 
            this.btnCodeDelitingQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnCodeDelitingQuery.CustomTheme = false;
            this.btnCodeDelitingQuery.Location = new System.Drawing.Point(214, 9);
            this.btnCodeDelitingQuery.Name = "btnCodeDelitingQuery";
            this.btnCodeDelitingQuery.Size = new System.Drawing.Size(57, 23);
            this.btnCodeDelitingQuery.TabIndex = 2;
            this.btnCodeDelitingQuery.Text = "查询";
            this.btnCodeDelitingQuery.UseVisualStyleBackColor = false;
            this.btnCodeDelitingQuery.Click += new System.EventHandler(this.btnCodeDelitingQuery_Click);
            // 
            // UCVote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelTouPiaoBiaoJue);
            this.Name = "UCVote";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelTouPiaoBiaoJue.ResumeLayout(false);
            this.hsPanel92.ResumeLayout(false);
            this.hsPanel93.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoJue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTouPiaoBiaoJueView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit9)).EndInit();
            this.hsPanel95.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Alnonex.Framework.HSControls.hsPanel hsPanelTouPiaoBiaoJue;
        private Alnonex.Framework.HSControls.hsPanel hsPanel92;
        private Alnonex.Framework.HSControls.hsPanel hsPanel93;
        private DevExpress.XtraGrid.GridControl dgvTouPiaoBiaoJue;
        /// <summary>
        /// The single view registered with the grid; both MouseDown voting and display formatting
        /// are attached to it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView dgvTouPiaoBiaoJueView;
        /// <summary>
        /// Holds the agree button, text 同意. It is bound to the first appended column and flag "0".
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit7;
        /// <summary>
        /// Holds the disagree button, text 不同意. It is bound to the second appended column and flag
        /// "1".
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit8;
        /// <summary>
        /// Holds the abstain button, text 弃权. It is bound to the last appended column and flag "2".
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit9;
        private Alnonex.Framework.HSControls.hsPanel hsPanel95;
        /// <summary>
        /// The constructor overwrites its designer label with the product name followed by 代码.
        /// </summary>
        private Alnonex.Framework.HSControls.hsLabelTextBox hsLabelTBCode;
        /// <summary>
        /// Its Click event is only forwarded to btnCodeDelitingQueryEventHandler.
        /// </summary>
        private Alnonex.Framework.HSControls.hsButton btnCodeDelitingQuery;
    }
}
