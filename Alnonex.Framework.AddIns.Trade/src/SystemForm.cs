/*
 * Runs a borderless settings dialog with a left navigation column. Each navigation label shows one
 * of five stacked panels (system, shortcut list, shortcut buttons, password, normal trade) and
 * loads that panel's values from GlobalData.tradeSystemPara. On confirm, hsButton1_Click checks
 * which panel is visible, writes back only that panel's values, and persists them through
 * tradeBizUnity. Shortcut editing works on a DataTable bound to the grid: opening the tab rebuilds
 * the table from Pdic, a click in the third column edits one row through functionForm, and confirm
 * rejects duplicate keys before rebuilding Pdic from the table. Public flags record which panels
 * were opened or confirmed, and mouse handlers on the form surface let the frameless window be
 * dragged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIn.WinForms;

using AddIns_Global_View;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 系统设置窗口
    /// </summary>
    public partial class SystemForm : Form
    {
        #region 变量

        /// <summary>
        /// 是否行情联动交易单击了右键快捷
        /// </summary>
        public bool isClickTradeKuaiJie = false;

        /// <summary>
        /// 是否行情联动交易单击了右键面板
        /// </summary>
        public bool isClickTradePanel = false;

        /// <summary>
        /// 是否行情联动交易单击了快捷按钮
        /// </summary>
        public bool isClickButtonPanel = false;

        /// <summary>
        /// 是否在系统面板中确认了设置
        /// </summary>
        public bool isClickSystemPanel = false;

        /// <summary>
        /// 记录之前的刷新时间
        /// </summary>
        private int beforeFreshTime = 0;

        /// <summary>
        /// 记录之前的锁屏时间
        /// </summary>
        private int beforeLockTime = 0;

        #endregion

        /// <summary>
        /// 初始化系统设置
        /// </summary>
        public SystemForm()
        {
            // Builds the designer controls with their default states. Loading values and choosing
            // the visible panel happen later, in OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //初始化系统参数
            this.initSystemParamForm();

            //设置选中状态
            hsLabel1_Click(null, null);

            //锁屏时间
            if (GlobalData.tradeSystemPara.lockTime == 0)
            {
                // Stored lockTime 0 means locking is off. hsLabel1_Click has already put 0 into
                // NElockTime, so clearing the checkbox (designer default is checked) fires
                // isCheckLockTime_CheckedChanged, which stores 0 in beforeLockTime. For a nonzero
                // value such as 300, the box is already checked, so no event fires and the editor
                // keeps 300.
                isCheckLockTime.Checked = false;
                NElockTime.Enabled = false;
            }
            else
            {
                isCheckLockTime.Checked = true;
                NElockTime.Enabled = true;
            }

            //刷新时间
            if (GlobalData.tradeSystemPara.freshTime == 0)
            {
                // Same pattern as the lock time. isCheckFreshTime is hidden in the designer, so
                // these lines are the only place in this file that change its state.
                isCheckFreshTime.Checked = false;
                NEAutoFresh.Enabled = false;
            }
            else
            {
                isCheckFreshTime.Checked = true;
                NEAutoFresh.Enabled = true;
            }
            //系统设置 list-box添加快捷按钮
            string itemName = "";
            // With no buttonList, the checked list box stays empty and the button tab has nothing
            // to select.
            if (GlobalData.tradeSystemPara.buttonList == null)
            {

            }
            else
            {
                // Index i below is used both to add and to check items, so the list must start
                // empty for the two to line up.
                if (CLBAllColumnName.Items.Count > 0)
                {
                    CLBAllColumnName.Items.Clear();
                }
                // When GlobalData.isClearAmount is set, the clear-after-order option is shown but
                // cannot be changed.
                if (GlobalData.isClearAmount)
                {
                    this.hsCheckBox1.Enabled = false;
                }

                for (int i = 0; i < GlobalData.tradeSystemPara.buttonList.Count; i++)
                {
                    //自适应列名
                    itemName = GlobalData.tradeSystemPara.buttonList[i];
                    CLBAllColumnName.Items.Add(itemName);
                    // Items found in buttonSelectList start checked. An item in buttonSelectList
                    // that is absent from buttonList is simply not shown.
                    if (GlobalData.tradeSystemPara.buttonSelectList.Contains(itemName))
                    {
                        CLBAllColumnName.SetItemChecked(i, true);
                    }
                }
            }
            // base.OnLoad runs last, so any Load subscribers see controls that are already filled.
            base.OnLoad(e);
        }

        /// <summary>
        /// 初始化系统参数
        /// </summary>
        private void initSystemParamForm()
        {
            //获取系统参数
            AddIns_Global_View.GlobalData.tradeBizUnity.getSystemParam();

            //退出是否显示提示
            if (GlobalData.tradeSystemPara.isExitTip)
            {
                // Maps the exit-tip setting onto the nullable IsHideSystemInNotify: null when the
                // tip is on, false when it is off. systemExitTip_CheckedChanged applies the same
                // mapping when the box is toggled.
                AddInUtility.IsHideSystemInNotify = null;
            }
            else
            {
                AddInUtility.IsHideSystemInNotify = false;
            }
        }

        /// <summary>
        /// 左右滑动Panel，画线（重绘控件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsPanel3_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray border around the navigation panel on every repaint.
            ControlPaint.DrawBorder(e.Graphics, hsPanel3.ClientRectangle,
            Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(201, 201, 201), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 系统按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsLabel1_Click(object sender, EventArgs e)
        {
            // Every navigation handler follows this pattern: highlight its own label, make the
            // other labels transparent, then show exactly one content panel.
            hsLabel1.BackColor = Color.FromArgb(182, 202, 234);
            hsLabel12.BackColor = Color.Transparent;
            hsLabel2.BackColor = Color.Transparent;
            hsLabel4.BackColor = Color.Transparent;
            hsLabel8.BackColor = Color.Transparent;

            // Only one content panel is visible at a time. hsButton1_Click relies on Visible to
            // decide which settings to save.
            hsPanelPassword.Visible = false;
            hsPanelSystem.Visible = true;
            hsPanelNormalTrade.Visible = false;
            hsPanelShortcuts.Visible = false;
            hsPanelbutton.Visible = false;
            // Values are reloaded from tradeSystemPara on every visit to this tab, so edits made
            // here and not confirmed are lost when switching away and back.
            NElockTime.Value = Convert.ToInt32(GlobalData.tradeSystemPara.lockTime);

            NEAutoFresh.Value = Convert.ToInt32(GlobalData.tradeSystemPara.freshTime);
            NEPaoMaDengTime.Value = Convert.ToInt32(GlobalData.tradeSystemPara.paoMaDengTime);
            systemExitTip.Checked = GlobalData.tradeSystemPara.isExitTip;

            //是否允许行情联动交易
            cbQuoteTrade.Checked = GlobalData.tradeSystemPara.isQuoteTrade;
        }

        /// <summary>
        /// 快捷浏览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsLabel2_Click(object sender, EventArgs e)
        {
            hsLabel1.BackColor = Color.Transparent;
            hsLabel12.BackColor = Color.Transparent;
            hsLabel4.BackColor = Color.Transparent;
            hsLabel8.BackColor = Color.Transparent;
            hsLabel2.BackColor = Color.FromArgb(182, 202, 234);

            hsPanelPassword.Visible = false;
            hsPanelSystem.Visible = false;
            hsPanelbutton.Visible = false;
            hsPanelShortcuts.Visible = true;
            hsPanelNormalTrade.Visible = false;

            // Public flag that stays true once the shortcut tab has been opened in this dialog.
            isClickTradeKuaiJie = true;
            // The grid is rebuilt from Pdic on each visit, discarding any shortcut edits that were
            // not confirmed.
            initGridView();
        }

        //替换标题不同的表现形式
        private string getOtherName(string text)
        {
            // Replaces only the first keyword found, checked in the order buy, sell, cancel, hold,
            // order, deal. For example, a text containing both 买入 and 成交 gets only 买入 replaced
            // with the TRADEBtnTopBuy text.
            if (text.Contains("买入"))
            {
                text = text.Replace("买入", GlobalData.tradeBtnTopText["TRADEBtnTopBuy"]);
            }
            else if (text.Contains("卖出"))
            {
                text = text.Replace("卖出", GlobalData.tradeBtnTopText["TRADEBtnTopSell"]);
            }
            else if (text.Contains("撤单"))
            {
                text = text.Replace("撤单", GlobalData.tradeBtnTopText["TRADEBtnTopCancle"]);
            }
            else if (text.Contains("持仓"))
            {
                text = text.Replace("持仓", GlobalData.tradeBtnTopText["TRADEBtnTopHold"]);
            }
            else if (text.Contains("订单"))
            {
                text = text.Replace("订单", GlobalData.tradeBtnTopText["TRADEBtnTopOrder"]);
            }
            else if (text.Contains("成交"))
            {
                text = text.Replace("成交", GlobalData.tradeBtnTopText["TRADEBtnTopDeal"]);
            }
            // Text containing none of the keywords is returned unchanged.
            return text;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGridView()
        {
            // The table has two string columns: "function" holds the function name and "kuaijie"
            // holds the key text shown in the grid.
            DataTable function = new DataTable();

            DataColumn colFunction = new DataColumn();
            colFunction.DataType = System.Type.GetType("System.String");
            colFunction.ColumnName = "function";
            function.Columns.Add(colFunction);

            DataColumn colKuaiJie = new DataColumn();
            colKuaiJie.DataType = System.Type.GetType("System.String");
            colKuaiJie.ColumnName = "kuaijie";
            function.Columns.Add(colKuaiJie);

            DataRow dr = null;
            // One row per Pdic entry, in enumeration order. Row positions matter because
            // dgvFunctionView_MouseDown refuses edits by row handle.
            foreach (KeyValuePair<string, Keys> item in GlobalData.tradeBizUnity.Pdic)
            {
                dr = function.NewRow();
                dr["function"] = item.Key;
                // The Keys value is stored as display text. isExitEquValue and initTraDic turn
                // that text back into Keys with getKeyBoardStr.
                dr["kuaijie"] = GlobalData.tradeBizUnity.getInitKeyBoardStr(item.Value);

                function.Rows.Add(dr);
                dr = null;
            }

            // Grid columns are created only on the first visit; later visits just rebind a new
            // table.
            if (dgvFunctionView.Columns.Count == 0)
            {
                initDataGridView();
            }
            // Assigning a new table replaces the previous one, together with any pending edits in
            // it.
            this.dgvFunction.DataSource = function;
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        private void initDataGridView()
        {
            // FieldName must match the DataTable column name for the cell to show data.
            GridColumn col1 = new GridColumn();
            col1.Name = "function";
            col1.Caption = "功能";
            col1.FieldName = "function";
            col1.OptionsColumn.AllowEdit = false;
            col1.Visible = true;
            col1.AppearanceCell.Options.UseTextOptions = true;// 保证内容的布局样式与标题一致
            col1.AppearanceHeader.Options.UseTextOptions = true;
            col1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col1.Width = 150;
            dgvFunctionView.Columns.Add(col1);

            GridColumn col2 = new GridColumn();
            col2.Name = "kuaijie";
            col2.Caption = "快捷键";
            col2.FieldName = "kuaijie";
            col2.OptionsColumn.AllowEdit = false;
            col2.Visible = true;
            col2.AppearanceCell.Options.UseTextOptions = true;// 保证内容的布局样式与标题一致
            col2.AppearanceHeader.Options.UseTextOptions = true;
            col2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col2.Width = 100;
            dgvFunctionView.Columns.Add(col2);

            // The third column has no data field and only shows the "编辑" button editor. Its
            // AbsoluteIndex is 2, which dgvFunctionView_MouseDown tests for.
            GridColumn col3 = new GridColumn();
            col3.FieldName = "";
            // Clicks in this column are handled by hit-testing in dgvFunctionView_MouseDown.
            col3.ColumnEdit = repositoryItemButtonEdit1;
            col3.AppearanceHeader.Options.UseTextOptions = true;
            col3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col3.OptionsColumn.AllowEdit = true;
            col3.Visible = true;
            col2.Width = this.hsPanelShortcuts.Width - 245;
            dgvFunctionView.Columns.Add(col3);
        }

        /// <summary>
        /// 编辑列中button的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (dgvFunctionView.RowCount > 0)
            {
            }
        }

        /// <summary>
        /// 确定按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsButton1_Click(object sender, EventArgs e)
        {
            // Checks run in order: lock time, refresh time, marquee frequency. The first failure
            // shows a message and returns without saving or closing.
            if (hsPanelSystem.Visible)
            {
                // An enabled lock time of 0 is rejected, because 0 is the stored value that means
                // "disabled".
                if (isCheckLockTime.Checked && Convert.ToInt32(NElockTime.Value) == 0)
                {
                    MessageBox.Show("锁屏时间不能为0", "锁屏时间", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (isCheckFreshTime.Checked && Convert.ToInt32(NEAutoFresh.Value) < 30)
                {
                    //刷新时间计算进度条移动的时间间隔，当刷新时间为0时，进度条永远处于初始位置，不移动。
                    MessageBox.Show("刷新时间不能小于30", "刷新时间", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The marquee frequency always needs at least 10 milliseconds, whatever the
                // checkboxes say. For example, 5 is rejected.
                if (Convert.ToInt32(NEPaoMaDengTime.Value) < 10)
                {
                    MessageBox.Show("跑马灯频率不能小于10毫秒", "跑马灯频率", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Set only after all checks pass, right before the values are written.
                isClickSystemPanel = true;
                if (isCheckLockTime.Checked)
                {
                    GlobalData.tradeSystemPara.lockTime = Convert.ToInt32(NElockTime.Value);
                }
                else
                {
                    GlobalData.tradeSystemPara.lockTime = 0;
                }

                if (isCheckFreshTime.Checked)
                {
                    GlobalData.tradeSystemPara.freshTime = Convert.ToInt32(NEAutoFresh.Value);
                }
                else
                {
                    GlobalData.tradeSystemPara.freshTime = 0;
                }

                GlobalData.tradeSystemPara.isExitTip = systemExitTip.Checked;
                GlobalData.tradeSystemPara.isQuoteTrade = cbQuoteTrade.Checked;
                GlobalData.tradeSystemPara.paoMaDengTime = Convert.ToInt32(NEPaoMaDengTime.Value);
                // Writes the updated tradeSystemPara to persistent storage.
                GlobalData.tradeBizUnity.editSystemParamXML();
            }

            // The panels are mutually exclusive, so at most one of these save blocks runs per
            // confirm.
            if (hsPanelNormalTrade.Visible)  //普通交易操作参数配置
            {
                GlobalData.tradeSystemPara.isClearInfo = hsCheckBox1.Checked;
                GlobalData.tradeSystemPara.isCancleTip = hsCheckBox2.Checked;
                GlobalData.tradeSystemPara.isOperationTip = hsCheckBox3.Checked;
                GlobalData.tradeSystemPara.isAddSelfCheck = hsCheckBox4.Checked;
                GlobalData.tradeSystemPara.isDoubleClickHold = hsCheckBox5.Checked;
                GlobalData.tradeSystemPara.isUseKeyBoard = hsCheckBox6.Checked;
                GlobalData.tradeSystemPara.isJianYanUpAndDownPrice = hsCheckBox7.Checked;
                GlobalData.tradeSystemPara.isHoldZhuTui = hsCheckBox8.Checked;
                GlobalData.tradeSystemPara.isShowTradeDetail = hsCheckBox9.Checked;

                GlobalData.tradeBizUnity.editSystemParamXML();
            }
            // The selection is rebuilt from scratch from the checked items, in list order.
            if (hsPanelbutton.Visible)
            {
                isClickButtonPanel = true;
                // Created if missing so the Clear and Add calls below have a list to work on.
                if (GlobalData.tradeSystemPara.buttonSelectList == null)
                {
                    GlobalData.tradeSystemPara.buttonSelectList = new List<string>();
                }
                if (GlobalData.tradeSystemPara.buttonSelectList.Count > 0)
                {
                    GlobalData.tradeSystemPara.buttonSelectList.Clear();
                }
                //将btnlist转换为指定名称
                string columnName = "";
                List<string> clumnList = new List<string>();
                for (int i = 0; i < CLBAllColumnName.CheckedItems.Count; i++)
                {
                    // The list was just cleared, so this only skips a repeated checked item.
                    if (!GlobalData.tradeSystemPara.buttonSelectList.Contains(CLBAllColumnName.CheckedItems[i]))
                    {
                        columnName = CLBAllColumnName.CheckedItems[i] as string;
                        GlobalData.tradeSystemPara.buttonSelectList.Add(columnName);
                        //获取界面真正显示的btn名称
                        clumnList.Add(GlobalData.tradeBtnTopTextUn[columnName]);
                    }
                }
                // Persists the display names looked up through tradeBtnTopTextUn, while
                // buttonSelectList keeps the item names shown in the list box.
                editBtnToXML(clumnList);
            }
            if (hsPanelShortcuts.Visible)  //修改交易快捷键
            {
                // isExitEquValue returns true when there are no duplicates. On false it has
                // already shown a warning, and the dialog stays open.
                bool isExitEquVal = this.isExitEquValue();
                if (!isExitEquVal)
                {
                    //存在重复值
                    return;
                }
                else
                {
                    // Pdic is rebuilt from the edited table first, then persisted.
                    this.initTraDic();
                    GlobalData.tradeBizUnity.editTradeKuaiJieXML(GlobalData.tradeBizUnity.Pdic);
                }
            }
            // Reached only if no check returned early. Confirming from the password panel saves
            // nothing and still returns OK.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 快捷按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsLabel4_Click(object sender, EventArgs e)
        {
            // The button list keeps its check marks across tab switches, because it is filled once
            // in OnLoad and not reloaded here.
            hsLabel1.BackColor = Color.Transparent;
            hsLabel2.BackColor = Color.Transparent;
            hsLabel8.BackColor = Color.Transparent;
            hsLabel12.BackColor = Color.Transparent;
            hsLabel4.BackColor = Color.FromArgb(182, 202, 234);

            hsPanelPassword.Visible = false;
            hsPanelSystem.Visible = false;
            hsPanelShortcuts.Visible = false;
            hsPanelbutton.Visible = true;
            hsPanelNormalTrade.Visible = false;
        }

        /// <summary>
        /// 取消按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsButton2_Click(object sender, EventArgs e)
        {
            // Writes nothing back to tradeSystemPara. AddInUtility.IsHideSystemInNotify keeps any
            // value already set by systemExitTip_CheckedChanged.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 将快捷按钮保存到XML
        /// </summary>
        /// <param name="btnList"></param>
        private void editBtnToXML(List<string> btnList)
        {
            // Passes the display names to tradeBizUnity, which stores them.
            GlobalData.tradeBizUnity.editTradeBtnXML(btnList);
        }

        /// <summary>
        /// 是否全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAllCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box checks every item, and clearing it clears every item, including
            // items checked one by one earlier. Checking items individually does not update this
            // box.
            if (cbAllCheck.Checked)
            {
                for (int i = 0; i < CLBAllColumnName.Items.Count; i++)
                {
                    CLBAllColumnName.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < CLBAllColumnName.Items.Count; i++)
                {
                    CLBAllColumnName.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsLabel8_Click(object sender, EventArgs e)
        {
            // hsLabel8 is hidden in the designer. hsButton1_Click has no branch for the password
            // panel.
            hsLabel1.BackColor = Color.Transparent;
            hsLabel2.BackColor = Color.Transparent;
            hsLabel12.BackColor = Color.Transparent;
            hsLabel8.BackColor = Color.FromArgb(182, 202, 234);
            hsLabel4.BackColor = Color.Transparent;

            hsPanelPassword.Visible = true;
            hsPanelSystem.Visible = false;
            hsPanelShortcuts.Visible = false;
            hsPanelbutton.Visible = false;
            hsPanelNormalTrade.Visible = false;
        }

        /// <summary>
        /// Takes effect as soon as the box changes, before confirm. It also fires when
        /// hsLabel1_Click loads a true isExitTip, because the designer default is unchecked.
        /// </summary>
        private void systemExitTip_CheckedChanged(object sender, EventArgs e)
        {
            if (systemExitTip.Checked)
            {
                AddInUtility.IsHideSystemInNotify = null;
            }
            else
            {
                AddInUtility.IsHideSystemInNotify = false;
            }
        }

        /// <summary>
        /// Enter moves focus to the next control, the same as Tab.
        /// </summary>
        private void tbOldPassword_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void tbNewPassword_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Enter in the confirm-password box runs the confirm handler directly, which does not use
        /// its arguments.
        /// </summary>
        private void tbSurePassword_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                hsButton1_Click(null, null);
            }
        }

        private void SystemForm_Paint(object sender, PaintEventArgs e)
        {
            // Outer 1-pixel frame in GlobalData.backColor.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, rect,
            GlobalData.backColor, 1, ButtonBorderStyle.Solid,
            GlobalData.backColor, 1, ButtonBorderStyle.Solid,
            GlobalData.backColor, 1, ButtonBorderStyle.Solid,
            GlobalData.backColor, 1, ButtonBorderStyle.Solid);

            // Light gray band 7 pixels wide on the sides and bottom and 35 pixels on top, the top
            // band lying under the 37-pixel title panel.
            Rectangle rect1 = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            ControlPaint.DrawBorder(e.Graphics, rect1,
            Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid,
            Color.FromArgb(248, 248, 248), 35, ButtonBorderStyle.Solid,
            Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid,
            Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid);

            // Inner 1-pixel line. For a 518×330 form this rectangle starts at (7,34) and is
            // 503×283.
            Rectangle rect2 = new Rectangle(7, 34, this.Width - 15, this.Height - 47);
            ControlPaint.DrawBorder(e.Graphics, rect2,
            Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 关闭按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_Click(object sender, EventArgs e)
        {
            // Closes without assigning DialogResult and without saving.
            this.Close();
        }

        /// <summary>
        /// 最小化按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label1_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Holds the negated cursor offset inside the form at the time of the press.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量 
        /// <summary>
        /// True only between a left-button press and its release on the form surface.
        /// </summary>
        private bool leftFlag;//标签是否为左键 
        private void SystemForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: pressing at client point (20,10) stores (-20,-10). The form has no
                // border, so client and window coordinates coincide.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;//点击左键按下时标注为true; 
            }
        }
        private void SystemForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Continuing the example: a cursor at screen (500,300) moves the form to
                // (480,290), which keeps the grabbed point under the cursor.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void SystemForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Ends dragging, so later mouse moves no longer reposition the form.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        /// <summary>
        /// 是否启用锁屏锁屏时间选择框使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void isCheckLockTime_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking keeps the current value and shows 0; rechecking restores it. For example,
            // 120 becomes 0 and then 120 again. If locking was off at load, the kept value is 0,
            // and confirm rejects it until a value is entered.
            NElockTime.Enabled = isCheckLockTime.Checked;
            if (!isCheckLockTime.Checked)
            {
                beforeLockTime = Convert.ToInt32(NElockTime.Value);
                NElockTime.Value = decimal.Zero;
            }
            else
            {
                NElockTime.Value = beforeLockTime;
            }
        }

        /// <summary>
        /// 普通交易操作参数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsLabel12_Click(object sender, EventArgs e)
        {
            hsLabel1.BackColor = Color.Transparent;
            hsLabel2.BackColor = Color.Transparent;
            hsLabel8.BackColor = Color.Transparent;
            // The normal-trade tab is highlighted and all other labels are cleared.
            hsLabel12.BackColor = Color.FromArgb(182, 202, 234);
            hsLabel4.BackColor = Color.Transparent;

            hsPanelPassword.Visible = false;
            hsPanelSystem.Visible = false;
            hsPanelShortcuts.Visible = false;
            hsPanelbutton.Visible = false;
            hsPanelNormalTrade.Visible = true;      //添加

            //加载数据
            hsCheckBox1.Checked = GlobalData.tradeSystemPara.isClearInfo;
            // Each checkbox mirrors one tradeSystemPara flag, reloaded on every visit.
            // hsButton1_Click writes them back in the same pairing.
            hsCheckBox2.Checked = GlobalData.tradeSystemPara.isCancleTip;
            hsCheckBox3.Checked = GlobalData.tradeSystemPara.isOperationTip;
            hsCheckBox4.Checked = GlobalData.tradeSystemPara.isAddSelfCheck;
            hsCheckBox5.Checked = GlobalData.tradeSystemPara.isDoubleClickHold;
            hsCheckBox6.Checked = GlobalData.tradeSystemPara.isUseKeyBoard;
            hsCheckBox7.Checked = GlobalData.tradeSystemPara.isJianYanUpAndDownPrice;
            hsCheckBox8.Checked = GlobalData.tradeSystemPara.isHoldZhuTui;
            hsCheckBox9.Checked = GlobalData.tradeSystemPara.isShowTradeDetail;

            // Public flag that stays true once this tab has been opened.
            isClickTradePanel = true;
        }

        /// <summary>
        /// 刷新时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void isCheckFreshTime_CheckedChanged(object sender, EventArgs e)
        {
            // Same stash-and-restore pattern as the lock time. The checkbox is hidden, so only
            // OnLoad triggers this handler.
            NEAutoFresh.Enabled = isCheckFreshTime.Checked;
            if (!isCheckFreshTime.Checked)
            {
                beforeFreshTime = Convert.ToInt32(NEAutoFresh.Value);
                NEAutoFresh.Value = decimal.Zero;
            }
            else
            {
                NEAutoFresh.Value = beforeFreshTime;
            }
        }

        //填充datatable
        private void dgvFunctionView_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit test maps the click point to a grid column and row handle.
            GridHitInfo hitInfo = dgvFunctionView.CalcHitInfo(new Point(e.X, e.Y));
            // Only single left clicks open the key editor. Double clicks and other buttons are
            // ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (hitInfo.Column != null)
                {
                    // Column index 2 is the button column added last in initDataGridView.
                    if (hitInfo.Column.AbsoluteIndex == 2)
                    {
                        // Negative handles are not data rows, for example the column header, so
                        // there is nothing to edit.
                        if (hitInfo.RowHandle < 0)
                        {
                            return;
                        }
                        else
                        {
                            // Rows at positions 0, 4, 9 and 10 are refused. These positions follow
                            // the Pdic order used to build the table in initGridView.
                            if (hitInfo.RowHandle == 0 || hitInfo.RowHandle == 4 || hitInfo.RowHandle == 9 || hitInfo.RowHandle == 10)
                            {
                                MessageBox.Show("该功能不支持快捷键编辑！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                // Reads the current function name and key text so the edit dialog
                                // opens with them.
                                DataRow dr = dgvFunctionView.GetDataRow(hitInfo.RowHandle);
                                functionForm childForm = new functionForm();
                                childForm.StartPosition = FormStartPosition.CenterParent;
                                childForm.hsLabel1.Text = dr["function"].ToString();
                                childForm.hsTextBox1.Text = dr["kuaijie"].ToString();
                                // Selects the first six characters of the current key text, so
                                // typing replaces it.
                                childForm.hsTextBox1.Select(0, 6);
                                // The table changes only when the dialog returns OK. Any other
                                // result leaves the row as it was.
                                if (childForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    var key = childForm.hsTextBox1.Text;
                                    // The row handle is used directly as the DataTable row index.
                                    // This matches only while the view shows rows in table order,
                                    // unsorted and unfiltered.
                                    this.setDataTable(key, hitInfo.RowHandle);
                                    // After an accepted edit, focus moves to the confirm button.
                                    this.hsButton1.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }

        //设置表格值
        private void setDataTable(string key, int rowIndex)
        {
            DataTable dt = dgvFunction.DataSource as DataTable;

            if (dt != null && dt.Rows.Count > 0)
            {
                // Changes only the table in memory. Pdic and storage are updated only when
                // hsButton1_Click confirms.
                dt.Rows[rowIndex]["kuaijie"] = key;
            }

        }

        //检测是否存在重复值
        private bool isExitEquValue()
        {
            // Compares the key display strings, not Keys values. For example, rows "A F1" and "B
            // F1" produce a warning naming B and A and return false. A missing or empty table
            // returns true.
            DataTable dt = dgvFunction.DataSource as DataTable;
            Dictionary<string, int> myDic = new Dictionary<string, int>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string keyValue = dt.Rows[i]["kuaijie"].ToString();
                    var forms = GlobalData.tradeBizUnity.getKeyBoardStr(keyValue);
                    string function = dt.Rows[i]["function"].ToString();
                    // The dictionary maps each key text to the first row that used it, so the
                    // warning can name that earlier function.
                    if (!myDic.ContainsKey(keyValue))
                    {
                        myDic.Add(keyValue, i);
                    }
                    else
                    {
                        int existIndex = myDic[keyValue];
                        string existFunction = dt.Rows[existIndex]["function"].ToString();
                        MessageBox.Show(function + "和" + existFunction + "的快捷键都为" + keyValue + ",请重新设置！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;

                    }

                }
            }
            return true;
        }

        //初始化trdDic
        private void initTraDic()
        {
            // A missing or empty table leaves Pdic untouched.
            DataTable dt = dgvFunction.DataSource as DataTable;

            if (dt != null && dt.Rows.Count > 0)
            {
                // Pdic is created if missing and emptied if filled, so after this loop it holds
                // exactly the accepted rows.
                if (GlobalData.tradeBizUnity.Pdic == null)
                {
                    GlobalData.tradeBizUnity.Pdic = new Dictionary<string, Keys>();
                }
                if (GlobalData.tradeBizUnity.Pdic.Count > 0)
                {
                    GlobalData.tradeBizUnity.Pdic.Clear();
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var keyValue = dt.Rows[i]["kuaijie"].ToString();
                    var values = GlobalData.tradeBizUnity.getKeyBoardStr(keyValue);

                    string function = dt.Rows[i]["function"].ToString();
                    // Rows with an already added function name, or whose key text converts to
                    // Keys.Enter, are left out, so those functions end up with no entry in Pdic.
                    if (!(GlobalData.tradeBizUnity.Pdic.ContainsKey(function)) && !(values == Keys.Enter))
                    {
                        GlobalData.tradeBizUnity.Pdic.Add(function, values);
                    }

                }

            }

        }
    }
}
