/*
 * Wires the remaining left-menu items, the lock panel, the status label, quote code changes, key
 * preview and resize layout for the main view. The HK deposit and withdrawal items reset the menu
 * highlight, clear their panel and load grid layout 619703. They then set a ready flag and finally
 * issue the status query. The mutual-report and pickup items delegate to existing handlers and
 * then recolour their own entry. On resize, the base handler raises SizeChanged so the lock panel
 * is recentred, and then the trade splitter is set to the open or collapsed ratio.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// aView 的这些成员：左侧菜单的港币出入金与互报买卖、“提货申请”菜单项、
    /// 登录（锁定）面板的退出/取消/软键盘标签、状态栏连接标签、行情代码切换与列设置、键盘精灵选码、
    /// 尺寸变化时的布局（resizeKeepingTradeAreaRatio / aView_SizeChanged）、交易主题图片（initImage）与主窗口标题（addFormCaption）。
    /// </summary>
    public partial class aView : AddInPartBase
    {
        /// <summary>左侧菜单“提货申请”（与“交割申请”btnLeftDelivery 打开同一界面）</summary>
        private NavBarItem btnLeftDeliveryZALVOTIA = new NavBarItem();

        #region 左侧菜单
        /// <summary>
        /// 港币入金：与入金（btnTopIn_Click）相同的做法——清空面板，起始日期取七天前，
        /// 按功能号 619703 取表格布局，置布局已就绪标志，再查当日出入金状态。
        /// </summary>
        private void btnLeftBankToExHK_Click(object sender, EventArgs e)
        {
            // The menu item is marked and null is passed to the image, tag and text-colour
            // setters, resetting the other entries' highlight.
            setBackCor(btnLeftBankToExHK);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            // The panel is cleared before the bank query fills the bank name again.
            ucTrade1.UcBankToExHK1.clearInHKPanel();
            ucTrade1.UcBankToExHK1.CmbInMoneyTypeHK.DataSource = GlobalData.moneyTypeDT(GlobalData.defortMoneyType);//币种
            bankInfoQuery(); //银行信息（填银行名称）
            // The start date is seven days before the current moment, time of day included.
            ucTrade1.UcBankToExHK1.DtpInStartDateHK.Value = DateTime.Now.AddDays(-7);

            string groupID = "619703";//出入金当日状态
            string gridName = "dgvPaymentQueryHK1";
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcBankToExHK1.DgvPaymentQueryHK1View, tempGrid);

            // 表格布局就绪后才接收 619703 的应答（DealPayData 检查此标志）
            InHKPanelGrid = true;
            // The query runs after the flag is set, so the reply is accepted by the grid whose
            // layout was just loaded.
            ucTrade1.UcBankToExHK1.btnInQueryHK_Click(null, null);
        }

        /// <summary>港币出金：同港币入金（也查银行信息），表格为 dgvPaymentQueryHK2</summary>
        private void btnLeftExToBankHK_Click(object sender, EventArgs e)
        {
            setBackCor(btnLeftExToBankHK);
            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);

            ucTrade1.UcExToBankHK1.clearOutHKPanel();
            bankInfoQuery(); //银行信息（填银行名称，银行账号随之）
            ucTrade1.UcExToBankHK1.DtpOutStartDateHK.Value = DateTime.Now.AddDays(-7);

            string groupID = "619703";//出入金当日状态
            string gridName = "dgvPaymentQueryHK2";
            MyGrid tempGrid = xmlLayoutInfo.findGroupByName(groupID).findGridByName(gridName);
            CommonFunction.addLayoutToView(ucTrade1.UcExToBankHK1.DgvPaymentQueryHK2View, tempGrid);

            // This is the withdrawal counterpart of InHKPanelGrid, set for the same reason before
            // the query.
            OutHKPanelGrid = true;
            ucTrade1.UcExToBankHK1.btnOutQueryHK_Click(null, null);
        }

        /// <summary>
        /// 互报买入：没有单独的界面，同顶部“买入”按钮（btnLeftBuy_Click）打开买入界面。
        /// </summary>
        private void btnLeftHuBaoBuy_Click(object sender, EventArgs e)
        {
            // The colour is applied after the delegated call so it overrides any highlighting that
            // call made.
            btnLeftBuy_Click(sender, e);
            setLeftTextColor(btnLeftHuBaoBuy);
            btnLeftHuBaoBuy.Appearance.ForeColor = Color.White;
        }

        /// <summary>互报卖出：同顶部“卖出”按钮（btnLeftSell_Click）</summary>
        private void btnLeftHuBaoSell_Click(object sender, EventArgs e)
        {
            btnLeftSell_Click(sender, e);
            setLeftTextColor(btnLeftHuBaoSell);
            btnLeftHuBaoSell.Appearance.ForeColor = Color.White;
        }

        /// <summary>“提货申请”：与“交割申请”相同的界面与事件，左侧高亮本项</summary>
        private void btnLeftDeliveryZALVOTIA_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            btnLeftDelivery_LinkClicked(sender, e);
            setLeftTextColor(btnLeftDeliveryZALVOTIA);
            btnLeftDeliveryZALVOTIA.Appearance.ForeColor = Color.White;
        }
        #endregion

        #region 交易面板
        /// <summary>
        /// 打开交易面板：展开交易区（与 hsButton23_Click 同比例），再按当前代码进入交易界面（btnTrade_Click_1）。
        /// </summary>
        private void btnTrade_Click(object sender, EventArgs e)
        {
            // The trade area is expanded before the trading screen is opened for the current code.
            hsButton23_Click(sender, e);
            btnTrade_Click_1(sender, e);
        }

        /// <summary>
        /// 交易主题图片：顶部交易按钮恢复未选中图、锁定栏按钮恢复常态图、连接标签按 T2 连接状态取图。
        /// </summary>
        private void initImage()
        {
            setButtunImage(null);
            setButtonTag(null);
            btnLockClose.BackgroundImage = Properties.Resources.guanbi1;
            btnLockMin.BackgroundImage = Properties.Resources.suoxiao1;
            // The null check comes first so Connected is never read on a missing connection.
            if (T2 != null && T2.Connected)
            {
                toolStripLabel5.BackgroundImage = Properties.Resources.lianjie;
                // connectStatusStr is kept in step with the icon, so the text and the image always
                // agree.
                connectStatusStr = "连接";
            }
            else
            {
                toolStripLabel5.BackgroundImage = Properties.Resources.duankai;
                connectStatusStr = "断开";
            }
        }

        /// <summary>主窗口标题：产品名称 + 版本（与顶部标题栏 initTopCaption 相同的文字）</summary>
        private void addFormCaption()
        {
            Form frm = hostForm;
            // Without a host form the caption is left untouched.
            if (frm == null) return;
            // Wrapping ProductVersion in Version normalises it to its dotted numeric form before
            // it is appended to the caption name.
            frm.Text = GlobalData.captionName + "[版本-V" + new Version(Application.ProductVersion) + "]";
        }
        #endregion

        #region 登录（锁定）面板
        /// <summary>“退出”/“退出系统”：通知下线后关闭主窗口</summary>
        private void btnLoginExit_Click(object sender, EventArgs e)
        {
            // The logout notice is sent before the window closes.
            loginOutSuc(null, null);
            btnTopClose_Click(sender, e);
        }

        /// <summary>“取消”：清空密码与提示，收起软键盘，回到行情界面（面板仍保持锁定）</summary>
        private void btnCancleLogin_Click(object sender, EventArgs e)
        {
            tbPassword.Clear();
            hsLabel40.Text = "请选择账号，输入交易密码解锁";
            hsPanel33.Visible = false;
            // Only the view switches to quotes; the lock state is left as it was.
            btnQuote_Click_1(null, null);
        }

        /// <summary>密码框旁的键盘图标：同“软键盘”按钮</summary>
        private void lbLoginPassword_Click(object sender, EventArgs e)
        {
            btnSoftKeyBoard_Click(sender, e);
        }
        #endregion

        #region 状态栏
        /// <summary>连接标签：显示系统状态（同 toolStripLabel5）</summary>
        private void toolStripLabelConnect_Click(object sender, EventArgs e)
        {
            toolStripLabel5_Click(sender, e);
        }
        #endregion

        #region 行情
        /// <summary>
        /// 报价盘或走势图的代码切换（sender 为“代码,视图”）：已登录、未锁屏且未锁定股票时，
        /// 把代码填进当前交易界面并重新请求该代码的交易行情。
        /// </summary>
        private void quote_codeChange(object sender, EventArgs e)
        {
            // The sender carries a "code,view" string. Only the first field is used.
            string str = sender as string;
            if (string.IsNullOrEmpty(str)) return;
            string code = str.Split(',')[0];
            // Changes are ignored when nobody is logged in or the screen is locked, and below when
            // a stock is locked for buy or sell.
            if (code == "" || GlobalData.account == "" || isLock) return;
            if (GlobalData.isLockStockBuy || GlobalData.isLockStockSell) return;
            setTextCode(code);
            // The code is written into the trade screen before quotes are requested for it.
            tradeSuc(code);
        }

        /// <summary>点报价盘列头：打开列设置（同列设置按钮）</summary>
        private void QuoteSetOnclick(object sender, EventArgs e)
        {
            hsPictureBoxSet_Click(sender, e);
        }

        /// <summary>
        /// 键盘精灵选中代码（keyBoardSendCode）：null 清空，字符串填进当前交易界面的代码框。
        /// </summary>
        private void keyBoradSelect_TextChanged(object obj, EventArgs e)
        {
            if (obj == null)
            {
                setTextCode("");
            }
            else if (obj is string)
            {
                setTextCode((string)obj);
            }
        }
        #endregion

        #region 按键
        /// <summary>
        /// 视图自己的按键（KeyDown 即 view_KeyDown：系统设置的快捷键 F2/F3/F4/F7…、F10、F11 等）：
        /// 焦点在视图里的任何控件（下单面板、表格、报价盘）时，按键先经视图，如同窗体的 KeyPreview。
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // ProcessKeyEventArgs raises this control's own key events for the message. If it
            // reports the key handled, true stops further processing; otherwise the base preview
            // runs.
            return ProcessKeyEventArgs(ref m) || base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region 尺寸变化
        /// <summary>
        /// 尺寸变化（OnSizeChanged 在 UI 线程调用）：先做基类处理（引发 SizeChanged），
        /// 再让交易区保持打开或收起时的比例（见 hsButtonOpen_Click / hsButton22_Click）。
        /// </summary>
        private void resizeKeepingTradeAreaRatio(EventArgs e)
        {
            // The base call raises SizeChanged, so aView_SizeChanged recentres the lock panel
            // before the splitter moves.
            base.OnSizeChanged(e);
            // With either panel collapsed there is no split to keep.
            if (hsSplitContainer2.Panel1Collapsed || hsSplitContainer2.Panel2Collapsed) return;
            int height = hsSplitContainer2.Height;
            double ratio = GlobalData.isOpenTrade ? 0.48412698412698413 : 0.047619047619047616;
            // Example: height 630 open gives 630 × 0.484… = 305, distance 325. Collapsed gives 630
            // × 0.0476… = 30, distance 600.
            int distance = height - (int)(height * ratio);
            // The distance is applied only when both panels stay above their minimum sizes.
            // Otherwise the old position is kept.
            if (distance > hsSplitContainer2.Panel1MinSize && height - distance > hsSplitContainer2.Panel2MinSize)
            {
                hsSplitContainer2.SplitterDistance = distance;
            }
        }

        /// <summary>锁定面板：登录框居中，软键盘（整个键盘大小，设计器里的面板只有 76×149）跟在密码框的“软键盘”按钮右侧</summary>
        private void aView_SizeChanged(object sender, EventArgs e)
        {
            // The keyboard panel is sized to the table layout's preferred size, not its designer
            // size.
            hsPanel33.Size = hsTableLayoutPanel7.PreferredSize;
            // Centring is clamped at 0, so a view smaller than the login box pins it to the
            // top-left corner.
            int x = Math.Max(0, (hsPanel12.Width - hsPanel58.Width) / 2);
            int y = Math.Max(0, (hsPanel12.Height - hsPanel58.Height) / 2);
            hsPanel58.Location = new Point(x, y);
            // The keyboard's left edge is the box x, plus hsPanel61's offset, plus the right edge
            // of the soft-keyboard button, plus a 4 px gap.
            hsPanel33.Location = new Point(x + hsPanel61.Left + btnSoftKeyBoard.Right + 4, y);
        }
        #endregion
    }
}
