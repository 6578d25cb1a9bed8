/*
 * Drives keyboard and toolbar navigation for the aView add-in between a quote list (quotePanel1
 * inside hsPanel1) and a chart view (ucQuoteEx1 inside hsPanel2). Keys and toolbar clicks pick a
 * stock code, record where the user came from with AddHisBack in historyBackList, then swap panel
 * visibility and hand the code to ucQuoteEx1; the back button pops those records to return. The
 * toolbar and back handlers set the current view in three places: panelFlag ("BJP", "Time",
 * "KLine"), GlobalData.TimeKLineQuoteVisible (0, 1, 2) and ucMenu1.buttonFlag (4, 2, 3).
 * ucQuoteEx1 reports back through SendSuccess and ButtonSuccess, which are handled by
 * KeyDown_SendSuccess and ButtonDown_SendSuccess. A helper also deletes dated info folders from
 * the startup directory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 实例窗体类
    /// </summary>
    public partial class aView : AddInPartBase
    {
        #region 报价盘键盘响应

        /// <summary>
        /// Handles keys pressed on the quote list. Enter and F5 open the chart view for a code, and
        /// digit and letter keys open a KeyBoardForm seeded with the pressed character. Every other
        /// listed key is matched only to do nothing, and because there is no default branch,
        /// unlisted keys are ignored too. All three active branches first require at least one row
        /// in quotePanel1; otherwise they show a tip and return.
        /// </summary>
        private void quotePanel1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)  //回车or数字or字母
            {
                case Keys.Enter:

                    if (quotePanel1.RowCollection.Count <= 0)
                    {
                        showTip("暂无代码！");
                        return;
                    }

                    string strCode_enter = "";
                    // While the quote list is current (TimeKLineQuoteVisible 0), the code comes
                    // from the selected row. Otherwise the chart's current StockNo is reused, so
                    // the same code is pushed and loaded again.
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                        strCode_enter = quotePanel1.getSelectCode();
                    else
                        strCode_enter = ucQuoteEx1.StockNo;

                    // The history entry is pushed before the panels are swapped, so AddHisBack
                    // records quotePanel1's selection and scroll position as they were when the
                    // key was pressed.
                    AddHisBack("BJP", strCode_enter);

                    hsPanel1.Visible = false;
                    hsPanel2.Visible = true;
                    // Removing each handler before adding it keeps exactly one subscription,
                    // because removing a delegate that is not attached does nothing. Without the
                    // removal, every Enter would add another copy and the handler would run
                    // several times per event.
                    ucQuoteEx1.SendSuccess -= new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.SendSuccess += new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess -= new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess += new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.StockNo = strCode_enter;
                    ucQuoteEx1.setFocus(false);
                    break;
                // F5 repeats the Enter branch step for step.
                case Keys.F5:

                    if (quotePanel1.RowCollection.Count <= 0)
                    {
                        showTip("暂无代码！");
                        return;
                    }

                    string strCode_F5 = "";
                    if (GlobalData.TimeKLineQuoteVisible == 0)
                        strCode_F5 = quotePanel1.getSelectCode();
                    else
                        strCode_F5 = ucQuoteEx1.StockNo;

                    AddHisBack("BJP", strCode_F5);

                    hsPanel1.Visible = false;
                    hsPanel2.Visible = true;
                    ucQuoteEx1.SendSuccess -= new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.SendSuccess += new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess -= new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess += new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.StockNo = strCode_F5;
                    ucQuoteEx1.setFocus(false);
                    break;
                //数字键盘
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                //字母键盘
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                    if (quotePanel1.RowCollection.Count <= 0)
                    {
                        showTip("暂无代码！");
                        return;
                    }

                    // changeKeyCode turns the Keys name into the character shown in the form. D7
                    // and NumPad7 both become "7", while letters pass through unchanged because
                    // their enum names are already single letters, so Keys.Q gives "Q".
                    string keyCode = changeKeyCode(e.KeyCode.ToString());

                    KeyBoardForm keyBoard = new KeyBoardForm(keyCode);
                    keyBoard.keyBoardSendCodeToBJP -= new EventHandler(keyBoradSelect_codeBJP);
                    keyBoard.keyBoardSendCodeToBJP += new EventHandler(keyBoradSelect_codeBJP);
                    keyBoard.keyBoardSendCode -= new EventHandler(keyBoradSelect_TextChanged);
                    keyBoard.keyBoardSendCode += new EventHandler(keyBoradSelect_TextChanged);

                    // A manual start position is needed for the Location set below to take effect.
                    keyBoard.StartPosition = FormStartPosition.Manual;
                    keyBoard.Size = new Size(140, 197);
                    // The 140 by 197 form is placed relative to the quote list's workspace and the
                    // main form's stored screen position. With a 1000 by 600 workspace and the
                    // main form at (50, 40), X = 1000 - 140 + 50 + 17 = 927 and Y = 600 - 197 + 70
                    // + 40 = 513.
                    keyBoard.Location = new Point(quotePanel1.WorkSpaceRectangle.Width - keyBoard.Size.Width + GlobalData.mainFormLocaX + 17,
                        quotePanel1.WorkSpaceRectangle.Height - keyBoard.Size.Height + 70 + GlobalData.mainFormLocaY);
                    keyBoard.Show();
                    break;
                /*********屏蔽小键盘转耻症的代码**********/
                case Keys.RButton | Keys.MButton | Keys.Back:
                    break;
                case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back:
                    break;
                case Keys.ShiftKey:
                    break;
                case Keys.ControlKey:
                    break;
                case Keys.Menu:
                    break;
                case Keys.Pause:
                    break;
                case Keys.Capital:
                    break;
                case Keys.KanaMode:
                    break;
                case Keys.RButton | Keys.MButton | Keys.ShiftKey:
                    break;
                case Keys.JunjaMode:
                    break;
                case Keys.FinalMode:
                    break;
                case Keys.HanjaMode:
                    break;
                case Keys.RButton | Keys.Back | Keys.ShiftKey:
                    break;
                case Keys.Escape:
                    break;
                case Keys.IMEConvert:
                    break;
                case Keys.IMENonconvert:
                    break;
                case Keys.IMEAccept:
                    break;
                case Keys.IMEModeChange:
                    break;
                case Keys.Space:
                    break;
                case Keys.Prior:
                    break;
                case Keys.Next:
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
                case Keys.Left:
                    break;
                case Keys.Up:
                    break;
                case Keys.Right:
                    break;
                case Keys.Down:
                    break;
                case Keys.Select:
                    break;
                case Keys.Print:
                    break;
                case Keys.Execute:
                    break;
                case Keys.Snapshot:
                    break;
                case Keys.Insert:
                    break;
                case Keys.Delete:
                    break;
                case Keys.Help:
                    break;
                case Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                    break;
                case Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                    break;
                case Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                    break;
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                    break;
                case Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                    break;
                case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                    break;
                case Keys.LWin:
                    break;
                case Keys.RWin:
                    break;
                case Keys.Apps:
                    break;
                case Keys.IMEAccept | Keys.B:
                    break;
                case Keys.Sleep:
                    break;
            }
        }

        /// <summary>
        /// 键盘键盘输出查看当前代码
        /// </summary>
        private void keyBoradSelect_codeBJP(object sender, EventArgs e)
        {
            // This handler is subscribed on each KeyBoardForm and passed to KeyBoardWizardView. It
            // reads the chosen code from GlobalData.keyBoardSeleStockID rather than from the event
            // arguments, and an empty value does nothing.
            if (GlobalData.keyBoardSeleStockID != "")
            {
                string temp = GlobalData.keyBoardSeleStockID;
                // The steps match the Enter branch of quotePanel1_KeyDown: push a "BJP" entry,
                // show hsPanel2, resubscribe each handler once, set StockNo and call
                // setFocus(false).
                AddHisBack("BJP", temp);

                hsPanel1.Visible = false;
                hsPanel2.Visible = true;
                ucQuoteEx1.SendSuccess -= new EventHandler(KeyDown_SendSuccess);
                ucQuoteEx1.SendSuccess += new EventHandler(KeyDown_SendSuccess);
                ucQuoteEx1.ButtonSuccess -= new EventHandler(ButtonDown_SendSuccess);
                ucQuoteEx1.ButtonSuccess += new EventHandler(ButtonDown_SendSuccess);
                ucQuoteEx1.StockNo = temp;
                ucQuoteEx1.setFocus(false);
            }
        }

        /// <summary>
        /// 键盘屏输出代码或者数据等
        /// </summary>
        private void keyBoardCodeSelect_SendSuccess(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (sender is string)
            {
                string temp = (string)sender;
            }
        }

        /// <summary>
        /// 获取键盘向导视图接口
        /// </summary>
        private void getKeyBoard(string vlaue)
        {
            // Only one KeyBoardWizardView is kept in the WorkItem, under the key
            // "KeyBoardWizardView". Get is tried first, and a new view is created and added only
            // when Get yields null, so later calls reuse the same instance and its handlers.
            KeyBoardWizardView keyboard = (KeyBoardWizardView)AddInController.WorkItem.Items.Get("KeyBoardWizardView")
                ?? AddInController.WorkItem.Items.Add(new KeyBoardWizardView(quotePanel1, keyBoradSelect_TextChanged, keyBoradSelect_codeBJP), "KeyBoardWizardView");

            // A blank or whitespace value leaves the view's text untouched; the view is still
            // fetched or created.
            if (!string.IsNullOrWhiteSpace(vlaue))
            {
                keyboard.setStr(vlaue);
            }
        }

        /// <summary>
        /// 键盘键按下发送成功
        /// </summary>
        private void KeyDown_SendSuccess(object sender, EventArgs e)
        {
            // Reverses the switch to the chart: hsPanel1 is shown, hsPanel2 is hidden, and the
            // list is marked selected and refreshed through outRefeshData. hsPictureBoxBJP_Click
            // also calls it directly to return from a chart.
            hsPanel1.Visible = true;
            quotePanel1.Focus();
            hsPanel2.Visible = false;
            quotePanel1.IsSelected = true;
            quotePanel1.outRefeshData();
            quotePanel1.Focus();
        }
        /// <summary>
        /// Maps the Keys enum name to the character for KeyBoardForm. Top-row and numeric-pad
        /// digits collapse to the same digit, so D3 and NumPad3 both give "3".
        /// </summary>
        private string changeKeyCode(string keyCode)
        {
            string keyValue = "";
            switch (keyCode)
            {
                case "D0":
                    keyValue = "0";
                    break;
                case "D1":
                    keyValue = "1";
                    break;
                case "D2":
                    keyValue = "2";
                    break;
                case "D3":
                    keyValue = "3";
                    break;
                case "D4":
                    keyValue = "4";
                    break;
                case "D5":
                    keyValue = "5";
                    break;
                case "D6":
                    keyValue = "6";
                    break;
                case "D7":
                    keyValue = "7";
                    break;
                case "D8":
                    keyValue = "8";
                    break;
                case "D9":
                    keyValue = "9";
                    break;
                case "NumPad0":
                    keyValue = "0";
                    break;
                case "NumPad1":
                    keyValue = "1";
                    break;
                case "NumPad2":
                    keyValue = "2";
                    break;
                case "NumPad3":
                    keyValue = "3";
                    break;
                case "NumPad4":
                    keyValue = "4";
                    break;
                case "NumPad5":
                    keyValue = "5";
                    break;
                case "NumPad6":
                    keyValue = "6";
                    break;
                case "NumPad7":
                    keyValue = "7";
                    break;
                case "NumPad8":
                    keyValue = "8";
                    break;
                case "NumPad9":
                    keyValue = "9";
                    break;
                // Any other name, such as a letter key, is returned as given.
                default:
                    keyValue = keyCode;
                    break;
            }

            return keyValue;
        }

        #endregion

        #region 压栈后退

        /// <summary>
        /// Pushes a navigation record onto historyBackList, which hsPictureBoxBack_Click reads from
        /// the end. flagBack names the view to return to, and stockCode the code shown there.
        /// </summary>
        private void AddHisBack(string flagBack, string stockCode)
        {
            // An empty code records nothing, and the back button state is left as it is.
            if (stockCode == "") return;

            HistoryBack historyBack = new HistoryBack();
            historyBack.backName = flagBack;
            historyBack.backStockCode = stockCode;

            // Only "BJP" records keep quotePanel1's selected index, first visible row and
            // DownMoveCount; chart records carry just the name and the code.
            if (flagBack.Equals("BJP"))
            {
                historyBack.backSelectIndex = quotePanel1.SelectIndex;
                historyBack.backFirstVisibleRowIndex = quotePanel1.FirstVisibleRowIndex;
                historyBack.backDownMoveCount = quotePanel1.DownMoveCount;
            }

            // The count is read before Add so that the back button is enabled only on the step
            // from empty to one entry; later pushes leave it as it is.
            int historyTemp = historyBackList.Count;
            historyBackList.Add(historyBack);
            if (historyTemp == 0)
            {
                // The image is looked up through VersionUtility first, and the embedded resource
                // is used only when that lookup yields null. The same fallback is used for every
                // toolbar image in this file.
                ucMenu1.btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回2.png");
                if (ucMenu1.btnBackCD.BackgroundImage == null)
                    ucMenu1.btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回2;
                ucMenu1.btnBackCD.Enabled = true;
            }
        }

        #endregion

        #region 对Control发送成功后进行处理

        /// <summary>
        /// 控制发送成功后进行跳转
        /// </summary>
        private void ButtonDown_SendSuccess(object sender, EventArgs e)
        {
            // The sender carries a comma-separated command string rather than a control, and
            // anything that is not a string is ignored.
            if (sender as string == null) return;

            // Field [0] is the view to switch to, [1] the history name and [2] the code to record.
            // For "Time,BJP,ABC", panelFlag becomes "Time", the time chart handler runs, and a
            // "BJP" entry with code "ABC" is pushed.
            string[] strs = (sender as string).Split(',');

            // panelFlag is updated before the click handler runs, so that handler finds its own
            // view name and takes its final else branch. It then only updates the menu, the global
            // view state and the side form, without pushing history or reloading the chart. The
            // "OK" sender makes it keep the side form open when already on that view, and do
            // nothing more when buttonFlag is 6 or 8.
            panelFlag = strs[0];

            if (panelFlag.Equals("Time"))
                hsPictureBoxTime_Click("OK", null);
            else if (panelFlag.Equals("KLine"))
                hsPictureBoxKLine_Click("OK", null);
            else if (panelFlag.Equals("BJP"))
                hsPictureBoxBJP_Click("OK", null);
            else if (panelFlag.Equals("JPJL"))//基盘建立
            {
                // "JPJL" passes field [1] to the keyboard wizard and returns before the history
                // check, so field [2] is not read.
                getKeyBoard(strs[1]);
                return;
            }

            // A missing or empty history name or code, or a code of "no", skips the push.
            if (strs[1] == null || strs[1].Equals("") || strs[2] == null || strs[2].Equals("")) return;
            if (strs[2].Equals("no")) return;
            AddHisBack(strs[1], strs[2]);
            quotePanel1.Focus();
        }

        #endregion

        #region 快捷工具栏

        /// <summary>
        /// 工具栏回退按钮
        /// </summary>
        private void hsPictureBoxBack_Click(object sender, EventArgs e)
        {
            // dealRevertImage runs before anything else, including when the history is empty.
            dealRevertImage();

            int historyTemp = historyBackList.Count;
            if (historyTemp > 0)
            {
                // When the last entry is about to be popped, the button is disabled. The exception
                // is a "Time" or "KLine" entry while GlobalData.isShowFenBi or isShowInfoForm is
                // set. That case only closes the side forms and keeps the entry, so the button
                // must stay enabled.
                if (historyTemp == 1 &&
                    !((historyBackList[0].backName.Equals("Time") || historyBackList[0].backName.Equals("KLine")) &&
                      (GlobalData.isShowFenBi || GlobalData.isShowInfoForm)))
                {
                    ucMenu1.btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回1.png");
                    if (ucMenu1.btnBackCD.BackgroundImage == null)
                        ucMenu1.btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回1;
                    ucMenu1.btnBackCD.Enabled = false;
                }

                // The entry is read from the end of the list but removed only after the view has
                // been restored, so the branches below decide whether it is consumed.
                HistoryBack historyBack = historyBackList[historyTemp - 1];
                panelFlag = historyBack.backName;

                if (historyBack.backName.Equals("BJP"))
                {
                    // Restoring a "BJP" entry sets all three view markers back to the quote list,
                    // closes the time and K-line info forms, and refreshes the list.
                    GlobalData.TimeKLineQuoteVisible = 0;
                    //改变菜单日期的栏目
                    ucMenu1.buttonFlag = 4;
                    this.ucMenu1.btnBJPCD.BackgroundImage = VersionUtility.GetPicture<Image>("baojiapan2.png");
                    if (ucMenu1.btnBJPCD.BackgroundImage == null)
                        ucMenu1.btnBJPCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.baojiapan2;
                    //关闭右侧弹出层
                    if (GlobalData.isShowTimeInfoForm)
                        GlobalData.closeTimeForm();
                    if (GlobalData.isShowKLineInfoForm)
                        GlobalData.closeKLineForm();
                    ucMenu1.setButtonImage("btnBJPCD");
                    hsPanel1.Visible = true;
                    quotePanel1.Focus();
                    hsPanel2.Visible = false;
                    quotePanel1.outRefeshData();
                }
                else if (historyBack.backName.Equals("Time") || historyBack.backName.Equals("KLine"))
                {
                    // With no side form open, the chart is reopened for the stored code. Otherwise
                    // this press only closes the side forms and returns with the entry still on
                    // the list, so the next Back performs the navigation.
                    if (GlobalData.isShowFenBi == false &&
                        GlobalData.isShowInfoForm == false)
                    {
                        if (historyBack.backName.Equals("Time"))
                        {
                            GlobalData.TimeKLineQuoteVisible = 1;
                            ucMenu1.buttonFlag = 2;
                            ucMenu1.btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时2.png");
                            if (ucMenu1.btnTimeCD.BackgroundImage == null)
                                ucMenu1.btnTimeCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F分时2;
                            //关闭右侧弹出层
                            if (GlobalData.isShowTimeInfoForm)
                                GlobalData.closeTimeForm();
                            if (GlobalData.isShowKLineInfoForm)
                                GlobalData.closeKLineForm();
                            ucMenu1.setButtonImage("btnTimeCD");
                        }
                        else
                        {
                            GlobalData.TimeKLineQuoteVisible = 2;
                            ucMenu1.buttonFlag = 3;
                            ucMenu1.btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线2.png");
                            if (ucMenu1.btnKLineCD.BackgroundImage == null)
                                ucMenu1.btnKLineCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.k线2;
                            //关闭右侧弹出层
                            if (GlobalData.isShowTimeInfoForm)
                                GlobalData.closeTimeForm();
                            if (GlobalData.isShowKLineInfoForm)
                                GlobalData.closeKLineForm();
                            ucMenu1.setButtonImage("btnKLineCD");
                        }

                        string stockCode_back = historyBack.backStockCode;
                        // KLineOrTimeLine joins the view name and the code; for example, "KLine"
                        // plus "ABC" gives "KLineABC".
                        ucQuoteEx1.KLineOrTimeLine = panelFlag + stockCode_back;
                        ucQuoteEx1.SendSuccess -= new EventHandler(KeyDown_SendSuccess);
                        ucQuoteEx1.SendSuccess += new EventHandler(KeyDown_SendSuccess);
                        ucQuoteEx1.ButtonSuccess -= new EventHandler(ButtonDown_SendSuccess);
                        ucQuoteEx1.ButtonSuccess += new EventHandler(ButtonDown_SendSuccess);
                        ucQuoteEx1.StockNo = stockCode_back;
                        ucQuoteEx1.setFocus(true);
                        hsPanel1.Visible = false;
                        hsPanel2.Visible = true;
                    }
                    else
                    {
                        if (GlobalData.isShowTimeInfoForm)
                            GlobalData.closeTimeForm();
                        if (GlobalData.isShowKLineInfoForm)
                            GlobalData.closeKLineForm();
                        closeFenBiForm();
                        return;
                    }
                }
                else
                {
                    // Any other history name is discarded: the side forms are closed and the entry
                    // removed without changing the view.
                    if (GlobalData.isShowTimeInfoForm)
                        GlobalData.closeTimeForm();
                    if (GlobalData.isShowKLineInfoForm)
                        GlobalData.closeKLineForm();
                    closeFenBiForm();
                    historyBackList.RemoveAt(historyTemp - 1);
                    return;
                }
                // Reached only after a "BJP" entry or a completed "Time" or "KLine" restore.
                historyBackList.RemoveAt(historyTemp - 1);
                closeFenBiForm();
            }
            else
            {
                // With an empty history, Back only calls closeFenBiForm.
                closeFenBiForm();
                return;
            }
        }

        /// <summary>
        /// 分时图
        /// </summary>
        private void hsPictureBoxTime_Click(object sender, EventArgs e)
        {
            // Switches to the time chart. Without rows there is no code to chart, so a tip is
            // shown and nothing changes.
            if (quotePanel1.RowCollection.Count <= 0)
            {
                showTip("暂无代码！");
                return;
            }

            // These globals are set first and stay set on every later path, including the early
            // return for buttonFlag 6 or 8.
            GlobalData.TimeKLineQuoteVisible = 1;
            GlobalData.SortStockName = 0;
            GlobalData.SortStockId = 0;

            string strTemp = "";
            if (sender != null && sender is string && (sender as string).Equals("OK")) strTemp = "OK";

            // Already on the time chart: a user click calls closeFenBiForm, while an "OK" call
            // from ButtonDown_SendSuccess leaves things as they are.
            if (ucMenu1.buttonFlag == 2)
            {
                bool isClose = true;
                if (sender != null && sender is string && (sender as string).Equals("OK")) isClose = false;

                if (isClose)
                    closeFenBiForm();
            }
            else
            {
                // An "OK" call does nothing further when buttonFlag is 6 or 8; a user click
                // proceeds from either of those states.
                if (strTemp.Equals("OK"))
                {
                    if (ucMenu1.buttonFlag == 6 || ucMenu1.buttonFlag == 8) return;
                }
                dealRevertImage();
                ucMenu1.buttonFlag = 2;
                ucMenu1.btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时2.png");
                if (ucMenu1.btnTimeCD.BackgroundImage == null)
                    ucMenu1.btnTimeCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F分时2;
                ucMenu1.setButtonImage("btnTimeCD");

                // Coming from the quote list, the selected row's code is pushed as a "BJP" entry
                // and loaded into the chart, with each handler subscribed once. Then the panels
                // are swapped.
                if (panelFlag.Equals("BJP"))
                {
                    panelFlag = "Time";
                    string stockCode = quotePanel1.getSelectCode();
                    AddHisBack("BJP", stockCode);
                    ucQuoteEx1.KLineOrTimeLine = "Time" + stockCode;
                    ucQuoteEx1.SendSuccess -= new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.SendSuccess += new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess -= new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess += new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.StockNo = stockCode;
                    ucQuoteEx1.setFocus(true);
                    hsPanel1.Visible = false;
                    hsPanel2.Visible = true;
                }
                else if (panelFlag.Equals("KLine"))
                {
                    // Coming from the K-line chart, the K-line info form is closed and a "KLine"
                    // entry with the chart's current code is pushed. An F5 key event is then
                    // passed to the chart's K-line key handler, and the panels stay as they are.
                    if (GlobalData.isShowKLineInfoForm)
                        GlobalData.closeKLineForm();
                    panelFlag = "Time";

                    string tempHisStockCode = quotePanel1.getSelectCode();
                    AddHisBack("KLine", ucQuoteEx1.StockNo);
                    ucQuoteEx1.kLineChart_KeyDown(null, new KeyEventArgs(Keys.F5));
                }
                else
                {
                    // For any other panelFlag, only the flag and the menu change.
                    panelFlag = "Time";
                    closeFenBiForm();
                    return;
                }
                closeFenBiForm();
            }
        }

        /// <summary>
        /// K线图
        /// </summary>
        private void hsPictureBoxKLine_Click(object sender, EventArgs e)
        {
            // Mirrors hsPictureBoxTime_Click for the K-line chart, using TimeKLineQuoteVisible 2
            // and buttonFlag 3. From the time chart it pushes a "Time" entry and forwards F5 to
            // the time-line key handler instead.
            if (quotePanel1.RowCollection.Count <= 0)
            {
                showTip("暂无代码！");
                return;
            }

            GlobalData.TimeKLineQuoteVisible = 2;
            GlobalData.SortStockName = 0;
            GlobalData.SortStockId = 0;

            string strTemp = "";
            if (sender != null && sender is string && (sender as string).Equals("OK")) strTemp = "OK";

            // Already on the K-line chart: a user click calls closeFenBiForm, while an "OK" call
            // leaves things as they are.
            if (ucMenu1.buttonFlag == 3)
            {
                bool isClose = true;
                if (sender != null && sender is string && (sender as string).Equals("OK")) isClose = false;

                if (isClose)
                    closeFenBiForm();
            }
            else
            {
                if (strTemp.Equals("OK"))
                {
                    if (ucMenu1.buttonFlag == 6 || ucMenu1.buttonFlag == 8) return;
                }
                dealRevertImage();
                ucMenu1.buttonFlag = 3;
                ucMenu1.btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线2.png");
                if (ucMenu1.btnKLineCD.BackgroundImage == null)
                    ucMenu1.btnKLineCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.k线2;
                ucMenu1.setButtonImage("btnKLineCD");

                // From the quote list, the selected code is pushed as a "BJP" entry and shown as a
                // K-line chart.
                if (panelFlag.Equals("BJP"))
                {
                    panelFlag = "KLine";

                    string stockCode = quotePanel1.getSelectCode();
                    AddHisBack("BJP", stockCode);
                    ucQuoteEx1.KLineOrTimeLine = "KLine" + stockCode;
                    ucQuoteEx1.SendSuccess -= new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.SendSuccess += new EventHandler(KeyDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess -= new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.ButtonSuccess += new EventHandler(ButtonDown_SendSuccess);
                    ucQuoteEx1.StockNo = stockCode;
                    ucQuoteEx1.setFocus(true);
                    hsPanel1.Visible = false;
                    hsPanel2.Visible = true;
                }
                else if (panelFlag.Equals("Time"))
                {
                    // The time info form is closed before leaving the time chart, matching the
                    // K-line case in hsPictureBoxTime_Click.
                    if (GlobalData.isShowTimeInfoForm)
                        GlobalData.closeTimeForm();
                    panelFlag = "KLine";

                    AddHisBack("Time", ucQuoteEx1.StockNo);
                    ucQuoteEx1.timeLineChart_KeyDown(null, new KeyEventArgs(Keys.F5));
                }
                else
                {
                    panelFlag = "KLine";
                    closeFenBiForm();
                    return;
                }
                closeFenBiForm();
            }
        }

        /// <summary>
        /// 报价盘
        /// </summary>
        private void hsPictureBoxBJP_Click(object sender, EventArgs e)
        {
            // Returns to the quote list. Unlike the chart handlers, it does not require rows and
            // leaves the sort settings alone.
            GlobalData.TimeKLineQuoteVisible = 0;

            string strTemp = "";
            if (sender != null && sender is string && (sender as string).Equals("OK")) strTemp = "OK";
            // Same "OK" rule as the chart handlers, keyed on buttonFlag 4.
            if (ucMenu1.buttonFlag == 4)
            {
                bool isClose = true;
                if (sender != null && sender is string && (sender as string).Equals("OK")) isClose = false;

                if (isClose)
                    closeFenBiForm();
            }
            else
            {
                if (strTemp.Equals("OK"))
                {
                    if (ucMenu1.buttonFlag == 6 || ucMenu1.buttonFlag == 8) return;
                }
                dealRevertImage();
                //改变菜单日期的栏目
                ucMenu1.buttonFlag = 4;
                this.ucMenu1.btnBJPCD.BackgroundImage = VersionUtility.GetPicture<Image>("baojiapan2.png");
                if (ucMenu1.btnBJPCD.BackgroundImage == null)
                    ucMenu1.btnBJPCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.baojiapan2;
                ucMenu1.setButtonImage("btnBJPCD");

                // The history entry uses the list's selected code, not ucQuoteEx1.StockNo, so the
                // recorded code is whichever row is selected in quotePanel1.
                string stockCode = quotePanel1.getSelectCode();
                if (panelFlag.Equals("Time"))
                {
                    if (GlobalData.isShowTimeInfoForm)
                        GlobalData.closeTimeForm();
                    panelFlag = "BJP";
                    ucQuoteEx1.KLineOrTimeLine = "TimeLine" + stockCode;
                    AddHisBack("Time", stockCode);
                    // KeyDown_SendSuccess performs the actual switch back: it shows hsPanel1,
                    // hides hsPanel2 and refreshes the list.
                    KeyDown_SendSuccess(sender, e);
                }
                else if (panelFlag.Equals("KLine"))
                {
                    if (GlobalData.isShowKLineInfoForm)
                        GlobalData.closeKLineForm();
                    panelFlag = "BJP";
                    ucQuoteEx1.KLineOrTimeLine = "KLine" + stockCode;
                    AddHisBack("KLine", stockCode);
                    KeyDown_SendSuccess(sender, e);
                }
                else
                {
                    // From any other view, only the flag and the menu change, and focus moves to
                    // the list.
                    panelFlag = "BJP";
                    closeFenBiForm();
                    quotePanel1.Focus();
                    return;
                }
                closeFenBiForm();
            }
        }

        /// <summary>
        /// 报价 盘列设置
        /// </summary>
        private void hsPictureBoxSet_Click(object sender, EventArgs e)
        {
            // Nothing happens while buttonFlag is 5.
            if (ucMenu1.buttonFlag == 5) return;

            // Column names can only be edited from the quote list.
            if (!panelFlag.Equals("BJP"))
            {
                showTip("请回到报价盘界面再设置列名！");
                return;
            }
            QuoteNameForm quoteName = new QuoteNameForm();
            // After the dialog returns OK, the list reloads its data. Any exception from
            // LoadQuoteData is caught and shown as a tip instead of propagating, and Cancel leaves
            // the list unchanged.
            if (quoteName.ShowDialog().Equals(DialogResult.OK))
            {
                try
                {
                    quotePanel1.LoadQuoteData();
                }
                catch
                {
                    showTip("列设置有误！");
                    return;
                }
            }
            else
            {
                return;
            }
        }

        #endregion

        #region 删除文件

        /// <summary>
        /// 删除前29天的info目录
        /// </summary>
        private void removeDir()
        {
            // Deletes folders named "info" plus a yyyyMMdd date under the startup directory for
            // each of the 29 days before today. Today's folder (i = 0) is never touched.
            string cgIn = Application.StartupPath + "\\";
            string dirIn;
            for (int i = 1; i < 30; i++)
            {
                // i = 1 gives yesterday's folder and i = 29 the one from 29 days back; older
                // folders are outside the range and stay.
                dirIn = cgIn + "info" + DateTime.Now.AddDays(0 - i).ToString("yyyyMMdd") + "\\";
                if (System.IO.Directory.Exists(dirIn))
                {
                    // The recursive delete removes the folder with all its contents, and folders
                    // that do not exist are skipped by the Exists check.
                    System.IO.Directory.Delete(dirIn, true);
                }
                dirIn = Application.StartupPath + "\\";
            }
        }
        #endregion
    }
}
