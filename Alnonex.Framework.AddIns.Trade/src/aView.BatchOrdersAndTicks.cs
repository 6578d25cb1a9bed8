/*
 * Handles a trading window's UI events: it collapses navigation groups into an accordion, formats
 * grid cells, opens a delivery dialog, and tooltips status-bar items. Batch buy and cancel
 * requests run on worker threads and send results and refreshes back to the UI thread. Quote and
 * tick callbacks feed the split-transaction panel. Those two callbacks take the shared
 * detail_lock, so only one runs at a time. Much of the behaviour turns on shared GlobalData
 * fields, chiefly curItemID, which says which screen is showing, and cresOrJres, which says
 * whether pre-orders are kept locally or on the server.
 */
using System;
using System.Collections.Generic;
using Alnonex.Framework.UIFrame;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;
using System.Drawing;
using System.Threading;
using System.Data;

namespace Alnonex.Framework.AddIns
{

    public partial class aView : AddInPartBase
    {
        private void navBarControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Hit-testing the click point is what tells a caption click apart from a click on an
            // item or on empty space; a null result ends the handler.
            NavBarHitInfo hitInfo = navBarControl1.CalcHitInfo(e.Location);
            if (hitInfo == null) return;
            if (hitInfo.InGroupCaption && hitInfo.Group != null)
            {
                // Toggling before collapsing the rest gives accordion behaviour: at most the
                // clicked group can stay open, and a second click on an open caption closes it.
                hitInfo.Group.Expanded = !hitInfo.Group.Expanded;
                setOtherGroup(hitInfo.Group);
            }
        }
        /// <summary>
        /// Collapses every group in xPanderPanelList except the one passed in, which is left
        /// exactly as the caller set it. A null list does nothing, and a group missing from the
        /// list changes nothing for itself.
        /// </summary>
        private void setOtherGroup(NavBarGroup xPanderPanel)
        {
            if (xPanderPanelList == null) return;
            for (int i = 0; i < xPanderPanelList.Count; i++)
            {
                if (xPanderPanelList[i] != xPanderPanel)
                {
                    xPanderPanelList[i].Expanded = false;
                }
            }
        }

        private void dgvAssetsInfoView_GotFocus(object sender, EventArgs e)
        {
            // The shared flag records which grid last had focus (2 for assets, 1 for holdings) so
            // that code elsewhere can act on the right one.
            GlobalData.focusAtAssertOrHold = 2;//焦点在资产
        }

        private void dgvHoldAmountView2_GotFocus(object sender, EventArgs e)
        {
            GlobalData.focusAtAssertOrHold = 1;
        }

        private void dgvHoldAmountView2_MouseDown(object sender, MouseEventArgs e)
        {

            // The hit info is computed for every mouse-down, but it is only used for a left
            // double-click that lands on a data row.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = ucTrade1.UcHold1.DgvHoldAmountView2.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (gridHitInfo.InRow)
                {
                    // The double-click handler is called with null sender and args, so it must
                    // work from the grid's focused row and not from its parameters.
                    this.dgvHoldAmountView2_DoubleClick(null, null);
                }
            }
        }

        private void btnGongGao_Click(object sender, EventArgs e)
        {
            showWelcomeAnment();
        }

        /// <summary>
        /// Both events are raised outside this file. Each delivery dialog subscribes its amount
        /// handlers to them while it is open.
        /// </summary>
        public event EventHandler AmountSend;
        public event EventHandler MinAmountSend;
        private void btnDeliveryAdd_Click(object sender, EventArgs e)
        {
            DeliveryForm textForm = new DeliveryForm();
            // Removing before adding keeps each handler subscribed at most once for this form
            // instance, even if the block runs again.
            AmountSend -= new EventHandler(textForm.codeInfoAmount);
            AmountSend += new EventHandler(textForm.codeInfoAmount);

            MinAmountSend -= new EventHandler(textForm.codeInfoAmountMin);
            MinAmountSend += new EventHandler(textForm.codeInfoAmountMin);

            // The dialog raises codeSend with the typed code as the sender, and codeInfo reacts by
            // querying sellable amounts and code details.
            textForm.codeSend -= new EventHandler(this.codeInfo);
            textForm.codeSend += new EventHandler(this.codeInfo);
            textForm.StartPosition = FormStartPosition.Manual;
            // Centres the dialog on this control's size with integer division. For example, a
            // width of 1000 and a dialog width of 400 give x = 300.
            textForm.Location = new Point(Convert.ToInt32((this.Width - textForm.Size.Width) / 2), Convert.ToInt32((this.Height - textForm.Size.Height) / 2));
            // Only an OK result inserts a row. The amount is passed as text to the delivery grid.
            if (textForm.ShowDialog() == DialogResult.OK)
            {
                string code = textForm.code;
                string amount = textForm.amount.ToString();
                string name = textForm.name;
                ucTrade1.UcDeliveryDY1.insertData(code, amount, name);
            }
        }

        /// <summary>
        /// The sender is the instrument code string, not a control; any other sender type, or an
        /// empty code, is ignored.
        /// </summary>
        public void codeInfo(object sender, EventArgs e)
        {
            if (!(sender is string)) return;
            string code = sender as string;
            if (code != "")
            {
                // The sellable-amount query runs before the code-detail lookup.
                sellAccountQuery(code);
                codeDeInfo(code);
            }
        }

        /// <summary>
        /// Returns whichever of the two amount strings is smaller as a number, treating an empty or
        /// zero upper limit as no limit. For example, ("500","300") gives "300", ("200","300")
        /// gives "200", and ("0","300") gives "300". Non-numeric text throws a FormatException from
        /// Convert.ToDecimal.
        /// </summary>
        private string sellAmountCompare(string highAmount, string enableAmount)
        {
            // An empty input returns enableAmount unchanged, whichever side was empty.
            if (enableAmount == "" || highAmount == "") return enableAmount;
            if (Convert.ToDecimal(highAmount) == decimal.Zero) return enableAmount;
            decimal dHighAmount = Convert.ToDecimal(highAmount);
            decimal dEnableAmount = Convert.ToDecimal(enableAmount);
            if (dHighAmount < dEnableAmount) return highAmount;
            else return enableAmount;
        }
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opening the product detail is only forwarded when the product grid has at least one
            // row.
            if (ucTrade1.UcProductInfo1.DgvProductInfoView.RowCount > 0)
            {

                this.dgvProductInfoView_DoubleClick(null, null);
            }
        }

        private void dgvAppointmentHostingView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Each field name maps its raw value to display text through a dictionary or a date or
            // fare helper; the underlying data is not changed.
            if (e.Column.FieldName == "apply_type")
            {
                e.DisplayText = TradeDataDic.getApplyType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "apply_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "picking_type")
            {
                e.DisplayText = TradeDataDic.getPickingType(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "appraisal_fare")
            {
                e.DisplayText = tradeBizUnity.dealAppraisalFare(Convert.ToString(e.Value));
            }
            // This branch changes the whole column's cell appearance, red and bold, rather than
            // this cell's text, and it does so each time the event fires for that column.
            if (e.Column.FieldName == "latefee")
            {
                e.Column.AppearanceCell.ForeColor = Color.FromArgb(232, 54, 51);
                e.Column.AppearanceCell.Font = new Font("宋体", 9, FontStyle.Bold);//粗体
            }
        }

        private void dgvMaiDanBuyView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "entrust_time")
            {
                e.DisplayText = tradeBizUnity.dealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "otc_prop")
            {

                e.DisplayText = TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "entrust_price")
            {
                // An empty price keeps the grid's default text.
                if (Convert.ToString(e.Value) == "") return;
                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                // Strips any leading ¥ and formats to two decimals, so "¥12.5" shows as "12.50".
                // The value must parse as a decimal after trimming, or Convert.ToDecimal throws.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥'))); ;
            }

        }

        /// <summary>
        /// Asks for confirmation, then reads the chosen row and sends it as a one-item batch
        /// through buyOrderThread. Nothing happens when the grid is empty or the user declines.
        /// </summary>
        private void yuMaiDanOpr(GridView gridView, int indexSel)
        {
            if (gridView.RowCount > 0)
            {
                if (MessageUtility.ShowTipsYesNo("您确定要下单吗？") == DialogResult.Yes)
                {
                    string otcCode = "", otcExch = "", otcProp = "", entrust_no = "";
                    decimal entrustAmount = 0, entrustPrice = 0;
                    DataRow newRow = gridView.GetDataRow(indexSel);
                    otcCode = newRow["otc_code"].ToString();
                    otcProp = newRow["otc_prop"].ToString();
                    entrust_no = newRow["entrust_no"].ToString();

                    // The exchange type is derived from the code, not read from the row.
                    otcExch = getOtcexchType(otcCode);
                    // An empty amount or price cell leaves the value at 0 rather than failing the
                    // conversion.
                    if (Convert.ToString(newRow["entrust_amount"]) != "")
                    {
                        entrustAmount = Convert.ToDecimal(newRow["entrust_amount"]);
                    }
                    if (Convert.ToString(newRow["entrust_price"]) != "")
                    {
                        entrustPrice = Convert.ToDecimal(newRow["entrust_price"]);
                    }
                    // The request counter is reset to 1 because this path always sends exactly one
                    // order.
                    GlobalData.maiDanRequestCount = 1;
                    List<string> entrustNo = new List<string>();
                    // buyOrderThread splits on commas and reads fields 0 to 5 in this order: code,
                    // exchange, amount, price, entrust number, prop. No field may contain a comma,
                    // or the indexes shift.
                    string tmp = otcCode + "," + otcExch + "," + entrustAmount + "," + entrustPrice + "," + entrust_no + "," + otcProp;
                    entrustNo.Add(tmp);
                    buyOrderThread(entrustNo);
                }
            }
        }
        /// <summary>
        /// Deletes a pending pre-order after confirmation. In "jres" mode it removes the local XML
        /// record by entrust number and refreshes. Otherwise it sends a removal query with the
        /// exchange type.
        /// </summary>
        private void yuMaiDanDet(GridView gridView, int indexSel)
        {
            if (gridView.RowCount > 0)
            {
                if (MessageUtility.ShowTipsYesNo("您确定要删除吗？") == DialogResult.Yes)
                {
                    string otcCode = "", otcExch = "", entrust_no = "";
                    DataRow newRow = gridView.GetDataRow(indexSel);
                    otcCode = newRow["otc_code"].ToString();
                    entrust_no = newRow["entrust_no"].ToString();

                    otcExch = getOtcexchType(otcCode);
                    if (GlobalData.cresOrJres == "jres")
                    {
                        // A row without an entrust number has no local record to delete, so
                        // nothing is removed and no refresh runs.
                        if (entrust_no != "")
                        {
                            tradeBizUnity.deleteYuMaiDanInfosXML (entrust_no);
                            btnAllFresh_Click(null,null);
                        }
                    }
                    else
                    {
                        removeMaiDanOprQuery(entrust_no, otcExch);
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites two specific server messages into login-oriented wording; any other text is
        /// returned unchanged.
        /// </summary>
        private string errorInfoChange(string info)
        {
            if (info.Equals("客户交易密码错误")) info = "登陆密码错误";
            if (info.Equals("资产账号表记录不存在")) info = "登录账号不存在";
            return info;
        }

        private void hsPanel18_MouseDown(object sender, MouseEventArgs e)
        {
            // All three panels act as drag handles for the main window.
            dragMainForm();
        }

        private void hsPanel16_MouseDown(object sender, MouseEventArgs e)
        {
            dragMainForm();
        }

        private void hsPanel15_MouseDown(object sender, MouseEventArgs e)
        {
            dragMainForm();
        }

        private void hsLabel198_Click(object sender, EventArgs e)
        {
            // The configured target is only launched when it is non-empty. Process.Start hands it
            // to the shell, so it can be a file, program or URL.
            if (GlobalData.OutSideZhuanZhangLiuShui != "")
            {
                System.Diagnostics.Process.Start(GlobalData.OutSideZhuanZhangLiuShui);
            }
        }

        private void hsLabelTextBox5_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Cancels each entrust number in order on a separate foreground thread. All UI work is
        /// sent back with BeginInvoke or Invoke, and only while the handle exists and the control
        /// is not disposed.
        /// </summary>
        private void cancleOrderThread(List<string> entrustNo)
        {
            if (entrustNo == null || entrustNo.Count <= 0) return;
            // The list is copied so that later changes to the caller's list cannot affect the
            // running thread.
            List<string> entrustNoList = new List<string>();
            for (int i = 0; i < entrustNo.Count; i++)
            {
                entrustNoList.Add(entrustNo[i]);
            }
            Thread th = new Thread(() =>
            {
                try
                {
                    for (int i = 0; i < entrustNoList.Count; i++)
                    {
                        string isOK = RevokeCancleTB(entrustNoList[i]);
                        // Any reply containing "success" counts as success; any other reply is
                        // shown as the failure reason.
                        if (isOK.Contains("success"))
                        {
                            // For a single request, success shows a message right away. For a
                            // batch, successes pass silently and only the last item triggers a
                            // refresh.
                            if (entrustNoList.Count <= 1)
                            {
                                // Index 7 is the length of "success", so a reply beginning
                                // "success12345" yields "12345" as the cancel number.
                                string outEntNo = isOK.Substring(7);
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(() =>
                                        {
                                            if (tradeSystemPara.isOperationTip)
                                            {
                                                if (GlobalData.isShowEntrustNo)
                                                {
                                                    MessageBox.Show("撤单成功！", "撤单成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("撤单成功！撤销编号为" + outEntNo + "!", "撤单成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            btnAllFresh_Click(null, null);
                                        }));
                                }
                                break;
                            }
                            else
                            {
                                if (i == (entrustNoList.Count - 1))
                                {
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        // Refreshing only after the last item avoids reloading the
                                        // grids once per cancelled order.
                                        this.BeginInvoke(new Action(() => btnAllFresh_Click(null, null)));
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When the failing item is the last one, the error is shown (if tips
                            // are enabled), the grids are refreshed, and the loop ends.
                            if (i == (entrustNoList.Count - 1))
                            {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        if (tradeSystemPara.isOperationTip)
                                        {
                                            MessageBox.Show("撤单失败！" + isOK, "撤单失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        btnAllFresh_Click(null, null);
                                    }));
                                }
                                break;
                            }
                            else
                            {
                                // When a middle item fails, the user decides whether to go on with
                                // the rest.
                                string errorInfo = entrustNoList[i] + "撤单失败！" + isOK + "！您确定要继续撤单吗？";
                                bool isContinue = false;
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    // Invoke, unlike BeginInvoke, blocks the worker until the user
                                    // answers, so isContinue is set before it is read. If the
                                    // handle is gone, isContinue stays false and the batch stops.
                                    this.Invoke(new Action(() => 
                                        {
                                            if(MessageUtility.ShowTipsYesNo(errorInfo)==DialogResult.Yes)
                                            {
                                                isContinue=true;
                                            }
                                            else
                                            {
                                                isContinue=false;
                                            }
                                        }));
                                }
                                if (!isContinue)
                                {
                                    // Stopping here ends the batch without a refresh.
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            });
            th.Start();
        }

        /// <summary>
        /// Places each comma-joined pre-order record as an order on a separate foreground thread.
        /// It follows the same success, last-item and continue-prompt flow as cancleOrderThread.
        /// </summary>
        private void buyOrderThread(List<string> entrustNo)
        {
            if (entrustNo == null || entrustNo.Count <= 0) return;
            // The list is copied so the thread works on its own snapshot.
            List<string> entrustNoList = new List<string>();
            for (int i = 0; i < entrustNo.Count; i++)
            {
                entrustNoList.Add(entrustNo[i]);
            }
            Thread th = new Thread(() =>
            {
                try
                {
                    for (int i = 0; i < entrustNoList.Count; i++)
                    {
                        string str = entrustNoList[i];
                        string[] arrStr = str.Split(new char[] { ',' });
                        // Fields 2 and 3 are converted with Convert.ToDecimal, so they must parse
                        // in the current culture. The call blocks this worker thread, not the UI.
                        string isOK = buyMaiDanOprQueryTB(arrStr[0], arrStr[1], Convert.ToDecimal(arrStr[2]), Convert.ToDecimal(arrStr[3]), arrStr[4], arrStr[5]);
                        if (isOK.Contains("success"))
                        {
                            // In "jres" mode a placed pre-order's local XML record is deleted
                            // right away by its entrust number, so it is no longer listed as
                            // pending.
                            if (GlobalData.cresOrJres == "jres")
                            {
                                if (arrStr[4] != "")
                                {
                                    tradeBizUnity.deleteYuMaiDanInfosXML(arrStr[4]);
                                }
                            }
                            if (entrustNoList.Count <= 1)
                            {
                                // Skips the seven characters of "success"; for example,
                                // "success8801" gives order number "8801".
                                string outEntNo = isOK.Substring(7);
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(() =>
                                        {
                                            if (tradeSystemPara.isOperationTip)
                                            {
                                                if (GlobalData.isShowEntrustNo)
                                                {
                                                    MessageBox.Show("委托成功！", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("委托成功！委托编号为" + outEntNo + "!", "委托成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            btnAllFresh_Click(null, null);
                                        }));
                                }
                                break;
                            }
                            else
                            {
                                if (i == (entrustNoList.Count - 1))
                                {
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        this.BeginInvoke(new Action(() =>
                                            {
                                                btnAllFresh_Click(null, null);
                                            }));
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // On a final failure, unlike the cancel path, the error box is shown
                            // whatever the tip setting, and no refresh follows.
                            if (i == (entrustNoList.Count - 1))
                            {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(() =>
                                        {
                                                MessageBox.Show("委托失败！" + isOK, "委托失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }));
                                }
                                break;
                            }
                            else
                            {
                                // The prompt names the failing record by field 4, its entrust
                                // number.
                                string errorInfo = arrStr[4] + "委托失败！" + isOK + "！您确定要继续下单吗？";
                                bool isContinue = false;
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    // This blocks until the user answers; if the handle is gone,
                                    // isContinue stays false and the batch stops.
                                    this.Invoke(new Action(() =>
                                    {
                                        if (MessageUtility.ShowTipsYesNo(errorInfo) == DialogResult.Yes)
                                        {
                                            isContinue = true;
                                        }
                                        else
                                        {
                                            isContinue = false;
                                        }
                                    }));
                                }
                                if (!isContinue)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            });
            th.Start();
        }

        private void dgvHistoryOrderHZView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Both money columns remove a leading ¥ and show two decimals; an empty display text
            // keeps the default.
            if (e.Column.FieldName == "business_avg")//成交均价
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_balance")//成交金额
            {
                if (Convert.ToString(e.DisplayText) == "") return;
                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_date")//成交日期
            {
                // Dates and operation codes are shown through the shared helpers, and the raw
                // values stay as they are.
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "operate")
            {
                e.DisplayText = TradeDataDic.getOtcProp(Convert.ToString(e.Value));
            }
        }

        private void codeOperate_Click(object sender, EventArgs e)
        {
            // The same button acts on order history or trade history, depending on which left-menu
            // item is current.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder)
            {
                ucTrade1.UcOrderHistory1.cancelSummeryHistoryOrder();
            }
            else
            {
                ucTrade1.UcTransactionHistory1.setHistoryDealView();
            }
        }
        private void dateCodeOperate_Click(object sender, EventArgs e)
        {
            // Routes the same way as codeOperate_Click, but calls the cancel-summary or
            // cancel-deal view.
            if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftHistoryOrder)
            {
                ucTrade1.UcOrderHistory1.cancelSumHistoryOrder();
            }
            else
            {
                ucTrade1.UcTransactionHistory1.setCancelHistoryDealView();  
            }
        }

        private void toolStripIndexAll_MouseHover(object sender, EventArgs e)
        {
            // Shows the tooltip one pixel right of the current cursor position, relative to this
            // control.
            toolTip1.Show("最新价", this, Cursor.Position.X + 1, Cursor.Position.Y);
        }

        private void toolStripIndexAll_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the tooltip text as well as hiding it makes sure no tooltip is left on the
            // control; the other MouseLeave handlers reuse this one.
            toolTip1.SetToolTip(this, "");
            toolTip1.Hide(this);
        }

        private void toolStripIndexup_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("涨跌", this, Cursor.Position.X + 1, Cursor.Position.Y);
        }

        private void toolStripIndexup_MouseLeave(object sender, EventArgs e)
        {
            toolStripIndexAll_MouseLeave(null, null);
        }

        private void toolStripIndexpre_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("涨幅", this, Cursor.Position.X + 1, Cursor.Position.Y);
        }

        private void toolStripIndexpre_MouseLeave(object sender, EventArgs e)
        {
            toolStripIndexAll_MouseLeave(null, null);
        }

        private void toolStripLabelAmount_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("总额", this, Cursor.Position.X + 1, Cursor.Position.Y);
        }

        private void toolStripLabelAmount_MouseLeave(object sender, EventArgs e)
        {
            toolStripIndexAll_MouseLeave(null, null);
        }

        private void toolStripLabelBalance_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("总量", this, Cursor.Position.X + 1, Cursor.Position.Y);
        }

        private void toolStripLabelBalance_MouseLeave(object sender, EventArgs e)
        {
            toolStripIndexAll_MouseLeave(null, null);
        }

        /// <summary>
        /// The DataSource must be a DataTable or null; any other type throws InvalidCastException
        /// at the cast. The rows are cleared in place and the same table is assigned back.
        /// </summary>
        private void clearDataTable(DataGridView dgv)
        {
            DataTable dt = (DataTable)dgv.DataSource;
            if (dt == null) return;
            dt.Rows.Clear();
            dgv.DataSource = dt;
        }
        /// <summary>
        /// Filters an incoming quote by code, updates the shared previous close for that code, and
        /// passes the quote to the split-transaction panel when a buy, sell or Hong Kong trading
        /// screen is current. Unlike the tick handler, nothing is marshalled here, so the panel
        /// update runs on whichever thread calls this method.
        /// </summary>
        public void AsynTime_SendSuccess(QuoteData quoteData)
        {
            try
            {
                // detail_lock makes this handler and AsynDirction_Success run one at a time, so
                // they do not overlap when updating the shared previous close.
                lock (detail_lock)
                {
                    if (quoteData == null) return;
                    // Quotes for a code other than the one being tracked are dropped.
                    if (!isTrueCode(quoteData.StockID))
                    {
                        return;
                    }
                    // The previous close is set before the panel update, so the panel can read it
                    // when colouring the quote.
                    GlobalData.preCLose = GlobalData.getPreCloseData(quoteData.StockID);
                    if (GlobalData.curItemID== GlobalData.LeftBtnNameEnum.btnLeftBuy)
                    {
                        ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(quoteData);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                    {
                        ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn( quoteData);
                    }
                    //港股
                    if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.HKJYBuyOpr)
                    {
                        ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(quoteData);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.HKJYSellOpr)
                    {
                        ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(quoteData);
                    }
                    else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.SGTBuyOpr)
                    {
                        ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(quoteData);
                    }

                }
            }
            catch
            { 
            
            }
        }
        /// <summary>
        /// Turns a list of ticks into a numbered, newest-first DataTable and sends it to the
        /// split-transaction panel on the UI thread. Exceptions, such as a null list or a null
        /// SanJiaoFlag, are caught and dropped.
        /// </summary>
        private void AsynDirction_Success(List<TickDirection> sender, string code)
        {
            try
            {
                lock (detail_lock)
                {
                    if (!isTrueCode(code))
                    {
                        return;
                    }
                    if (!(sender.Count > 0)) return;
                    // Each tick is copied into a new TickDirection, so the table is built from
                    // objects the caller cannot change afterwards.
                    List<TickDirection> tickList = new List<TickDirection>();
                    TickDirection item = null;
                    for (int i = 0; i < sender.Count; i++)
                    {
                        item = new TickDirection(sender[i].Time, sender[i].TradePrice, sender[i].TradeVolume, sender[i].BuyAndSellFlag);
                        item.SanJiaoFlag = sender[i].SanJiaoFlag;
                        tickList.Add(item);
                        item = null;
                    }


                    DataTable fenBiDataTable = initFenBiDT();
                    DataRow newRow = null;
                    // At most one tick is dropped, and only when there are more than eight. For
                    // example, 9 ticks give 8 rows, but 10 ticks give 9 rows.
                    if (tickList.Count > 8)
                    {
                        tickList.RemoveAt(0);
                    }
                    for (int i = 0; i < tickList.Count; i++)
                    {
                        newRow = fenBiDataTable.NewRow();
                        // IDs run from 1 in list order; getSortDT later uses them to reverse the
                        // rows.
                        newRow["ID"] = i + 1;
                        newRow["time"] = tickList[i].Time;
                        newRow["price"] = string.Format("{0:0.00}", tickList[i].TradePrice);
                        newRow["amount"] = tickList[i].TradeVolume;
                        newRow["direction"] = tickList[i].BuyAndSellFlag;
                        // The colour flag becomes an up triangle for "red", a down triangle for
                        // "green", or empty text for anything else.
                        if (tickList[i].SanJiaoFlag.Equals("red"))
                        {
                            newRow["xiaosanjiao"] = "▲";
                        }
                        else if (tickList[i].SanJiaoFlag.Equals("green"))
                        {
                            newRow["xiaosanjiao"] = "▼";
                        }
                        else
                        {
                            newRow["xiaosanjiao"] = "";
                        }
                        fenBiDataTable.Rows.Add(newRow);
                    }
                    // After sorting, the row with the highest ID, the last tick in the list, comes
                    // first.
                    fenBiDataTable = getSortDT(fenBiDataTable);
                    GlobalData.preCLose = GlobalData.getPreCloseData(code);
                    // The table is built inside the lock, but BeginInvoke delivers it later, after
                    // the lock has been released.
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            // The handle is checked again because the control may be disposed
                            // before the queued delegate runs.
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftBuy)
                                {
                                    ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(fenBiDataTable);
                                }
                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.btnLeftSell)
                                {
                                    ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(fenBiDataTable);
                                }
                                //港股
                                if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.HKJYBuyOpr)
                                {
                                    ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(fenBiDataTable);
                                }
                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.HKJYSellOpr)
                                {
                                    ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(fenBiDataTable);
                                }
                                else if (GlobalData.curItemID == GlobalData.LeftBtnNameEnum.SGTBuyOpr)
                                {
                                    ucTrade1.BuyView.PanelBuySplitTransaction.setSplitTransactionColumn(fenBiDataTable);
                                }
                            }
                        }));
                    }
                }
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Returns a new table sorted by ID from highest to lowest; null or empty input comes back
        /// unchanged. It also sets the sort on the input table's DefaultView.
        /// </summary>
        private DataTable getSortDT(DataTable dt) 
        {
            if (dt == null || dt.Rows.Count <= 0) return dt;
            DataTable temp = dt.Copy();
            DataView dv = dt.DefaultView;
            dv.Sort = "ID desc";
            temp = dv.ToTable();
            return temp;
        }

        /// <summary>
        /// Builds the empty tick table. Its column names must match those written in
        /// AsynDirction_Success. ID is an int so that "ID desc" sorts numerically, putting 10
        /// before 9 rather than after it.
        /// </summary>
        private DataTable initFenBiDT()
        {
            DataTable dt = new DataTable();
            DataColumn logColumn = new DataColumn();
            logColumn.DataType = System.Type.GetType("System.String");
            logColumn.ColumnName = "time";
            dt.Columns.Add(logColumn);

            DataColumn logColumn2 = new DataColumn();
            logColumn2.DataType = System.Type.GetType("System.String");
            logColumn2.ColumnName = "price";
            dt.Columns.Add(logColumn2);

            DataColumn logColumn3 = new DataColumn();
            logColumn3.DataType = System.Type.GetType("System.String");
            logColumn3.ColumnName = "xiaosanjiao";
            dt.Columns.Add(logColumn3);

            DataColumn logColumn4 = new DataColumn();
            logColumn4.DataType = System.Type.GetType("System.String");
            logColumn4.ColumnName = "direction";
            dt.Columns.Add(logColumn4);

            DataColumn logColumn5 = new DataColumn();
            logColumn5.DataType = System.Type.GetType("System.String");
            logColumn5.ColumnName = "amount";
            dt.Columns.Add(logColumn5);

            DataColumn logColumn6 = new DataColumn();
            logColumn6.DataType = typeof(int);
            logColumn6.ColumnName = "ID";
            dt.Columns.Add(logColumn6);

            return dt;
        }

        /// <summary>
        /// 设置出入金按钮可用
        /// </summary>
        private void setHKMoneyBtn()
        { 
            //出入金-入金完成成功后，设置可用
            if (ucTrade1.UcBankToExHK1 != null && ucTrade1.UcBankToExHK1.PanelBankToExHK.Visible)
            {
                // Only one of the two panels is handled: the deposit button takes precedence when
                // its panel is visible. The deposit screen exists only once 入金 has been opened.
                ucTrade1.UcBankToExHK1.BtnInOprHK.Enabled = true;
            }
            //出入金-出金可以进行转账完成
            else if (ucTrade1.UcExToBankHK1.PanelExToBankHK.Visible)
            {
                ucTrade1.UcExToBankHK1.BtnOutOprHK.Enabled = true;
            }
        }

        private void navBarControl1_MouseHover(object sender, EventArgs e)
        {
        }

        private void hsPanelFenBi_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
