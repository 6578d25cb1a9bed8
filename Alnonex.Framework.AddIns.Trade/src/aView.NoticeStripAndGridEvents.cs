/*
 * Handles the trade view's UI events. Clicks on the scrolling notice strip open a text or web
 * dialog, or the system browser. Splitter buttons expand and collapse the trade area and keep
 * GlobalData.isOpenTrade in step. Grid handlers format cell text and start sell, cancel, hosting,
 * quit and subscription-revoke actions. Display-text handlers map raw field codes through
 * TradeDataDic and tradeBizUnity, and print money fields to fixed decimals after removing a
 * leading ¥. Action handlers read the focused or selected DataRow and check global flags before
 * calling shared members such as cancleOrderThread, AppointmentHostingCode, QuitApply and
 * RevokeCancleSG; several set global state such as keyBoardSeleStockID or cancleDanRequestCount
 * first, so that order matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


using Alnonex.Framework.UIFrame;
using Alnonex.Framework.Quote;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.AddIn;
using AddIns_Global_View;
using Alnonex.Framework.Communication;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Data;
namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Maps a click on the notice strip to one notice item by its horizontal position. It then
        /// shows the item's content: a URL prefixed with * opens in the system browser, an absolute
        /// URL loads in the dialog's web browser, and any other text goes into the dialog's rich
        /// text box.
        /// </summary>
        private void lbzixun_MouseDown(object sender, MouseEventArgs e)
        {
            // The click X, in the label's own coordinates, is compared against running sums of the
            // item widths.
            float x = e.X;

            float textLength = 0;
            string zixunClick = "";
            string zixunClickTitle = "";
            // Without width entries no item can be hit, so the click is ignored.
            if (ucMenu1.DicPaoMaDengLength == null || ucMenu1.DicPaoMaDengLength.Count == 0) return;
            // DicPaoMaDengLength, DicPaoMaDengInt and DicPaoMaDengTitle are read by the same
            // position 0..Count-1, so all three must hold entries at those positions. For example,
            // with widths 100, 80 and 120 and x = 150: the sum is 100 after item 0, which is below
            // 150, and 180 after item 1, so item 1 is chosen.
            for (int i = 0; i < ucMenu1.DicPaoMaDengLength.Count; i++)
            {
                textLength += ucMenu1.DicPaoMaDengLength[i];
                if (x <=textLength)
                {
                    zixunClick = ucMenu1.DicPaoMaDengInt[i];
                    zixunClickTitle =ucMenu1.DicPaoMaDengTitle[i];
                    break;
                }
            }


            // A click right of the last item's edge leaves zixunClick empty, so nothing is shown.
            if (zixunClick != "")
            {
                GongGaoForm gg = new GongGaoForm();
                gg.Text = zixunClickTitle;
                bool isOpenNet = false; //是否是打开网络文件窗体true：打开网络文件，false：打开文本公告

                if (zixunClick.Contains("http") || zixunClick.Contains("www") || zixunClick.Contains("HTTP") || zixunClick.Contains("WWW"))
                {
                    //在资讯框中的数据有*开头则表示再次链接，直接打开
                    if (zixunClick.StartsWith("*"))
                    {
                        // The leading * is a marker and is dropped before the address is parsed.
                        zixunClick = zixunClick.Substring(1);
                        isOpenNet = true;
                        Uri webUri;
                        // isOpenNet is already true here, so if the address fails to parse,
                        // nothing opens and no dialog is shown either.
                        if (TryGetWebUri(zixunClick.Trim(), out webUri))
                        {
                            Process.Start(webUri.AbsoluteUri);
                        }
                    }
                    else
                    {
                        Uri pageUri;
                        if (Uri.TryCreate(zixunClick.Trim(), UriKind.Absolute, out pageUri))
                        {
                            gg.hsRichTextBox1.Visible = false;
                            gg.webBrowser.Visible = true;
                            gg.webBrowser.Url = pageUri;
                        }
                        else
                        {
                            gg.hsRichTextBox1.Visible = true;
                            gg.webBrowser.Visible = false;
                            gg.hsRichTextBox1.Text = zixunClick;
                        }
                    }
                    
                }
                else
                {
                    gg.hsRichTextBox1.Visible = true;
                    gg.webBrowser.Visible = false;
                    gg.hsRichTextBox1.Text = zixunClick;
                }
                // In the browser-launch case the GongGaoForm that was built is discarded without
                // being shown.
                if (isOpenNet)
                {
                    return;
                }
                else
                {
                    gg.StartPosition = FormStartPosition.Manual;
                    // The dialog is offset by half the size difference between this view and the
                    // dialog; for example, a Width of 1000 and a dialog width of 400 give x = 300.
                    gg.Location = new Point(Convert.ToInt32((this.Width - gg.Size.Width) / 2), Convert.ToInt32((this.Height - gg.Size.Height) / 2));
                    gg.ShowDialog();
                }
                    

               
            }
        }

        private static bool TryGetWebUri(string text, out Uri uri)
        {
            if (Uri.TryCreate(text, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return true;
            }
            return text.StartsWith("www", StringComparison.OrdinalIgnoreCase)
                && Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + text, UriKind.Absolute, out uri);
        }

        /// <summary>
        /// Expands the trade area. It runs the login handler instead when GlobalData.account is
        /// empty, and then leaves the split and isOpenTrade unchanged.
        /// </summary>
        private void hsButtonOpen_Click(object sender, EventArgs e)
        {
            if (GlobalData.account == "")
            {
                btnManyLoginAccount_Click(null, null);
                return;
            }
            hsSplitContainer2.IsSplitterFixed = false;
            // The part past the splitter gets the truncated 0.48412698412698413 share of the
            // height; for example, a Height of 630 gives 305, so SplitterDistance becomes 325.
            hsSplitContainer2.SplitterDistance = hsSplitContainer2.Height - (int)(hsSplitContainer2.Height * 0.48412698412698413);
            // hsButton22_Click only collapses while this flag is true, so every expand path must
            // set it.
            GlobalData.isOpenTrade = true;
        }

        /// <summary>
        /// heJi
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private int getHeJiIndex(DataTable dt)
        {
            // Returns -1 for an empty table, the index of the first row whose rowNumber holds the
            // marker string, or 0 when rows exist but none match.
            int index = -1;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Convert.ToString turns DBNull into an empty string, so null cells just fail
                    // the match. The table must have a rowNumber column, though.
                    if (Convert.ToString(dt.Rows[i]["rowNumber"]).Equals("合计"))
                    {
                        index = i;
                        return index;
                    }
                }
                index = 0;
            }
            return index;
        }
        private void toolStripLabel5_Click(object sender, EventArgs e)
        {
            T2DataHandler t2 = null;
            if (this.T2 != null) 
            {
                // The as cast gives null when T2 is some other type, so SystemStatus can receive
                // null in two ways: T2 is null, or T2 is not a T2DataHandler.
                t2 = this.T2 as T2DataHandler;

            }
            // The status dialog is modal, so this handler returns only after it closes.
            SystemStatus systemstatus = new SystemStatus(t2);
            systemstatus.ShowDialog();

        }

        private void toolStripLabel5_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            // connectStatusStr is shown in toolTip1 next to the pointer, with X shifted by one
            // pixel.
            toolTip1.Show(connectStatusStr, this, Cursor.Position.X + 1, Cursor.Position.Y);
        }

        private void toolStripLabel5_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // After the default cursor is restored, the rest of the leave handling is passed to
            // toolStripIndexAll_MouseLeave with null arguments.
            toolStripIndexAll_MouseLeave(null, null);
        }

        private void hsButton22_Click(object sender, EventArgs e)
        {
            // Collapsing is allowed only while the trade area is recorded as open, so a second
            // click does nothing until an expand handler sets isOpenTrade again.
            if (GlobalData.isOpenTrade)
            {
                hsSplitContainer2.IsSplitterFixed = true;
                if (GlobalData.account != "")
                {
                }
                // The part past the splitter shrinks to the truncated 0.047619047619047616 share;
                // for example, a Height of 630 gives 30, so SplitterDistance becomes 600. Fixing
                // the splitter first stops the user from dragging it back open.
                hsSplitContainer2.SplitterDistance = hsSplitContainer2.Height - (int)(hsSplitContainer2.Height * 0.047619047619047616);

                if (hsPanel1.Visible)
                {
                    quotePanel1.Focus();
                }
                // If both panels are visible, ucQuoteEx1 is focused last and keeps the focus.
                if (hsPanel2.Visible)
                {
                    ucQuoteEx1.Focus();
                }
                GlobalData.isOpenTrade = false;

            }
        }

        private void hsButton23_Click(object sender, EventArgs e)
        {
            // Same expand steps as hsButtonOpen_Click, but without the account check, so the area
            // opens even with no login.
            hsSplitContainer2.IsSplitterFixed = false;
            hsSplitContainer2.SplitterDistance = hsSplitContainer2.Height - (int)(hsSplitContainer2.Height * 0.48412698412698413);
            GlobalData.isOpenTrade = true;
        }

        private void hsButton22_MouseHover(object sender, EventArgs e)
        {

        }

        private void hsButton22_MouseLeave(object sender, EventArgs e)
        {
        }

        private void hsButton23_MouseHover(object sender, EventArgs e)
        {

        }

        private void hsButton23_MouseLeave(object sender, EventArgs e)
        {
        }

        #region DataGridView事件及方法
        private void dgvHoldAmountView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Each money field keeps the grid's text when DisplayText is empty. Otherwise it
            // parses e.Value as a decimal after trimming a leading ¥, using the current culture,
            // so a value that is not numeric throws from Convert.ToDecimal.
            if (e.Column.FieldName == "cost_price")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    // The result of this assignment is overwritten on the next line. The final
                    // text is always the decimal format of e.Value, with a leading "¥" trimmed.
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // For example, a Value of "¥12.3456" is trimmed to 12.3456 and shown as 12.346
                // with three decimals.
                e.DisplayText = string.Format("{0:0.000}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            // The remaining fields repeat the cost_price steps with two decimals; for example,
            // 3.456 is shown as 3.46.
            if (e.Column.FieldName == "income_balance_ratio")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "last_price")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "market_value")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "income_balance")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "YKBI")
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }

        private void dgvHoldAmountView_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a holding is ignored unless the system parameter enables it.
            if (!AddIns_Global_View.tradeSystemPara.isDoubleClickHold) return;
            // While selling is locked, the locked code is reported and no sell setup happens.
            if (AddIns_Global_View.GlobalData.isLockStockSell)
            {
                showTip("(" + AddIns_Global_View.GlobalData.lockStockSell + ")代码已锁定");
            }
            else
            {
                // With no rows, GetFocusedDataRow has nothing to return, so the handler stops
                // before the sell switch.
                if (ucTrade1.BuyView.dgvHoldView.RowCount <= 0) return;
                // The sell-button handler runs before the row is read, so the sell view is set up
                // even if the focused row later proves null.
                btnSell_Click(null, null);
                DataRow dr = ucTrade1.BuyView.dgvHoldView.GetFocusedDataRow();
              

                if (dr == null)
                {
                    return;
                }
                string otc_codePara = Convert.ToString(dr["otc_code"]);

                // Codes not known to isExitStockFunc are refused with a tip, and the quote and
                // sell panels stay unchanged.
                if (!AddIns_Global_View.GlobalData.isExitStockFunc(otc_codePara))
                {
                    showTip("该代码不存在，不能交易！");
                }
                else
                {
                    // The selected code is stored globally before the quote handlers run, because
                    // they receive only null arguments.
                    AddIns_Global_View.GlobalData.keyBoardSeleStockID = otc_codePara;
                    // 0, 1 and 2 pick the quote handler for the current quote view; any other
                    // value refreshes no quote.
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                    {
                        keyBoradSelect_codeBJP(null, null);
                    }
                    else if (GlobalData.TimeKLineQuoteVisible == 1)
                    {
                        ucQuoteEx1.keyBoradSelect_codeTime(null, null);
                    }
                    else if (GlobalData.TimeKLineQuoteVisible == 2)
                    {
                        ucQuoteEx1.keyBoradSelect_codeKLine(null, null);
                    }
                    // The sell panel is initialised for the code with the "generalSell" mode
                    // before the price is written, so the price is set last.
                    initSCOtherInfoBuy(Convert.ToString(dr["otc_code"]), "generalSell");
                   
                    // Convert.ToDecimal throws on a DBNull last_price, and NumericUpDown.Value
                    // throws if the price is outside the control's Minimum..Maximum.
                    ucTrade1.PanelSell.NudSellPrice.Value = Convert.ToDecimal(dr["last_price"]);
                    ucTrade1.PanelSell.NudSellPrice.Focus();
                }
            }
        }
        private void dgvHoldAmountView1_DoubleClick(object sender, EventArgs e)
        {
            if (!AddIns_Global_View.tradeSystemPara.isDoubleClickHold) return;
            if (AddIns_Global_View.GlobalData.isLockStockSell)
            {
                showTip("(" + AddIns_Global_View.GlobalData.lockStockSell + ")代码已锁定");
            }
            else
            {
                // This variant skips btnSell_Click and targets UcSellView1's grid and sell panel.
                if (ucTrade1.UcSellView1.dgvHoldView.RowCount <= 0) return;
                DataRow dr = ucTrade1.UcSellView1.dgvHoldView.GetFocusedDataRow();
               

                if (dr == null)
                {
                    return;
                }
                string otc_codePara = Convert.ToString(dr["otc_code"]);

                if (!AddIns_Global_View.GlobalData.isExitStockFunc(otc_codePara))
                {
                    showTip("该代码不存在，不能交易！");
                }
                else
                {
                    AddIns_Global_View.GlobalData.keyBoardSeleStockID = otc_codePara;
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                    {
                        keyBoradSelect_codeBJP(null, null);
                    }
                    else if (GlobalData.TimeKLineQuoteVisible == 1)
                    {
                        ucQuoteEx1.keyBoradSelect_codeTime(null, null);
                    }
                    else if (GlobalData.TimeKLineQuoteVisible == 2)
                    {
                        ucQuoteEx1.keyBoradSelect_codeKLine(null, null);
                    }
                    // ucTrade1.PanelSell is cleared before initSCOtherInfoBuy, while the price is
                    // then written into UcSellView1's own PanelSell.
                    ucTrade1.PanelSell.clearSellPanel();
                    initSCOtherInfoBuy(Convert.ToString(dr["otc_code"]), "generalSell");
                    ucTrade1.UcSellView1.PanelSell.NudSellPrice.Value = Convert.ToDecimal(dr["last_price"]);
                    ucTrade1.UcSellView1.PanelSell.NudSellPrice.Focus();
                }
            }
        }
        private void dgvHoldAmountView2_DoubleClick(object sender, EventArgs e)
        {
            if (!AddIns_Global_View.tradeSystemPara.isDoubleClickHold) return;
            if (AddIns_Global_View.GlobalData.isLockStockSell)
            {
                showTip("(" + AddIns_Global_View.GlobalData.lockStockSell + ")代码已锁定");
            }
            else
            {
                // Same gate and lookup as the holdings grid above, but the row comes from UcHold1,
                // and the handler stops after initSCOtherInfoBuy without setting a price.
                if (ucTrade1.UcHold1.DgvHoldAmountView2.RowCount <= 0) return;
                btnSell_Click(null, null);
                DataRow dr = ucTrade1.UcHold1.DgvHoldAmountView2.GetFocusedDataRow();

                if (dr == null)
                {
                    return;
                }
                string otc_codePara = Convert.ToString(dr["otc_code"]);

                if (!AddIns_Global_View.GlobalData.isExitStockFunc(otc_codePara))
                {
                    showTip("该代码不存在，不能交易！");
                }
                else
                {
                    AddIns_Global_View.GlobalData.keyBoardSeleStockID = otc_codePara;
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                    {
                        keyBoradSelect_codeBJP(null, null);
                    }
                    else if (GlobalData.TimeKLineQuoteVisible == 1)
                    {
                        ucQuoteEx1.keyBoradSelect_codeTime(null, null);
                    }
                    else if (GlobalData.TimeKLineQuoteVisible == 2)
                    {
                        ucQuoteEx1.keyBoradSelect_codeKLine(null, null);
                    }
                    initSCOtherInfoBuy(Convert.ToString(dr["otc_code"]), "generalSell");
                }
            }
        }
        private void dgvRevokeDealView1_DoubleClick(object sender, EventArgs e)
        {
            // Cancels one order from the order grid after an unconditional Yes/No confirmation;
            // with no selected row the handler returns at once.
            if (ucTrade1.UcOrder1.DgvRevokeDealViewOrder.SelectedRowsCount <= 0) return;
            DataRow dr = ucTrade1.UcOrder1.DgvRevokeDealViewOrder.GetFocusedDataRow();
            // cancleOrderThread takes a list, so a single entrust number is wrapped in a one-item
            // list.
            List<string> entrust_no0 = new List<string>();
            if (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo("您确定要撤单吗？") == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // The request count is set to 1 before the call to match the one entrust
                    // number being sent.
                    AddIns_Global_View.GlobalData.cancleDanRequestCount = 1;
                    entrust_no0.Add(Convert.ToString(dr["entrust_no"]));
                    cancleOrderThread(entrust_no0);

                }
                catch (Exception)
                {
                    // Only a dropped T2 connection is reported; any other exception is caught and
                    // produces no message.
                    if (!this.T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
            }
        }
        private void dgvRevokeDealView_DoubleClick(object sender, EventArgs e)
        {
            if (ucTrade1.UcRevoke1.DgvRevokeDealView.SelectedRowsCount <= 0) return;
            // The flag is cleared so this cancel is treated as a single-record request, not a
            // batch.
            AddIns_Global_View.GlobalData.isManyCancleReruest = false;
            DataRow dr = ucTrade1.UcRevoke1.DgvRevokeDealView.GetFocusedDataRow();
            bool IsCancle = false;
            // The confirmation is asked only when isCancleTip is on; when it is off IsCancle stays
            // false and is not consulted.
            if (AddIns_Global_View.tradeSystemPara.isCancleTip)
            {
                IsCancle = (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo("您确定要对该记录进行撤单吗？") == System.Windows.Forms.DialogResult.Yes);


            }
            List<string> entrust_no0 = new List<string>();

            // The cancel proceeds either when tips are off or when the user answered Yes; with
            // tips on and No, nothing is sent.
            if (AddIns_Global_View.tradeSystemPara.isCancleTip & IsCancle || !AddIns_Global_View.tradeSystemPara.isCancleTip)
            {
                try
                {
                    AddIns_Global_View.GlobalData.cancleDanRequestCount = 1;
                    entrust_no0.Add(Convert.ToString(dr["entrust_no"]));
                    cancleOrderThread(entrust_no0);

                }
                catch (Exception)
                {
                    if (!this.T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
            }

        }



        #region 最近转账查询
        private void dgvPaymentHisToryQueryView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // remark, init_date, entrust_time, money_type and bktrans_status are each passed as
            // strings to tradeBizUnity or TradeDataDic, whose return value becomes the cell text.
            if (e.Column.FieldName == "remark")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealRemark(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "money_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getEnMoneyType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "bktrans_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInOrOutbktransStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "occur_balance")
            {
                // Unlike the holdings grid, this test reads e.Value, so an empty value keeps the
                // grid's own text.
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // For example, "¥1500" becomes 1500.00.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }
        private void dgvPaymentHisToryQueryHKView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "inbktrans_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInbktransStatus(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "trans_type")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getMoneyTransType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "occur_balance")
            {
                // Convert.ToDecimal(object) gives 0 for null, so a null shows as 0.00, while
                // DBNull or non-numeric text throws.
                e.DisplayText =string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }

        }
        #endregion
        #region 在途资金查询

        private void dgvPaymentQueryHK2View_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "inbktrans_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInbktransStatus(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            
            if (e.Column.FieldName == "occur_balance")
            {
                // Same formatting as the history view's occur_balance: two decimals straight from
                // e.Value with no ¥ handling.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }

        }       
        private void dgvPaymentQueryHK1View_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "inbktrans_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getInbktransStatus(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }

            if (e.Column.FieldName == "occur_balance")
            {
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(e.Value));
            }
        }
        #endregion
        #endregion
        #region pOTC
        private void dgvProductInfoView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // trustee_mode and trustee_unit are mapped through TradeDataDic, the dates through
            // dealDate and appraisal_fare through dealAppraisalFare, each from the string form of
            // the value.
            if (e.Column.FieldName == "trustee_mode")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getTrusteeMode(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "trustee_unit")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getExchangeUnit(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "begin_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "appraisal_fare")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealAppraisalFare(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "yuyue")
            {
                // This sets the colour on the column's AppearanceCell, so the whole yuyue column
                // turns blue, not just the cell being drawn.
                e.Column.AppearanceCell.ForeColor = Color.Blue;
            }

        }
        #region 产品信息查询
        /// <summary>
        /// Opens the hosting appointment dialog for the product row at handle indSec and, on OK,
        /// submits the appointment through AppointmentHostingCode.
        /// </summary>
        private void productInfo(int indSec)
        {
            DataRow dr = ucTrade1.UcProductInfo1.DgvProductInfoView.GetDataRow(indSec);
            if (dr == null) { return; }

            // The address query is issued before the dialog exists; its result reaches the dialog
            // through the adressSuccess subscription made next.
            cpAddressInfoQuery();
            AppointmentHostingForm ahf = new AppointmentHostingForm();
            // Removing before adding keeps this dialog's ButtonDown_SendSuccess subscribed at most
            // once.
            adressSuccess -= new EventHandler(ahf.ButtonDown_SendSuccess);
            adressSuccess += new EventHandler(ahf.ButtonDown_SendSuccess);

            ahf.otc_code.Text = Convert.ToString(dr["otc_code"]);
            ahf.otc_name.Text = Convert.ToString(dr["otc_name"]);
            ahf.issue_price.Text = Convert.ToString(dr["issue_price"]);
            ahf.low_amount.Text = Convert.ToString(dr["low_amount"]);

            string otcfare_type = Convert.ToString(dr["otcfare_type"]);
            // When otcfare_type is "0", trustee_fare is used as it stands; any other type scales
            // it by issue_price. For example, an issue_price of 10 and a trustee_fare of 0.02 give
            // 0.2.
            if (otcfare_type.Equals("0"))
            {
                ahf.trustee_fare_unit = Convert.ToDecimal(dr["trustee_fare"]);
            }
            else
            {
                ahf.trustee_fare_unit = Convert.ToDecimal(dr["issue_price"]) * Convert.ToDecimal(dr["trustee_fare"]);
            }

            // appraisal_fare is only set when present; an empty value is sent as 0.
            if (Convert.ToString(dr["appraisal_fare"]) != "")
            {
                ahf.appraisal_fare = Convert.ToDecimal(dr["appraisal_fare"]);
            }

            ahf.StartPosition = FormStartPosition.Manual;
            ahf.Location = new Point(Convert.ToInt32((this.Width - ahf.Size.Width) / 2), Convert.ToInt32((this.Height - ahf.Size.Height) / 2));
           
            // Nothing is submitted unless the dialog returns OK.
            if (ahf.ShowDialog() == DialogResult.OK)
            {
                string otc_type0 = "01";

                // Picking-type index 1 sends "02"; every other index, including none selected,
                // sends "01".
                if (ahf.picking_type.SelectedIndex == 1)
                {
                    otc_type0 = "02";
                }

                try
                {
                    // apply_count.Text must parse as a decimal, or Convert throws into the catch
                    // below. The date argument is today's yyyyMMdd digits read as an eight-digit
                    // number.
                    AppointmentHostingCode(
                    Convert.ToString(dr["otc_code"]),
                    Convert.ToString(dr["otc_name"]),
                    Convert.ToString(dr["trustee_unit"]),
                    Convert.ToDecimal(dr["issue_price"]),
                    Convert.ToDecimal(ahf.apply_count.Text),
                    Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd")),
                    ahf.appraisal_fare,
                    Convert.ToDecimal(dr["trustee_fare"]),
                    Convert.ToDecimal(dr["storage_fare"]),
                    ahf.picking_address.GetValueToString("picking_address"),
                    Convert.ToDecimal(dr["latefee"]),
                    otc_type0,
                    " ",
                    " ",
                    " ");
                }
                catch (Exception ex)
                {
                    // A lost connection is reported through sstUserInfo, and any other failure
                    // shows the exception message as a tip.
                    if (!this.T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                    else
                    {
                        showTip(ex.Message);
                    }

                }

            }
        }
        #endregion
        #region 退出查询
        /// <summary>
        /// Builds a quit request from the row at handle indSec in the quit grid and submits it
        /// through QuitApply when the dialog returns OK.
        /// </summary>
        private void quitInfo(int indSec)
        {
            DataRow dr = ucTrade1.ucQuitFunc1.DgvQuitInfoView.GetDataRow(indSec);
            if (dr == null) { return; }
            //退出申请
            QuitForm qf = new QuitForm();
            string otc_code0 = Convert.ToString(dr["otc_code"]);
            string otc_name0 = Convert.ToString(dr["otc_name"]);
            string quit_type0 = Convert.ToString(dr["quit_type"]);
            qf.otc_code.Text = otc_code0;
            qf.otc_name.Text = otc_name0;
            // The form shows the name mapped by getQuitType, while the raw quit_type0 code is what
            // QuitApply receives. An unmapped code gives empty text and blocks the request below.
            qf.quit_type.Text = AddIns_Global_View.TradeDataDic.getQuitType(quit_type0);
            // Code, name and quit type are checked in that order, and only the first empty one is
            // reported before returning.
            if (qf.otc_code.Text == "")
            {
                showTip(AddIns_Global_View.GlobalData.productName + "代码不能为空！");
                return;
            }
            else if (qf.otc_name.Text == "")
            {
                showTip(AddIns_Global_View.GlobalData.productName + "名称不能为空！");
                return;
            }
            else if (qf.quit_type.Text == "")
            {
                showTip("退出类型不能为空！");
                return;
            }
            // The minimum quantity is only displayed in minAmount; this method does not compare it
            // with the quantity entered.
            qf.minAmount.Text = Convert.ToString(dr["min_quit_amount"]);

            qf.StartPosition = FormStartPosition.Manual;
            qf.Location = new Point(Convert.ToInt32((this.Width - qf.Size.Width) / 2), Convert.ToInt32((this.Height - qf.Size.Height) / 2));
            
            if (qf.ShowDialog() == DialogResult.OK)
            {
                // The quantity is read from numericUpDown1 only after OK, so its range is whatever
                // the dialog allows.
                decimal quit_qty0 = qf.numericUpDown1.Value;

                try
                {
                    // Only a lost T2 connection is reported; other exceptions from QuitApply are
                    // dropped.
                    QuitApply(otc_code0, otc_name0, quit_qty0, quit_type0);
                }
                catch (Exception)
                {
                    if (!this.T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
            }
        }
        private void quitInfoQY(int indSec)
        {
            // Same steps as quitInfo, but the row comes from ucQuitFuncQY1's grid.
            DataRow dr = ucTrade1.ucQuitFuncQY1.DgvQuitInfoView.GetDataRow(indSec);
            if (dr == null) { return; }
            //退出申请
            QuitForm qf = new QuitForm();
            string otc_code0 = Convert.ToString(dr["otc_code"]);
            string otc_name0 = Convert.ToString(dr["otc_name"]);
            string quit_type0 = Convert.ToString(dr["quit_type"]);
            qf.otc_code.Text = otc_code0;
            qf.otc_name.Text = otc_name0;
            qf.quit_type.Text = AddIns_Global_View.TradeDataDic.getQuitType(quit_type0);
            if (qf.otc_code.Text == "")
            {
                showTip(AddIns_Global_View.GlobalData.productName + "代码不能为空！");
                return;
            }
            else if (qf.otc_name.Text == "")
            {
                showTip(AddIns_Global_View.GlobalData.productName + "名称不能为空！");
                return;
            }
            else if (qf.quit_type.Text == "")
            {
                showTip("退出类型不能为空！");
                return;
            }
            qf.minAmount.Text = Convert.ToString(dr["min_quit_amount"]);

            qf.StartPosition = FormStartPosition.Manual;
            qf.Location = new Point(Convert.ToInt32((this.Width - qf.Size.Width) / 2), Convert.ToInt32((this.Height - qf.Size.Height) / 2));
            
            if (qf.ShowDialog() == DialogResult.OK)
            {
                decimal quit_qty0 = qf.numericUpDown1.Value;

                try
                {
                    QuitApply(otc_code0, otc_name0, quit_qty0, quit_type0);
                }
                catch (Exception)
                {
                    if (!this.T2.Connected)
                    {
                        sstUserInfo("交易通讯断开，请重新连接！");
                    }
                }
            }
        }
        #endregion
        #region 当日申购查询
        private void shenGouFund(int indSec)
        {
            // Revokes the subscription order at handle indSec; a null row, such as a bad handle,
            // ends the method.
            DataRow dr = ucTrade1.UcPurchaseFund1.DgvShenGouFundView.GetDataRow(indSec);
            if (dr == null) { return; }
            string withdraw_flag = Convert.ToString(dr["withdraw_flag"]);
            // A withdraw_flag of "0" stops the revoke with a tip; any other value, including
            // empty, lets it go ahead.
            if (withdraw_flag.Equals("0"))
            {
                showTip("该委托不允许撤单！");
                return;
            }
            string entrust_no = Convert.ToString(dr["entrust_no"]);
            string position_str = Convert.ToString(dr["position_str"]);
            try
            {
                // The order is identified by both entrust_no and position_str from the same row.
                RevokeCancleSG(entrust_no, position_str);
            }
            catch (Exception)
            {
                if (!this.T2.Connected)
                {
                    sstUserInfo("交易通讯断开，请重新连接！");
                }
            }
        }

        #endregion
        private void dgvProductInfoView_DoubleClick(object sender, EventArgs e)
        {
            // Only the first handle returned by GetSelectedRows is used, so a multi-row selection
            // opens one dialog.
            int[] selectedRows = ucTrade1.UcProductInfo1.DgvProductInfoView.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0) return;
            productInfo(selectedRows[0]);

        }
        #endregion
        #region 当日成交
        private void dgvNowDayDealView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // real_status and otc_prop are mapped through TradeDataDic, and business_time goes
            // through dealDealTime.
            if (e.Column.FieldName == "real_status")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getRealStatus(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "business_time")
            {
                e.DisplayText = AddIns_Global_View.tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "otc_prop")
            {
                e.DisplayText = AddIns_Global_View.TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "business_price")
            {
                // As in the transfer history, an empty e.Value keeps the grid's own text, and
                // other values are trimmed of a leading ¥ and shown with two decimals; for
                // example, "¥8.5" becomes 8.50.
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_balance_fare")
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_balance")
            {
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }
        #endregion
    }

}
