/*
 * Handles a group of trading-screen events: it formats cells in several DevExpress grids, switches
 * the left menu to the delivery page and to web pages for bank transfers, transfer records and
 * signing, and copies a clicked quote label's price or amount into the active order panel. It also
 * switches the split container between quote-only, both-pane and trade-only layouts and handles
 * closing or deleting a login account. `GlobalData.curItemID` is the shared state that ties these
 * together. Each menu method saves its previous value in `lastLeftButtonId` and then overwrites
 * it, and the label handlers read it to pick which buy or sell panel gets the value. The three
 * web-page methods build their URL by one of three routes: the unified-login getter, a token
 * getter that uses the cached or freshly polled token for the account, or a plain account getter.
 * `insertZX` records a code both in `GlobalData.optionCode` and in the `OptionalStocks` table of
 * `Quotation.db3`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Quote;
using Alnonex.Framework.UIFrame;
using DevExpress.XtraGrid.Views.Grid;
using AddIns_Global_View;
using DevExpress.XtraGrid.Columns;
using System.Security.Cryptography;
using System.Data.SQLite;
using Alnonex.Framework.Entity;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Alnonex.Framework.AddIns.Properties;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// 逐笔成交--成交数据
        /// </summary>
        private void dgvHistoryDealView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // All three money columns follow one rule: a blank value keeps the grid's default
            // text, and anything else loses its leading "¥" and is shown with two decimals. For
            // example, "¥12.3" becomes "12.30" and "5" becomes "5.00".
            if (e.Column.FieldName == "fare0")//手续费
            {
                // Returning here ends the whole handler, but the later checks test other field
                // names, so nothing else could have matched this cell anyway.
                if (Convert.ToString(e.Value) == "")
                    return;

                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                // `TrimStart` removes every leading "¥", so "¥¥3" still parses as 3.
                // `Convert.ToDecimal` uses the current culture and throws `FormatException` on
                // text that is not a number, and that exception leaves this handler.
                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "business_time")
            {
                // The raw time value goes through `tradeBizUnity.dealDealTime`, and whatever
                // string it returns is shown as is.
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                // Dates are rendered by `tradeBizUnity.dealDate` from the value's string form; an
                // empty or null value is passed on as "".
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "business_price")//成交价格
            {
                if (Convert.ToString(e.Value) == "")
                    return;

                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));

            }
            if (e.Column.FieldName == "business_balance")//成交金额
            {
                if (Convert.ToString(e.Value) == "")
                    return;

                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
        }
        /// <summary>
        /// The three web-page menu entries only forward to their helper methods, so the same page
        /// switch can be started from other code without event arguments.
        /// </summary>
        private void btnLeftBankExWeb_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            bankExWeb();
        }
        private void btnLeftBankExLiuShuiWeb_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            bankExLiuShuiWeb();
        }
        private void btnLeftQianYue_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            qianYue();
        }

        private void btnLeftDeliveryDYYT_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Appending "" turns the current item id into its string name. It is stored before the
            // id is replaced, so the previously active left button can still be found.
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID + "";
            // From here on the price and amount label handlers treat the delivery page as the
            // active screen.
            AddIns_Global_View.GlobalData.curItemID = AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftDeliveryDYYT;//交易界面按键id
            setBackCor(btnLeftDeliveryDYYT);
            setLeftTextColor(btnLeftDeliveryDYYT);
            btnLeftDeliveryDYYT.Appearance.ForeColor = System.Drawing.Color.White;

            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            // The delivery control is put into the trade area after the menu highlight has been
            // reset, using the same order as the other left-menu pages.
            ucTrade1.AddControl("btnLeftDeliveryDYYT");

            // Removing the handler before adding it keeps exactly one subscription. Without the
            // removal, each click on this menu entry would add another call, so one delivery
            // request would run `DeliveryApplyTB` several times.
            this.ucTrade1.UcDeliveryDY1.DeliveryApplyTB -= new DeliveryApplyTBDelegate(this.DeliveryApplyTB);
            this.ucTrade1.UcDeliveryDY1.DeliveryApplyTB += new DeliveryApplyTBDelegate(this.DeliveryApplyTB);

            // Same remove-then-add pattern for the add button, so a single click runs
            // `btnDeliveryAdd_Click` once however often the page is opened.
            this.ucTrade1.UcDeliveryDY1.btnDeliveryAdd_ClickEventHandler -= btnDeliveryAdd_Click;
            this.ucTrade1.UcDeliveryDY1.btnDeliveryAdd_ClickEventHandler += btnDeliveryAdd_Click;

            //初始化datagridview
            initDevGridView(ucTrade1.UcDeliveryDY1.DgvDeliveryCodeView);
            // The grid columns are set up before all fields are cleared, and only then is the
            // delivery address query sent, so the results land in an empty, configured view.
            ucTrade1.UcDeliveryDY1.clearDevAll();
            //获取投递地址
            cpAddressInfoQuery();
        }

        /// <summary>
        /// 出入金操作网页
        /// </summary>
        private void bankExWeb()
        {
            // Marks the transfer page as active, using the same highlight sequence as the other
            // left-menu entries.
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID + "";
            AddIns_Global_View.GlobalData.curItemID = AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBankExWeb;//交易界面按键id
            setBackCor(btnLeftBankExWeb);
            setLeftTextColor(btnLeftBankExWeb);
            btnLeftBankExWeb.Appearance.ForeColor = System.Drawing.Color.White;

            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftBankExWeb");
            // The URL stays "" if a getter returns nothing, and in that case the browser keeps
            // whatever page it already shows.
            string url = "";
            try
            {
                // Unified login takes priority and uses a ready URL. Otherwise `isT2GetToken`
                // decides whether the URL carries an account token or only the account.
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)//统一登录已登录
                {
                    url = AddIns_Global_View.HttpCommunicationClass.getBankExWebURL();
                }
                else
                {
                    if (AddIns_Global_View.GlobalData.isT2GetToken)//开启重新获取token功能时
                    {
                        string token = "";
                        // Tokens are cached per account in `accountAndToken`, so only the first
                        // visit for an account waits for a new token.
                        if (!AddIns_Global_View.HttpCommunicationClass.accountAndToken.ContainsKey(AddIns_Global_View.GlobalData.account))//没有当前账号时，发送登录命令重新获取token
                        {
                            // `getTokenSend` can block this UI handler for about four seconds
                            // while it polls for a token.
                            token = getTokenSend();//获取3061返回数据
                            if (token == "")//token为空时，关闭web界面
                            {
                                // On failure the browser is blanked so that the page of an earlier
                                // account or request is not left visible. The method then returns
                                // without loading anything.
                                ucTrade1.UcBankExWeb1.WbBrowser.Navigate(new System.Uri(@"about:blank"));
                                showTip("获取token失败！");
                                return;
                            }
                        }
                        else
                        {
                            token = AddIns_Global_View.HttpCommunicationClass.accountAndToken[AddIns_Global_View.GlobalData.account];
                        }
                        url = AddIns_Global_View.HttpCommunicationClass.getTokenOprToken(AddIns_Global_View.GlobalData.account, token);
                    }
                    else
                    {
                        url = AddIns_Global_View.HttpCommunicationClass.getTokenOpr(AddIns_Global_View.GlobalData.account);
                    }
                }
                // Only a non-empty URL is loaded. `new Uri` throws on a malformed or relative
                // address, and that, like any exception from the getters, lands in the catch
                // below, which shows a tip.
                if (url != "")
                {
                    ucTrade1.UcBankExWeb1.WbBrowser.Url = new System.Uri(url);
                }
            }
            catch
            {
                showTip("出入金操作链接地址不正确！");
            }
        }

        /// <summary>
        /// 重新获取token
        /// </summary>
        /// <returns></returns>
        private string getTokenSend()
        {
            // Tries once at once and, if the result is empty, up to four more times, each after
            // waiting up to one second on `tokenGetEvent`. That makes at most five `getToken`
            // calls and about four seconds of waiting. The method returns the first non-empty
            // token, or "" when all attempts fail.
            string token = getToken();
            if (token == "")
            {
                for (int i = 0; i < 4; i++)//初始为0次，第二次为1，……第四次为3
                {
                    // The result of `WaitOne` is ignored, so a signal and a one-second timeout
                    // both lead to the next `getToken` attempt; the signal only shortens the wait.
                    tokenGetEvent.WaitOne(1000);//等待1秒
                    token = getToken();
                    if (token != "")
                    {
                        return token;
                    }
                }
            }
            return token;
        }

        /// <summary>
        /// 出入金流水查询网页
        /// </summary>
        private void bankExLiuShuiWeb()
        {
            // Same flow as the transfer page, but the token and account routes build the
            // transfer-record query URL. This page is also shown in `UcBankExWeb1`'s browser.
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID + "";
            AddIns_Global_View.GlobalData.curItemID = AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBankExLiuShuiWeb;//交易界面按键id
            setBackCor(btnLeftBankExLiuShuiWeb);
            setLeftTextColor(btnLeftBankExLiuShuiWeb);
            btnLeftBankExLiuShuiWeb.Appearance.ForeColor = System.Drawing.Color.White;

            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftBankExLiuShuiWeb");
            string url = "";
            try
            {
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)//统一登录已登录
                {
                    url = AddIns_Global_View.HttpCommunicationClass.getBankExLiuShuiWebURL();
                }
                else
                {
                    if (AddIns_Global_View.GlobalData.isT2GetToken)//开启重新获取token功能时
                    {
                        string token = "";
                        // The cache lookup is keyed by `GlobalData.account`, so switching accounts
                        // leads to a separate token request for the new one.
                        if (!AddIns_Global_View.HttpCommunicationClass.accountAndToken.ContainsKey(AddIns_Global_View.GlobalData.account))//判断是否有token
                        {
                            token = getTokenSend();//获取3061返回数据
                            if (token == "")//token为空时，关闭web界面
                            {
                                ucTrade1.UcBankExWeb1.WbBrowser.Navigate(new System.Uri(@"about:blank"));
                                showTip("获取token失败！");
                                return;
                            }
                        }
                        else
                        {
                            token = AddIns_Global_View.HttpCommunicationClass.accountAndToken[AddIns_Global_View.GlobalData.account];
                        }
                        url = AddIns_Global_View.HttpCommunicationClass.getTokenQueryToken(AddIns_Global_View.GlobalData.account, token);
                    }
                    else
                    {
                        url = AddIns_Global_View.HttpCommunicationClass.getTokenQuery(AddIns_Global_View.GlobalData.account);
                    }
                }
                if (url != "")
                {
                    ucTrade1.UcBankExWeb1.WbBrowser.Url = new System.Uri(url);
                }
            }
            catch
            {
                // Any failure while building or loading the address ends here with a tip, and the
                // browser keeps its previous content.
                showTip("出入金流水查询链接地址不正确！");
            }
        }

        /// <summary>
        /// 签约管理网页
        /// </summary>
        private void qianYue()
        {
            // Same three-route flow as the other web pages. In token mode the URL comes from
            // `getQianYueToken`, and with tokens off it comes from `getQianYue`.
            lastLeftButtonId = AddIns_Global_View.GlobalData.curItemID + "";
            AddIns_Global_View.GlobalData.curItemID = AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftQianYue;//交易界面按键id
            setBackCor(btnLeftQianYue);
            setLeftTextColor(btnLeftQianYue);
            btnLeftQianYue.Appearance.ForeColor = System.Drawing.Color.White;

            setButtunImage(null);
            setButtonTag(null);
            setTextCor(null);
            ucTrade1.AddControl("btnLeftQianYue");
            string url = "";
            try
            {
                if (AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)//统一登录已登录
                {
                    url = AddIns_Global_View.HttpCommunicationClass.getBankExLiuShuiWebURL();
                }
                else
                {
                    if (AddIns_Global_View.GlobalData.isT2GetToken)//开启重新获取token功能时
                    {
                        string token = "";
                        if (!AddIns_Global_View.HttpCommunicationClass.accountAndToken.ContainsKey(AddIns_Global_View.GlobalData.account))//判断是否有token
                        {
                            token = getTokenSend();//获取3061返回数据
                            if (token == "")//token为空时，关闭web界面
                            {
                                ucTrade1.UcBankExWeb1.WbBrowser.Navigate(new System.Uri(@"about:blank"));
                                showTip("获取token失败！");
                                return;
                            }
                        }
                        else
                        {
                            token = AddIns_Global_View.HttpCommunicationClass.accountAndToken[AddIns_Global_View.GlobalData.account];
                        }
                        url = AddIns_Global_View.HttpCommunicationClass.getQianYueToken(AddIns_Global_View.GlobalData.account, token);
                    }
                    else
                    {
                        url = AddIns_Global_View.HttpCommunicationClass.getQianYue(AddIns_Global_View.GlobalData.account);
                    }
                }
                if (url != "")
                {
                    ucTrade1.UcBankExWeb1.WbBrowser.Url = new System.Uri(url);
                }
            }
            catch
            {
                // Errors from the URL getters or from `Uri` parsing are reduced to this single
                // tip.
                showTip("签约管理链接地址不正确！");
            }
        }

        /// <summary>
        /// 插入自选股
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        private void insertZX(string code, string name)
        {
            // The in-memory list is checked first, so a code already known in this session never
            // reaches the database.
            if (GlobalData.optionCode.Contains(code)) return;

            // The lookup uses a bound parameter, so the code value is not pasted into this query's
            // text.
            string strSQL = "Select * From OptionalStocks Where 代码 = @code";
            Alnonex.Framework.Communication.SQLiteDataHandler DataHandle = new Alnonex.Framework.Communication.SQLiteDataHandler("Quotation.db3", "DB_PASSWORD_PLACEHOLDER");

            // The reader stays open until the insert below has run; the `using` block disposes it
            // afterwards.
            using (SQLiteDataReader reader = DataHandle.ExecuteReader(strSQL, new List<SQLiteParameter> { new SQLiteParameter("@code", code) }))
            {
                if (!reader.HasRows)
                {
                    // The code is added to the in-memory list before the row is written, so the
                    // next call returns early even before the table is updated.
                    GlobalData.optionCode.Add(code);
                    string nSQL = string.Empty;
                    Alnonex.Framework.Communication.SQLiteDataHandler DataHandler = new Alnonex.Framework.Communication.SQLiteDataHandler("Quotation.db3", "DB_PASSWORD_PLACEHOLDER");
                    string market = GlobalData.getStrMarket(GlobalData.getMarketType(code));

                    string closePrice = "";//昨日收盘价
                    // The fixed "0.000" is what gets written into the
                    // `HistoryFiveAverageTradedVolume` column of the new row.
                    closePrice = "0.000";//昨日收盘价
                    // The new ID is the current maximum plus one. On an empty table MAX returns
                    // NULL, whose string form is "", so `newID` stays 0 and the first row gets ID
                    // 1. A maximum of 7 gives ID 8.
                    string strSQLMax = " Select Max(ID) As MaxID From optionalstocks ";
                    DataTable mdtTemp = DataHandler.ExecuteDataTable(strSQLMax);
                    int newID = 0;
                    if (mdtTemp != null && mdtTemp.Rows.Count > 0)
                    {
                        if (mdtTemp.Rows[0]["MaxID"].ToString() != "")
                        {
                            newID = Convert.ToInt32(mdtTemp.Rows[0]["MaxID"]);
                        }
                    }
                    // Quotes in the code and name are doubled to keep the SQL string literals
                    // intact, and null becomes "". The traded date is built as yyyyMMdd from the
                    // local clock, with month and day padded by D2, so month 3 becomes "03".
                    nSQL = " Insert Into OptionalStocks (ID, 代码, 名称, HistoryFiveAverageTradedVolume, TradedDate) Values (" +
                        (newID + 1).ToString() + ", '" + (code ?? "").Replace("'", "''") + "', '" + (name ?? "").Replace("'", "''") + "', '" + closePrice + "', '" + System.Convert.ToString(System.DateTime.Now.Year) + string.Format("{0:D2}", System.DateTime.Now.Month) + string.Format("{0:D2}", System.DateTime.Now.Day) + "')";

                    DataHandler.ExecuteNonQuery(nSQL);
                }
            }
        }

        /// <summary>
        /// The link label runs the same exit handler as the logout button, passing null arguments.
        /// </summary>
        private void hsLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnLoginExit_Click(null, null);
        }

        /// <summary>
        /// Copies a price label's text into the price box of the panel picked by `curItemID`. "--"
        /// or empty text means there is no quote, and nothing changes. When `curItemID` matches
        /// none of the listed buttons, the value is parsed but not used.
        /// </summary>
        private void lbbuy1P_Click(object sender, EventArgs e)
        {
            string price = "";
            // If the sender is not an `hsLabel`, the price stays "" and the check below returns.
            if (sender is hsLabel)
            {
                price = (sender as hsLabel).Text;
            }
            if (price.Equals("--") || price == "") return;
            // Label text that is not "--" must parse as a number in the current culture, or
            // `Convert.ToDecimal` throws.
            decimal decPrice = Convert.ToDecimal(price);
            if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuy)
            {

                // After the value is set, focus moves to the label and then to the price box, so
                // the cursor ends in the box that was just filled.
                ucTrade1.PanelBuy.NupBuyPrice.Value = decPrice;
                (sender as hsLabel).Focus();
                ucTrade1.PanelBuy.NupBuyPrice.Focus();
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
            {
                ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Value = decPrice;
                (sender as hsLabel).Focus();
                ucTrade1.UcPreBuy1.PreBuy.NupBuyPrice.Focus();
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.kzzBuy)
            {
                // Convertible-bond buying shares the ordinary buy panel, so it takes the same
                // target as the plain buy screen.
                ucTrade1.PanelBuy.NupBuyPrice.Value = decPrice;
                (sender as hsLabel).Focus();
                ucTrade1.PanelBuy.NupBuyPrice.Focus();
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftSell)
            {
                ucTrade1.PanelSell.NudSellPrice.Value = decPrice;
                (sender as hsLabel).Focus();
                ucTrade1.PanelSell.NudSellPrice.Focus();
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
            {
                ucTrade1.UcPreSell1.PreSell.NudSellPrice.Value = decPrice;
                (sender as hsLabel).Focus();
                ucTrade1.UcPreSell1.PreSell.NudSellPrice.Focus();
            }
            else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
            {
                // On the combined buy-and-sell screen, `buyOrSellFocus` decides the target:
                // exactly "sell" fills the sell side, and any other value fills the buy panel.
                if (buyOrSellFocus.Equals("sell"))
                {
                    ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Value = decPrice;
                    (sender as hsLabel).Focus();
                    ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Focus();
                }
                else
                {
                    ucTrade1.PanelBuy.NupBuyPrice.Value = decPrice;
                    (sender as hsLabel).Focus();
                    ucTrade1.PanelBuy.NupBuyPrice.Focus();
                }
            }
        }

        /// <summary>
        /// Works like the price handler but for order-book volume labels. "--" is ignored, and an
        /// empty string skips parsing. The sender is passed on to `setBuyAmount` or `setSellAmount`
        /// with the parsed amount.
        /// </summary>
        private void lbbuy1A_Click(object sender, EventArgs e)
        {
            string amount = "";
            if (sender is hsLabel)
            {
                amount = (sender as hsLabel).Text;
            }
            if (amount.Equals("--")) return;
            else if (amount != "")
            {
                decimal decAmount = Convert.ToDecimal(amount);
                if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuy)
                {
                    ucTrade1.PanelBuy.setBuyAmount(sender, decAmount);
                }
                else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanBuy)
                {
                    ucTrade1.UcPreBuy1.PreBuy.setBuyAmount(sender, decAmount);
                }
                else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.kzzBuy)
                {
                    ucTrade1.PanelBuy.setBuyAmount(sender, decAmount);
                }
                else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftSell)
                {
                    // On the plain sell screen the amount goes to `UcSellView1.PanelSell`.
                    ucTrade1.UcSellView1.PanelSell.setSellAmount(sender, decAmount);
                }
                else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftMaiDanSell)
                {
                    ucTrade1.UcPreSell1.PreSell.setSellAmount(sender, decAmount);
                }
                else if (AddIns_Global_View.GlobalData.curItemID == AddIns_Global_View.GlobalData.LeftBtnNameEnum.btnLeftBuyAndSell)
                {
                    // The same "sell" test as in the price handler chooses the side on the
                    // combined screen.
                    if (buyOrSellFocus.Equals("sell"))
                        ucTrade1.UcBuyAndSell1.UcBothSell.setSellAmount(sender, decAmount);
                    else
                        ucTrade1.PanelBuy.setBuyAmount(sender, decAmount);
                }
            }
        }

        /// <summary>
        /// Every volume level shares one handler. The clicked label arrives as the sender, and its
        /// text supplies the amount.
        /// </summary>
        private void lbbuy2A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy3A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy4A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        private void lbbuy5A_Click(object sender, EventArgs e)
        {
            lbbuy1A_Click(sender, e);
        }

        /// <summary>
        /// The last-price label feeds the same price logic, so clicking it fills the active price
        /// box with the current price.
        /// </summary>
        private void lbNowPrice_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }
        private void lbLimitUp_Click(object sender, EventArgs e)
        {
        }
        private void lbLimitDown_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The limit-up and limit-down labels also route to the price handler; their text is taken
        /// as the order price.
        /// </summary>
        private void lbLimitUp_Click_1(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbLimitDown_Click_1(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }
        ///// <summary>
        ///// 行情和交易按钮
        ///// </summary>
        private void btnQuote_Click_1(object sender, EventArgs e)
        {
            // Quote-only layout: the top pane is shown and the trade pane collapsed.
            // `outRefeshDataRe` is called so that the quote colors match the current skin.
            hsSplitContainer2.Panel1Collapsed = false;
            hsSplitContainer2.Panel2Collapsed = true;
            quotePanel1.outRefeshDataRe();//换皮肤时，重新定义行情显示颜色值
        }

        ///// <summary>
        ///// 交易按钮
        ///// </summary>
        private void btnTrade_Click_1(object sender, EventArgs e)
        {
            // With no logged-in account, this opens the account login instead of the trade pane.
            // Otherwise both panes are shown and a stock code is passed on.
            if (AddIns_Global_View.GlobalData.account == "")
            {
                btnManyLoginAccount_Click(null, null);
            }
            else
            {
                hsSplitContainer2.Panel1Collapsed = false;
                hsSplitContainer2.Panel2Collapsed = false;

                string textCode = "";//将文本框中输入的代码传入下面的界面中
                // A locked stock takes priority. Otherwise the code comes from the quote grid
                // selection when `TimeKLineQuoteVisible` is 0, and from the chart's `StockNo` for
                // any other value.
                if (AddIns_Global_View.GlobalData.isLockStockBuy || AddIns_Global_View.GlobalData.isLockStockSell)
                {//锁定的股票
                    textCode = getStockText();
                }
                else
                {
                    //行情 走势图 或者K线中的代码
                    if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 0)
                    {
                        //行情
                        textCode = quotePanel1.getSelectCode();
                    }
                    else
                    {
                        //走势图 或者K线
                        textCode = ucQuoteEx1.StockNo;

                    }
                }
                // The code is written to the text field first, then handed to `tradeSuc`.
                setTextCode(textCode);
                tradeSuc(textCode);
            }
        }

        /// <summary>
        /// Returns zero for "". A null string also gives zero, because `Convert.ToDecimal` returns
        /// 0 for null. Other text is parsed in the current culture and throws if it is not a
        /// number.
        /// </summary>
        private decimal stringToDecimal(string amount)
        {
            if (amount == "")
                return decimal.Zero;
            else
                return Convert.ToDecimal(amount);
        }
        ///// <summary>
        ///// 当日委托
        ///// </summary>
        private void dgvShenGouFundView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Time and date columns use the same `tradeBizUnity` helpers as the deal grid. The
            // status code is turned into text by `TradeDataDic.getCaeApplyStatus`.
            if (e.Column.FieldName == "curr_time")
            {
                e.DisplayText = tradeBizUnity.dealDealTime(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "init_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "cae_apply_status")
            {
                e.DisplayText = TradeDataDic.getCaeApplyStatus(Convert.ToString(e.Value));
            }

            // Price, amount and fee columns use the same blank-check, "¥"-strip and two-decimal
            // rule as the deal grid. For example, "¥0.5" is shown as "0.50".
            if (e.Column.FieldName == "entrust_price")//委托价格
            {
                if (Convert.ToString(e.Value) == "")
                    return;

                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));

            }
            if (e.Column.FieldName == "lucky_balance")//委托金额
            {
                if (Convert.ToString(e.Value) == "")
                    return;

                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }
            if (e.Column.FieldName == "farex")//手续费
            {
                if (Convert.ToString(e.Value) == "")
                    return;

                if (Convert.ToString(e.Value).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));
            }

        }

        /// <summary>
        /// 当日申购
        /// </summary>
        private void dgvShenGouView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The begin and end dates use `dealDate`, the issue price is shown with two decimals,
            // and the OTC type code is mapped through `TradeDataDic.getOtcType`.
            if (e.Column.FieldName == "begin_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            if (e.Column.FieldName == "end_date")
            {
                e.DisplayText = tradeBizUnity.dealDate(Convert.ToString(e.Value));
            }
            // The blank and "¥" tests read the display text, while the formatted number is taken
            // from the raw value.
            if (e.Column.FieldName == "issue_price")//认购价格
            {
                if (Convert.ToString(e.DisplayText) == "")
                    return;

                if (Convert.ToString(e.DisplayText).Contains("¥"))
                {
                    e.DisplayText = Convert.ToString(e.Value).Substring(1, Convert.ToString(e.Value).Length - 1);
                }

                e.DisplayText = string.Format("{0:0.00}", Convert.ToDecimal(Convert.ToString(e.Value).TrimStart('¥')));

            }
            if (e.Column.FieldName == "otc_type")
            {
                e.DisplayText = TradeDataDic.getOtcType(Convert.ToString(e.Value));
            }
        }

     

        //持仓双击
        void dgvHoldAmountView9_DoubleClick(object sender, EventArgs e)
        {
            //是否开启双击快速下单
            if (!tradeSystemPara.isDoubleClickHold) return;
            //证券是否被锁定
            if (GlobalData.isLockStockSell)
            {
                // The locked code is shown in parentheses in the tip. Each guard in this method
                // returns before any quote view or panel is changed.
                showTip("(" + GlobalData.lockStockSell + ")代码已锁定");
                return;
            }
            //判断是否为空
            if (ucTrade1.UcBuyAndSell1.DgvHoldAmountView9.RowCount <= 0)
            {
                // An empty holdings grid has no row to read, so the double-click is ignored.
                return;
            }

            // A null focused row, for example when a group row is focused, also ends the handler.
            DataRow row = ucTrade1.UcBuyAndSell1.DgvHoldAmountView9.GetFocusedDataRow();
            if (row == null) { return; }

            // The holding's code must exist in the code table before it is used to switch views or
            // fill the sell panel.
            string otcCode = Convert.ToString(row["otc_code"]);
            if (!AddIns_Global_View.GlobalData.isExitStockFunc(otcCode))
            {
                showTip("该代码不存在，不能交易！");
                return;
            }

            //交易界面的代码
            GlobalData.keyBoardSeleStockID = otcCode;//行情走势图的代码
           
            //行情 走势图 或者K线中的代码
            if (GlobalData.TimeKLineQuoteVisible == 0)
            {
                //行情
                keyBoradSelect_codeBJP(null, null);

            }
            else if (GlobalData.TimeKLineQuoteVisible == 1)
            {
                //走势图 
                ucQuoteEx1.keyBoradSelect_codeTime(null,null);
            }
            else if (GlobalData.TimeKLineQuoteVisible == 2)
            {
                // Mode 0 refreshes the quote list, 1 the time chart and 2 the K-line chart. Other
                // values leave the quote area unchanged while the sell panel is still filled.
                ucQuoteEx1.keyBoradSelect_codeKLine(null, null);
            }

            
            // The sell panel is cleared and switched to sell before the code and price are
            // written, so the clear does not wipe the new values.
            ucTrade1.UcBuyAndSell1.UcBothSell.clearSellPanel();
            dealBuyAndSellQuoteChange("sell");
            ucTrade1.UcBuyAndSell1.UcBothSell.Txt2.Text = otcCode;
            // The holding's last price becomes the default sell price. A `DBNull` in `last_price`
            // would make `Convert.ToDecimal` throw `InvalidCastException`.
            ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Value = Convert.ToDecimal(row["last_price"]);
            ucTrade1.UcBuyAndSell1.UcBothSell.NudSellPrice.Focus();

        }


        #region 标签按键事件
        /// <summary>
        /// A non-null sender, such as the "lock" string passed by the lock close button, first runs
        /// `loginOutSuc`. Account deletion passes null and skips it. In both cases the screen
        /// returns to quote-only, the current account and its identity are cleared, and the account
        /// list is emptied.
        /// </summary>
        private void btnTradeClose_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                loginOutSuc(null, null);
            }
            btnQuote_Click_1(null, null);
            GlobalData.account = "";
            ReFormLogin.setIdentity(this.communication, GlobalData.account, null);
            GlobalData.isCloseAccount = true;
            ucTrade1.CmbManyLoginAccount.Clear();

            // The shared login list is cleared only when it exists and has entries.
            if (tradeBizUnity.loginAccount != null && tradeBizUnity.loginAccount.Count > 0)
                tradeBizUnity.loginAccount.Clear();
        }

        private void btnTradeMax_Click(object sender, System.EventArgs e)
        {
            // Acts as a toggle. From trade-only (top collapsed, bottom shown) it goes back through
            // the trade button to both panes. From any other layout it closes the tick and info
            // forms and switches to trade-only.
            if (this.hsSplitContainer2.Panel1Collapsed == true && this.hsSplitContainer2.Panel2Collapsed == false)
            {
                btnTrade_Click_1(null, null);
            }
            else
            {
                if (AddIns_Global_View.GlobalData.isShowFenBi)
                {
                    AddIns_Global_View.GlobalData.closeFenBiForm();
                }
                if (AddIns_Global_View.GlobalData.isShowInfoForm)
                {
                    AddIns_Global_View.GlobalData.closeInfoForm();
                }
                this.hsSplitContainer2.Panel1Collapsed = true;
                this.hsSplitContainer2.Panel2Collapsed = false;
            }
        }

        private void btnTradeMin_Click(object sender, EventArgs e)
        {
            btnQuote_Click_1(null, null);
        }

        private void btnLockClose_Click(object sender, EventArgs e)
        {
            // Passing a non-null sender makes the close handler also run the logout callback.
            btnTradeClose_Click("lock", null);
        }

        private void btnLockClose_MouseHover(object sender, EventArgs e)
        {
            // The hover and leave handlers swap the two close-button images; the same pattern is
            // used for the minimize button below.
            btnLockClose.BackgroundImage = Properties.Resources.guanbi2;
        }

        private void btnLockClose_MouseLeave(object sender, EventArgs e)
        {
            btnLockClose.BackgroundImage = Properties.Resources.guanbi1;
        }

        private void btnLockMin_Click(object sender, EventArgs e)
        {
            // Minimizing from the lock area simply returns to the quote-only layout.
            btnQuote_Click_1(null, null);
        }

        private void btnLockMin_MouseHover(object sender, EventArgs e)
        {
            btnLockMin.BackgroundImage = Properties.Resources.suoxiao2;
        }

        private void btnLockMin_MouseLeave(object sender, EventArgs e)
        {
            btnLockMin.BackgroundImage = Properties.Resources.suoxiao1;
        }

        private void btnDeleteAccount_Click(object sender, EventArgs e)
        {
            //是否注销账号
            string msg = "确定要注销账号" + ucTrade1.CmbManyLoginAccount.Value + "吗?";
            // Nothing happens unless the user confirms the deletion.
            if (Alnonex.Framework.HSControls.MessageUtility.ShowTipsYesNo(msg) == DialogResult.Yes)
            {
                // The logout command is sent only when `isDangDianLogin` is set.
                if (AddIns_Global_View.GlobalData.isDangDianLogin)
                {
                    //发送退出命令
                    sendLoginOut(AddIns_Global_View.GlobalData.account);
                }
                DataTable manyLoginAccount = (DataTable)ucTrade1.CmbManyLoginAccount.DataSource;
                // With one account or none left in the list, the whole trade session is closed.
                // With more, only this account's password, list entry and cached token are
                // removed, and the remaining accounts stay logged in.
                if (manyLoginAccount.Rows.Count <= 1)
                {
                    //关汇换面板
                    btnTradeClose_Click(null, null);
                }
                else
                {
                    //删除账号密码
                    tradeBizUnity.deletePassword(AddIns_Global_View.GlobalData.account);
                    //删除登录列表记录
                    string currentAccount = tradeBizUnity.deleteAccountList(AddIns_Global_View.GlobalData.account);

                    // Dropping the cached token means a later login for this account has to fetch
                    // a new token before opening a web page.
                    if (AddIns_Global_View.HttpCommunicationClass.accountAndToken.Count > 0)
                    {
                        if (AddIns_Global_View.HttpCommunicationClass.accountAndToken.ContainsKey(AddIns_Global_View.GlobalData.account))
                        {
                            AddIns_Global_View.HttpCommunicationClass.accountAndToken.Remove(AddIns_Global_View.GlobalData.account);
                        }
                    }
                    //保存账户信息
                    ucTrade1.CmbManyLoginAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                    tbAccount.DataSource = tradeBizUnity.getLoginAccountDT();
                    //账户列表显示第一位账户
                    ucTrade1.CmbManyLoginAccount.Value = currentAccount;
                }
            }
        }
        #endregion
  
        #region 复制事件
        /// <summary>
        /// The copy labels for last price, high and low route to the price handler, so clicking
        /// them fills the active price box.
        /// </summary>
        private void lbNowPrice_Copy_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbHigh_Copy_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }

        private void lbLow_Copy_Click(object sender, EventArgs e)
        {
            lbbuy1P_Click(sender, e);
        }
        #endregion

        //////////////////////////////////////////////////////程序事件
        private void hsPictureBoxFenBi_Click(object sender, EventArgs e)
        {
            //调出分笔图事件
            //判断选中的行情是否有数据！
            if (quotePanel1.RowCollection.Count > 0)
            {
        
                // In quote mode, a simulated Enter on the quote grid first opens the selected
                // code, and then the tick chart is shown from the time view. Mode 1 shows it from
                // the time view and mode 2 from the K-line view.
                if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 0)
                {
                    quotePanel1_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                    ucQuoteEx1.showFenBi ("time");
                }
                else if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 1)
                {
                    ucQuoteEx1.showFenBi("time");
                }
                else if (AddIns_Global_View.GlobalData.TimeKLineQuoteVisible == 2)
                {
                    ucQuoteEx1.showFenBi("kLine");
                }
                // Menu images are reset before the tick button is marked active with flag 8.
                dealRevertImage();
                ucMenu1.buttonFlag = 8;
                ucMenu1.btnFenBiCD.BackgroundImage = VersionUtility.GetPicture<Image>("fenbi2.png");
                // If `VersionUtility` finds no versioned "fenbi2.png", the built-in resource image
                // is used instead.
                if (ucMenu1.btnFenBiCD.BackgroundImage == null)
                {
                    ucMenu1.btnFenBiCD.BackgroundImage = Properties.Resources.fenbi2;
                }
                ucMenu1.setButtonImage("btnFenBiCD");
            }
            else
            {
                // Without any rows in the quote panel there is no code to chart, so only a tip is
                // shown.
                showTip("暂无代码！");
            }
        }
    }
}
