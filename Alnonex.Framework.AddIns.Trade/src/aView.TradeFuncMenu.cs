/*
 * Builds the trade add-in's side navigation from configuration. getTradeFuncXML says which groups
 * are enabled, tradeFuncDic lists each group's item keys in order, and tradeFuncDicName holds
 * caption overrides for groups and items alike. Along the way the shared
 * tradeSystemPara.buttonList is filled with the quick-action labels, and the matching ucTrade1
 * buttons get their texts. After the loop, the selection is either restored by getTradeBtnXML or
 * defaulted to every label and saved, and btnVisibleSet then applies it. As side effects,
 * payMentFlag is set by the transfer groups, and xPanderPanelList ends up holding the groups added
 * in this pass.
 */
namespace Alnonex.Framework.AddIns
{
    using Alnonex.Framework.AddIn;
    using Alnonex.Framework.UIFrame;
    using System;
    using System.Collections.Generic;

    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraEditors.Repository;
    using AddIns_Global_View;
    using System.Data.SQLite;

    public partial class aView : AddInPartBase
    {
        /// <summary>
        /// Rebuilds the side menu and the quick-action trade buttons from the trade-function
        /// settings. Each enabled group key adds its NavBarGroup and item links, and applies the
        /// configured caption wherever tradeFuncDicName has one. Buy, sell, cancel, hold, order and
        /// deal items also label the matching ucTrade1 button and append its text to buttonList.
        /// The order of buttonList therefore follows the enumeration order of dicTradeFunc and of
        /// each group's item list. Unknown group keys and unknown item keys are passed over without
        /// any effect.
        /// </summary>
        private void visibleTradeFunc()
        {
            // Maps each group key to whether that group is enabled. When this is null or empty,
            // the lists below are still cleared, but no group is added and btnVisibleSet is not
            // called.
            Dictionary<string, bool> dicTradeFunc = AddIns_Global_View.tradeBizUnity.getTradeFuncXML();

            // xPanderPanelList records only the groups added in this pass. It is cleared first so
            // that a repeated call does not keep groups from an earlier pass.
            if (xPanderPanelList == null)
            {
                // Created only while the field is still null. Later calls reuse the same list
                // instance, so any holder of a reference to it sees the rebuilt contents.
                xPanderPanelList = new List<NavBarGroup>();
            }
            // Clear runs only when there is something to remove. An empty list is left as it is,
            // which gives the same result as clearing it.
            if (xPanderPanelList.Count > 0)
                xPanderPanelList.Clear();
            // buttonList and buttonSelectList are shared through tradeSystemPara, so they are
            // emptied here and refilled from scratch. Without this, a second call would append
            // every button label again and the list would hold duplicates.
            if (AddIns_Global_View.tradeSystemPara.buttonList == null)
            {
                // The shared list is created here if nothing has set it up yet. This keeps the Add
                // calls in the buy, sell, cancel, hold, order and deal branches from ever running
                // against null.
                AddIns_Global_View.tradeSystemPara.buttonList = new List<string>();
            }
            if (AddIns_Global_View.tradeSystemPara.buttonList.Count > 0)
                AddIns_Global_View.tradeSystemPara.buttonList.Clear();
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList == null)
            {
                // buttonSelectList is prepared the same way. It holds the selection that
                // btnVisibleSet receives at the end. It stays empty when dicTradeFunc is null or
                // empty, because nothing after this point runs then.
                AddIns_Global_View.tradeSystemPara.buttonSelectList = new List<string>();
            }
            if (AddIns_Global_View.tradeSystemPara.buttonSelectList.Count > 0)
                AddIns_Global_View.tradeSystemPara.buttonSelectList.Clear();

            // Everything that touches the navigation control, the trade buttons or the saved
            // button settings happens only inside this branch.
            if (dicTradeFunc != null && dicTradeFunc.Count > 0)
            {
                // Holds the item keys of the group currently being built. It is reset to null
                // after each group so that one group's items are never read while building
                // another.
                List<string> list = null;

                // Entries are handled in the dictionary's enumeration order. That order sets the
                // order of groups in navBarControl1 and in xPanderPanelList, and the order of
                // labels in buttonList. For example, if XXCXGroup is enumerated before JYWTGroup
                // and both are enabled with all their items, buttonList begins with the hold,
                // order and deal labels and ends with buy, sell and cancel.
                foreach (KeyValuePair<string, bool> kvp in dicTradeFunc)
                {
                    // Each group branch follows the same order: add the group, apply its
                    // configured caption, add the configured items in list order, then record the
                    // group in xPanderPanelList. A group whose value is false is skipped
                    // completely.
                    if (kvp.Key.Equals("YYTGGroup"))
                    {
                        // The group keys are tested in one else-if chain, so each dictionary entry
                        // runs at most one branch. An entry whose key matches none of them does
                        // nothing at all.
                        bool value = kvp.Value;
                        if (value)
                        {
                            // navBarGroup1 is added before its caption and links are set, so the
                            // navigation control already holds the group when its items are
                            // linked.
                            navBarControl1.Groups.Add(navBarGroup1);
                            // When no configured caption exists, the group keeps the caption it
                            // already had.
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YYTGGroup"))
                            {
                                // tradeFuncDicName serves group keys and item keys alike. The same
                                // lookup pattern sets this group caption and, below, each item
                                // caption.
                                navBarGroup1.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YYTGGroup"];
                            }
                            // A group that is enabled but has no entry in tradeFuncDic skips this
                            // block. It is still added to the control and still recorded in
                            // xPanderPanelList below.
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("YYTGGroup"))
                            {
                                // Links are added in list order. A key that appears twice in the
                                // list runs its branch twice, so ItemLinks.Add is called twice for
                                // the same item.
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["YYTGGroup"];
                                // An enabled group with a null or empty item list is still added,
                                // just with no links.
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        // Item keys are compared with case-sensitive string
                                        // Equals. A key that differs only in case matches no
                                        // branch and adds nothing.
                                        if (list[index].Equals("CPXXItem"))
                                        {
                                            navBarGroup1.ItemLinks.Add(btnLeftProductInfo);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CPXXItem"))
                                            {
                                                btnLeftProductInfo.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CPXXItem"];
                                            }
                                        }
                                        else if (list[index].Equals("YYXXItem"))
                                        {
                                            // btnLeftAppointmentHosting keeps its existing caption
                                            // unless YYXXItem has a configured name.
                                            // btnLeftProductInfo above follows the same rule with
                                            // CPXXItem.
                                            navBarGroup1.ItemLinks.Add(btnLeftAppointmentHosting);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YYXXItem"))
                                            {
                                                btnLeftAppointmentHosting.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YYXXItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            // This Add sits outside the list checks, so it runs for every enabled
                            // YYTGGroup entry, whether or not any link was added.
                            xPanderPanelList.Add(navBarGroup1);
                            // Resetting list here means that a later group with no tradeFuncDic
                            // entry leaves list null, instead of it still pointing at this group's
                            // items.
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("JYWTGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // Within JYWTGroup, only the buy, sell and cancel items also feed
                            // buttonList and set ucTrade1 button text. SXWTItem, WMWTItem and
                            // WMWTItemM only add links and captions.
                            navBarControl1.Groups.Add(navBarGroup2);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("JYWTGroup"))
                            {
                                navBarGroup2.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["JYWTGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("JYWTGroup"))
                            {
                                // The list order sets the order of the buy, sell and cancel labels
                                // in buttonList. For example, the list CXWTItem, PTMRItem,
                                // PTMCItem adds the cancel label first, then buy, then sell.
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["JYWTGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("PTMRItem"))
                                        {
                                            navBarGroup2.ItemLinks.Add(btnLeftBuy);
                                            // Pdic is read through its indexer with no ContainsKey
                                            // check. If columnName2 is not a key, this line throws
                                            // and the rest of the menu is not built. tempStr is
                                            // the shortcut text, shown in brackets in the side
                                            // menu and appended directly to the top button text.
                                            var tempStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName2]);
                                            // The configured caption and the built-in caption both
                                            // get the shortcut in brackets, so the side-menu entry
                                            // shows the shortcut whichever text is chosen.
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("PTMRItem"))
                                            {
                                                // For example, a configured name N and a shortcut S
                                                // produce the caption "N[S]".
                                                btnLeftBuy.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["PTMRItem"] + "[" + tempStr + "]";
                                            }
                                            else
                                            {
                                                // Default caption, used when no name is configured
                                                // for this item.
                                                btnLeftBuy.Caption = "普通买入" + "[" + tempStr + "]";
                                            }
                                            // A top-button text override is used only when
                                            // tradeBtnTopText is non-null, non-empty and holds
                                            // this exact key. Otherwise the built-in label is
                                            // used.
                                            if (AddIns_Global_View.GlobalData.tradeBtnTopText != null && AddIns_Global_View.GlobalData.tradeBtnTopText.Count > 0 && AddIns_Global_View.GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopBuy"))
                                            {
                                                // Each top button looks up its own fixed key in
                                                // tradeBtnTopText. This one uses TRADEBtnTopBuy, and
                                                // the others use TRADEBtnTopSell, TRADEBtnTopCancle,
                                                // TRADEBtnTopHold, TRADEBtnTopOrder and
                                                // TRADEBtnTopDeal.
                                                string btnText = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopBuy"];

                                                // buttonList receives only the label without the
                                                // shortcut, while the button text gets the label
                                                // with the shortcut appended. For example, label L
                                                // and shortcut S give the list entry "L" and the
                                                // button text "LS". Any entries saved later are
                                                // compared against labels without shortcuts.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add(btnText);
                                                // ucTrade1.btnBuy is set in the same step as the
                                                // buttonList entry. Each label in buttonList
                                                // therefore has a top button whose text starts with
                                                // that label.
                                                ucTrade1.btnBuy.Text = btnText + tempStr;
                                            }
                                            else
                                            {
                                                // This fallback label is what goes into buttonList.
                                                // Saved button settings will hold this text whenever
                                                // no override text is configured.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add("买入");
                                                // Without an override, the built-in label is both
                                                // the buttonList entry and the start of the button
                                                // text. For example, shortcut S gives the entry 买入
                                                // and the text 买入S.
                                                ucTrade1.btnBuy.Text = "买入" + tempStr;
                                            }
                                        }
                                        else if (list[index].Equals("PTMCItem"))
                                        {
                                            // The sell item follows the buy item's sequence: link,
                                            // shortcut lookup, side-menu caption, then the
                                            // buttonList entry and the ucTrade1.btnSell text.
                                            navBarGroup2.ItemLinks.Add(btnLeftSell);
                                            // Same lookup as the buy item, but using columnName3.
                                            // It throws in the same way if that key is missing
                                            // from Pdic.
                                            var tempStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName3]);
                                            // A configured sell name, when present, replaces the
                                            // built-in 普通卖出 text in front of the bracketed
                                            // shortcut.
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("PTMCItem"))
                                            {
                                                btnLeftSell.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["PTMCItem"] + "[" + tempStr + "]";
                                            }
                                            else
                                            {
                                                btnLeftSell.Caption = "普通卖出" + "[" + tempStr + "]";
                                            }
                                            // A null or empty tradeBtnTopText, or one without
                                            // TRADEBtnTopSell, falls through to the built-in 卖出
                                            // label.
                                            if (AddIns_Global_View.GlobalData.tradeBtnTopText != null && AddIns_Global_View.GlobalData.tradeBtnTopText.Count > 0 && AddIns_Global_View.GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopSell"))
                                            {
                                                string btnText = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopSell"];

                                                // Adds the sell label to buttonList, so its position
                                                // follows the order of the configured items.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add(btnText);
                                                ucTrade1.btnSell.Text = btnText + tempStr;
                                            }
                                            else
                                            {
                                                // The built-in 卖出 label goes into buttonList, so a
                                                // selection saved while no override was configured
                                                // holds this exact text.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add("卖出");
                                                ucTrade1.btnSell.Text = "卖出" + tempStr;
                                            }
                                        }
                                        else if (list[index].Equals("CXWTItem"))
                                        {
                                            // The cancel item pairs the side-menu entry
                                            // btnLeftCancle with the top button
                                            // ucTrade1.btnRevoke.
                                            navBarGroup2.ItemLinks.Add(btnLeftCancle);
                                            // Shortcut text for cancel comes from columnName4 and
                                            // is read without a key check.
                                            var tempStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName4]);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CXWTItem"))
                                            {
                                                btnLeftCancle.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CXWTItem"] + "[" + tempStr + "]";
                                            }
                                            else
                                            {
                                                btnLeftCancle.Caption = "撤销委托" + "[" + tempStr + "]";
                                            }
                                            if (AddIns_Global_View.GlobalData.tradeBtnTopText != null && AddIns_Global_View.GlobalData.tradeBtnTopText.Count > 0 && AddIns_Global_View.GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopCancle"))
                                            {
                                                string btnText = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopCancle"];

                                                // The cancel label is appended to the shared button
                                                // list right after any labels added before it.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add(btnText);
                                                ucTrade1.btnRevoke.Text = btnText + tempStr;
                                            }
                                            else
                                            {
                                                // Without an override, 撤单 is both the buttonList
                                                // entry and the start of the btnRevoke text. For
                                                // example, shortcut S gives the text 撤单S.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add("撤单");
                                                ucTrade1.btnRevoke.Text = "撤单" + tempStr;
                                            }
                                        }
                                        else if (list[index].Equals("SXWTItem"))
                                        {
                                            // The items from here on in this group have no
                                            // shortcut and no top button. They only get a
                                            // side-menu link and, when one is configured, a
                                            // caption.
                                            navBarGroup2.ItemLinks.Add(btnLeftBuyAndSell);
                                            // No shortcut is read for this item, so nothing is
                                            // appended to its caption.
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("SXWTItem"))
                                            {
                                                btnLeftBuyAndSell.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["SXWTItem"];
                                            }
                                        }
                                        else if (list[index].Equals("WMWTItem"))
                                        {
                                            // WMWTItem and WMWTItemM are separate keys linking
                                            // separate buttons, btnLeftMaiDanBuy and
                                            // btnLeftMaiDanSell, so either can be listed without
                                            // the other.
                                            navBarGroup2.ItemLinks.Add(btnLeftMaiDanBuy);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("WMWTItem"))
                                            {
                                                btnLeftMaiDanBuy.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["WMWTItem"];
                                            }
                                        }
                                        else if (list[index].Equals("WMWTItemM"))
                                        {
                                            navBarGroup2.ItemLinks.Add(btnLeftMaiDanSell);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("WMWTItemM"))
                                            {
                                                btnLeftMaiDanSell.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["WMWTItemM"];
                                            }
                                        }
                                    }
                                }
                            }
                            // navBarGroup2 is recorded after its items are processed. This keeps
                            // xPanderPanelList in the same order in which groups were added to
                            // navBarControl1.
                            xPanderPanelList.Add(navBarGroup2);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("XPSGGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // No XPSGGroup item reads Pdic. This group therefore cannot throw on a
                            // missing shortcut key the way the buy, sell, cancel, hold, order and
                            // deal items can.
                            navBarControl1.Groups.Add(navBarGroup9);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XPSGGroup"))
                            {
                                navBarGroup9.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XPSGGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("XPSGGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["XPSGGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        // Items of this group only add links and captions. They do
                                        // not affect buttonList.
                                        if (list[index].Equals("SGItem"))
                                        {
                                            // btnLeftShengGou keeps its current caption unless
                                            // SGItem has a configured name. The other items of
                                            // this group follow the same rule with their own keys.
                                            navBarGroup9.ItemLinks.Add(btnLeftShengGou);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("SGItem"))
                                            {
                                                btnLeftShengGou.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["SGItem"];
                                            }
                                        }
                                        else if (list[index].Equals("SGCXItem"))
                                        {
                                            navBarGroup9.ItemLinks.Add(btnLeftShengGouFund);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("SGCXItem"))
                                            {
                                                btnLeftShengGouFund.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["SGCXItem"];
                                            }
                                        }
                                        else if (list[index].Equals("SGGDItem"))
                                        {
                                            navBarGroup9.ItemLinks.Add(btnLeftShengGouFundHistory);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("SGGDItem"))
                                            {
                                                btnLeftShengGouFundHistory.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["SGGDItem"];
                                            }
                                        }
                                        else if (list[index].Equals("PHCXItem"))
                                        {
                                            navBarGroup9.ItemLinks.Add(btnLeftPeiHao);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("PHCXItem"))
                                            {
                                                btnLeftPeiHao.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["PHCXItem"];
                                            }
                                        }
                                        else if (list[index].Equals("ZQCXItem"))
                                        {
                                            navBarGroup9.ItemLinks.Add(btnLeftZhongQian);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("ZQCXItem"))
                                            {
                                                btnLeftZhongQian.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["ZQCXItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup9);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("CGSXPSGGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // CGSXPSGGroup uses its own group object, navBarGroup14, and its own
                            // buttons. It can be shown alongside XPSGGroup without the two sharing
                            // any link or caption.
                            navBarControl1.Groups.Add(navBarGroup14);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CGSXPSGGroup"))
                            {
                                navBarGroup14.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CGSXPSGGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("CGSXPSGGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["CGSXPSGGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("CGSSGItem"))
                                        {
                                            // btnLeftCGSShengGou is a different object from
                                            // btnLeftShengGou, so its caption comes only from the
                                            // CGSSGItem name.
                                            navBarGroup14.ItemLinks.Add(btnLeftCGSShengGou);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CGSSGItem"))
                                            {
                                                btnLeftCGSShengGou.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CGSSGItem"];
                                            }
                                        }
                                        else if (list[index].Equals("CGSSGCXItem"))
                                        {
                                            navBarGroup14.ItemLinks.Add(btnLeftCGSShengGouFund);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CGSSGCXItem"))
                                            {
                                                btnLeftCGSShengGouFund.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CGSSGCXItem"];
                                            }
                                        }
                                        else if (list[index].Equals("CGSZQCXItem"))
                                        {
                                            navBarGroup14.ItemLinks.Add(btnLeftCGSZhongQian);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CGSZQCXItem"))
                                            {
                                                btnLeftCGSZhongQian.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CGSZQCXItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup14);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("THCXGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // navBarGroup10 is also the group used by THJGDYGroup. When both keys
                            // are enabled, Groups.Add and xPanderPanelList.Add each receive this
                            // same object twice.
                            navBarControl1.Groups.Add(navBarGroup10);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("THCXGroup"))
                            {
                                navBarGroup10.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["THCXGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("THCXGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["THCXGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("THSQItem"))
                                        {
                                            // btnLeftDelivery is shared with THCXDYItem in
                                            // THJGDYGroup. Whichever of the two item names is
                                            // applied last is the caption that remains.
                                            navBarGroup10.ItemLinks.Add(btnLeftDelivery);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("THSQItem"))
                                            {
                                                btnLeftDelivery.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["THSQItem"];
                                            }
                                        }
                                        else if (list[index].Equals("XNBCZItem"))
                                        {
                                            // XNBCZItem and XNBCXItem link two separate buttons,
                                            // btnLeftXNBCZ and btnLeftXNBCX, each named only from
                                            // its own key.
                                            navBarGroup10.ItemLinks.Add(btnLeftXNBCZ);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XNBCZItem"))
                                            {
                                                btnLeftXNBCZ.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XNBCZItem"];
                                            }
                                        }
                                        else if (list[index].Equals("XNBCXItem"))
                                        {
                                            navBarGroup10.ItemLinks.Add(btnLeftXNBCX);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XNBCXItem"))
                                            {
                                                btnLeftXNBCX.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XNBCXItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            // Recording happens before the isFSDKMenu captions below. Those
                            // captions change only text on the same object, so the recorded entry
                            // is the same either way.
                            xPanderPanelList.Add(navBarGroup10);

                            // When isFSDKMenu is set, this replaces the group caption and the
                            // delivery item caption after any configured names, so these fixed
                            // texts take precedence.
                            if (AddIns_Global_View.GlobalData.isFSDKMenu)
                            {
                                navBarGroup10.Caption = "房产交割";
                                btnLeftDelivery.Caption = "交割申请";
                            }
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("TPBJGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // TPBJGroup links at most two items, btnLeftTouPiaoBiaoJue and
                            // btnLeftTouPiaoBiaoQuery, in the order their keys appear in the list.
                            navBarControl1.Groups.Add(navBarGroup12);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("TPBJGroup"))
                            {
                                navBarGroup12.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["TPBJGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("TPBJGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["TPBJGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("TPBJItem"))
                                        {
                                            navBarGroup12.ItemLinks.Add(btnLeftTouPiaoBiaoJue);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("TPBJItem"))
                                            {
                                                btnLeftTouPiaoBiaoJue.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["TPBJItem"];
                                            }
                                        }

                                        else if (list[index].Equals("TPCXItem"))
                                        {
                                            navBarGroup12.ItemLinks.Add(btnLeftTouPiaoBiaoQuery);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("TPCXItem"))
                                            {
                                                btnLeftTouPiaoBiaoQuery.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["TPCXItem"];
                                            }
                                        }

                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup12);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("TSCZGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {

                            // All four TSCZGroup items go into navBarGroup13, with links added in
                            // the order their keys appear in the list.
                            navBarControl1.Groups.Add(navBarGroup13);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("TSCZGroup"))
                            {
                                navBarGroup13.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["TSCZGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("TSCZGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["TSCZGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        // The XJ items and the QY items are tested in two separate
                                        // if chains. One key is compared against both chains, but
                                        // it matches at most one branch.
                                        if (list[index].Equals("XJTSItem"))
                                        {
                                            navBarGroup13.ItemLinks.Add(btnLeftQuitInfo);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XJTSItem"))
                                            {
                                                btnLeftQuitInfo.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XJTSItem"];
                                            }
                                        }

                                        else if (list[index].Equals("XJJLItem"))
                                        {
                                            navBarGroup13.ItemLinks.Add(btnLeftQuitOprInfo);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XJJLItem"))
                                            {
                                                btnLeftQuitOprInfo.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XJJLItem"];
                                            }
                                        }

                                        // A key that matched an XJ branch above is compared here
                                        // too, but it matches neither QY key. For example,
                                        // QYJLItem fails both XJ tests, fails QYTSItem, and then
                                        // adds btnLeftQuitOprInfoQY.
                                        if (list[index].Equals("QYTSItem"))
                                        {
                                            navBarGroup13.ItemLinks.Add(btnLeftQuitInfoQY);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("QYTSItem"))
                                            {
                                                btnLeftQuitInfoQY.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["QYTSItem"];
                                            }
                                        }

                                        else if (list[index].Equals("QYJLItem"))
                                        {
                                            navBarGroup13.ItemLinks.Add(btnLeftQuitOprInfoQY);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("QYJLItem"))
                                            {
                                                btnLeftQuitOprInfoQY.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["QYJLItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup13);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("THJGDYGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // This branch reuses navBarGroup10 and btnLeftDelivery, the same
                            // objects used by the THCXGroup branch. The captions end up as
                            // whatever the later branch in the enumeration order sets.
                            navBarControl1.Groups.Add(navBarGroup10);
                            // A configured THJGDYGroup name overwrites navBarGroup10's caption. If
                            // THCXGroup was enumerated earlier, this also replaces its caption,
                            // including the isFSDKMenu text 房产交割.
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("THJGDYGroup"))
                            {
                                navBarGroup10.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["THJGDYGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("THJGDYGroup"))
                            {
                                // Items are read from the THJGDYGroup list, not from THCXGroup's.
                                // The two groups can therefore link different items into the same
                                // navBarGroup10.
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["THJGDYGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("THCXDYItem"))
                                        {
                                            // If THCXGroup's THSQItem already linked
                                            // btnLeftDelivery, this adds a second link for the
                                            // same item to navBarGroup10.
                                            navBarGroup10.ItemLinks.Add(btnLeftDelivery);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("THCXDYItem"))
                                            {
                                                // When this branch runs after THCXGroup, this
                                                // caption replaces any THSQItem name and the
                                                // isFSDKMenu text 交割申请.
                                                btnLeftDelivery.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["THCXDYItem"];
                                            }
                                        }
                                        else if (list[index].Equals("THSQDYItem"))
                                        {
                                            // btnLeftDeliveryDYYT is used only by this group, so
                                            // its caption depends on the THSQDYItem name alone.
                                            navBarGroup10.ItemLinks.Add(btnLeftDeliveryDYYT);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("THSQDYItem"))
                                            {
                                                btnLeftDeliveryDYYT.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["THSQDYItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup10);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("XXCXGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // XXCXGroup mixes two kinds of items. ZJCCItem, DRDDItem and DRCJItem
                            // read a shortcut and feed buttonList and ucTrade1, while LSWTItem,
                            // LSCJItem, JGCXItem and BGFCXItem only add links and captions.
                            navBarControl1.Groups.Add(navBarGroup3);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XXCXGroup"))
                            {
                                navBarGroup3.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XXCXGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("XXCXGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["XXCXGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("ZJCCItem"))
                                        {
                                            navBarGroup3.ItemLinks.Add(btnLeftHold);
                                            // The hold shortcut uses columnName7, the order
                                            // shortcut columnName8 and the deal shortcut
                                            // columnName9. Each is read without a key check.
                                            var tempStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName7]);
                                            // The configured hold name, or the built-in 资金持仓, is
                                            // followed by the hold shortcut in brackets.
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("ZJCCItem"))
                                            {
                                                btnLeftHold.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["ZJCCItem"] + "[" + tempStr + "]";
                                            }
                                            else
                                            {
                                                btnLeftHold.Caption = "资金持仓" + "[" + tempStr + "]";
                                            }
                                            if (AddIns_Global_View.GlobalData.tradeBtnTopText != null && AddIns_Global_View.GlobalData.tradeBtnTopText.Count > 0 && AddIns_Global_View.GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopHold"))
                                            {
                                                string btnText = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopHold"];

                                                // The hold, order and deal labels follow the trade
                                                // labels in buttonList only if this group is
                                                // enumerated after the trade group.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add(btnText);
                                                // ucTrade1.btnFund is the hold item's top button. It
                                                // gets the label with the shortcut appended.
                                                ucTrade1.btnFund.Text = btnText + tempStr;
                                            }
                                            else
                                            {
                                                // Without an override, 持仓 is the buttonList entry
                                                // and the start of the btnFund text.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add("持仓");
                                                ucTrade1.btnFund.Text = "持仓" + tempStr;
                                            }
                                        }
                                        else if (list[index].Equals("DRDDItem"))
                                        {
                                            // DRDDItem pairs btnLeftOrder in the side menu with
                                            // ucTrade1.btnNowDayOrder at the top.
                                            navBarGroup3.ItemLinks.Add(btnLeftOrder);
                                            var tempStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName8]);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("DRDDItem"))
                                            {
                                                btnLeftOrder.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["DRDDItem"] + "[" + tempStr + "]";
                                            }
                                            else
                                            {
                                                btnLeftOrder.Caption = "当日订单" + "[" + tempStr + "]";
                                            }
                                            if (AddIns_Global_View.GlobalData.tradeBtnTopText != null && AddIns_Global_View.GlobalData.tradeBtnTopText.Count > 0 && AddIns_Global_View.GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopOrder"))
                                            {
                                                string btnText = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopOrder"];
                                                // The order label lands after any label already
                                                // collected in this pass. For example, the list
                                                // ZJCCItem, DRDDItem adds the hold label first, then
                                                // the order label.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add(btnText);
                                                ucTrade1.btnNowDayOrder.Text = btnText + tempStr;
                                            }
                                            else
                                            {
                                                // Without an override, 订单 is the buttonList entry
                                                // and the start of the btnNowDayOrder text.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add("订单");
                                                ucTrade1.btnNowDayOrder.Text = "订单" + tempStr;
                                            }
                                        }
                                        else if (list[index].Equals("DRCJItem"))
                                        {
                                            // DRCJItem pairs btnLeftDeal in the side menu with
                                            // ucTrade1.btnDeal at the top.
                                            navBarGroup3.ItemLinks.Add(btnLeftDeal);
                                            var tempStr = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName9]);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("DRCJItem"))
                                            {
                                                btnLeftDeal.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["DRCJItem"] + "[" + tempStr + "]";
                                            }
                                            else
                                            {
                                                btnLeftDeal.Caption = "当日成交" + "[" + tempStr + "]";
                                            }
                                            if (AddIns_Global_View.GlobalData.tradeBtnTopText != null && AddIns_Global_View.GlobalData.tradeBtnTopText.Count > 0 && AddIns_Global_View.GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopDeal"))
                                            {
                                                string btnText = AddIns_Global_View.GlobalData.tradeBtnTopText["TRADEBtnTopDeal"];
                                                // Like every other top-button override, the deal
                                                // label goes into buttonList without its shortcut.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add(btnText);
                                                ucTrade1.btnDeal.Text = btnText + tempStr;
                                            }
                                            else
                                            {
                                                // Without an override, 成交 is the buttonList entry
                                                // and the start of the btnDeal text.
                                                AddIns_Global_View.tradeSystemPara.buttonList.Add("成交");
                                                ucTrade1.btnDeal.Text = "成交" + tempStr;
                                            }
                                        }
                                        else if (list[index].Equals("LSWTItem"))
                                        {
                                            // The remaining XXCXGroup items read no Pdic key. They
                                            // cannot throw on a missing shortcut and never change
                                            // buttonList.
                                            navBarGroup3.ItemLinks.Add(btnLeftHistoryOrder);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("LSWTItem"))
                                            {
                                                btnLeftHistoryOrder.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["LSWTItem"];
                                            }
                                        }
                                        else if (list[index].Equals("LSCJItem"))
                                        {
                                            navBarGroup3.ItemLinks.Add(btnLeftHistoryDeal);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("LSCJItem"))
                                            {
                                                btnLeftHistoryDeal.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["LSCJItem"];
                                            }
                                        }
                                        else if (list[index].Equals("JGCXItem"))
                                        {
                                            navBarGroup3.ItemLinks.Add(btnLeftJiaoGe);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("JGCXItem"))
                                            {
                                                btnLeftJiaoGe.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["JGCXItem"];
                                            }
                                        }
                                        else if (list[index].Equals("BGFCXItem"))
                                        {
                                            navBarGroup3.ItemLinks.Add(btnLeftSpaySkfare);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("BGFCXItem"))
                                            {
                                                btnLeftSpaySkfare.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["BGFCXItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup3);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("YZZZGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // payMentFlag is set to 1 here, 0 in YZZZDYGroup and 2 in YZZZXGGroup.
                            // When several of these groups are enabled, the one enumerated last
                            // decides the final value.
                            payMentFlag = 1;
                            // payMentFlag is set before the group is built, so the flag changes
                            // even when this group ends up with no links.
                            navBarControl1.Groups.Add(navBarGroup4);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YZZZGroup"))
                            {
                                navBarGroup4.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YZZZGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("YZZZGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["YZZZGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("YHZJYSItem"))
                                        {
                                            // For example, with a configured name N, ThreePayInURL
                                            // holding any text and isFSDKMenu false, the caption
                                            // ends as 入金, not N. The configured name survives only
                                            // when ThreePayInURL is empty and isFSDKMenu is false.
                                            navBarGroup4.ItemLinks.Add(btnLeftBankToEx);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YHZJYSItem"))
                                            {
                                                btnLeftBankToEx.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YHZJYSItem"];
                                            }
                                            // The captions are applied in this order: configured
                                            // name, then the fixed text used when ThreePayInURL
                                            // holds any text, then the isFSDKMenu text. The last
                                            // condition that holds decides the caption.
                                            if (AddIns_Global_View.GlobalData.ThreePayInURL != "")
                                            {
                                                btnLeftBankToEx.Caption = "入金";
                                            }
                                            if (AddIns_Global_View.GlobalData.isFSDKMenu)
                                            {
                                                btnLeftBankToEx.Caption = "银行转入";
                                            }
                                        }
                                        else if (list[index].Equals("JYSZYHItem"))
                                        {
                                            // For example, with no configured name, ThreePayInURL
                                            // empty and isFSDKMenu false, btnLeftExToBank keeps
                                            // the caption it already had.
                                            navBarGroup4.ItemLinks.Add(btnLeftExToBank);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("JYSZYHItem"))
                                            {
                                                btnLeftExToBank.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["JYSZYHItem"];
                                            }
                                            // Same precedence as the transfer-in item above. The
                                            // isFSDKMenu text overrides both earlier captions.
                                            if (AddIns_Global_View.GlobalData.ThreePayInURL != "")
                                            {
                                                btnLeftExToBank.Caption = "出金";
                                            }
                                            if (AddIns_Global_View.GlobalData.isFSDKMenu)
                                            {
                                                btnLeftExToBank.Caption = "提现";
                                            }
                                        }
                                        else if (list[index].Equals("ZZLSItem"))
                                        {
                                            // ZZLSItem and YHYEItem take only configured captions.
                                            // ThreePayInURL and isFSDKMenu do not change them.
                                            navBarGroup4.ItemLinks.Add(btnLeftTransfer);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("ZZLSItem"))
                                            {
                                                btnLeftTransfer.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["ZZLSItem"];
                                            }
                                        }
                                        else if (list[index].Equals("YHYEItem"))
                                        {
                                            // YHYEItem links btnLeftBankMoney1, a different object
                                            // from btnLeftBankMoney, which YHYEXGItem uses in
                                            // YZZZXGGroup.
                                            navBarGroup4.ItemLinks.Add(btnLeftBankMoney1);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YHYEItem"))
                                            {
                                                btnLeftBankMoney1.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YHYEItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup4);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("YZZZDYGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // If YZZZGroup was enumerated earlier, this resets payMentFlag from 1
                            // to 0, while navBarGroup4 and its links stay in the control.
                            payMentFlag = 0;
                            navBarControl1.Groups.Add(navBarGroup11);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YZZZDYGroup"))
                            {
                                navBarGroup11.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YZZZDYGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("YZZZDYGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["YZZZDYGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("CRJItem"))
                                        {
                                            // The YZZZDYGroup items read no shortcut and have no
                                            // fixed-caption overrides, so their captions come only
                                            // from tradeFuncDicName.
                                            navBarGroup11.ItemLinks.Add(btnLeftBankExWeb);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CRJItem"))
                                            {
                                                btnLeftBankExWeb.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CRJItem"];
                                            }
                                        }
                                        else if (list[index].Equals("CRJLSItem"))
                                        {
                                            navBarGroup11.ItemLinks.Add(btnLeftBankExLiuShuiWeb);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CRJLSItem"))
                                            {
                                                btnLeftBankExLiuShuiWeb.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CRJLSItem"];
                                            }
                                        }
                                        else if (list[index].Equals("QYGLItem"))
                                        {
                                            navBarGroup11.ItemLinks.Add(btnLeftQianYue);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("QYGLItem"))
                                            {
                                                btnLeftQianYue.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["QYGLItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup11);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("YZZZXGGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // payMentFlag ends as 2 only when this group is the last of the three
                            // transfer groups enumerated. For example, the order YZZZGroup,
                            // YZZZXGGroup, YZZZDYGroup leaves it at 0.
                            payMentFlag = 2;
                            navBarControl1.Groups.Add(navBarGroup5);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YZZZXGGroup"))
                            {
                                navBarGroup5.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YZZZXGGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("YZZZXGGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["YZZZXGGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("RJXGItem"))
                                        {
                                            // RJXGItem, CJXGItem, LSLSXGItem and YHYEXGItem link
                                            // four buttons separate from those of YZZZGroup, so
                                            // captions set there never carry over here.
                                            navBarGroup5.ItemLinks.Add(btnLeftBankToExHK);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("RJXGItem"))
                                            {
                                                btnLeftBankToExHK.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["RJXGItem"];
                                            }
                                        }
                                        else if (list[index].Equals("CJXGItem"))
                                        {
                                            navBarGroup5.ItemLinks.Add(btnLeftExToBankHK);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("CJXGItem"))
                                            {
                                                btnLeftExToBankHK.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["CJXGItem"];
                                            }
                                        }
                                        else if (list[index].Equals("LSLSXGItem"))
                                        {
                                            navBarGroup5.ItemLinks.Add(btnLeftTransferHK);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("LSLSXGItem"))
                                            {
                                                btnLeftTransferHK.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["LSLSXGItem"];
                                            }
                                        }
                                        else if (list[index].Equals("YHYEXGItem"))
                                        {
                                            navBarGroup5.ItemLinks.Add(btnLeftBankMoney);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("YHYEXGItem"))
                                            {
                                                btnLeftBankMoney.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["YHYEXGItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            xPanderPanelList.Add(navBarGroup5);
                            list = null;
                        }
                    }
                    else if (kvp.Key.Equals("WDXXGroup"))
                    {
                        bool value = kvp.Value;
                        if (value)
                        {
                            // Within WDXXGroup, only XGDLMMItem has a link that depends on a
                            // runtime flag. XGMMItem is always linked when listed.
                            navBarControl1.Groups.Add(navBarGroup8);
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("WDXXGroup"))
                            {
                                navBarGroup8.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["WDXXGroup"];
                            }
                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDic.ContainsKey("WDXXGroup"))
                            {
                                list = AddIns_Global_View.tradeBizUnity.tradeFuncDic["WDXXGroup"];
                                if (list != null && list.Count > 0)
                                {
                                    for (int index = 0; index < list.Count; index++)
                                    {
                                        if (list[index].Equals("XGMMItem"))
                                        {
                                            // btnLeftChangePassword is always linked when XGMMItem
                                            // is listed. Only its caption depends on
                                            // isDYYTShenGou.
                                            navBarGroup8.ItemLinks.Add(btnLeftChangePassword);
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XGMMItem"))
                                            {
                                                btnLeftChangePassword.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XGMMItem"];
                                            }
                                            // When isDYYTShenGou is set, this fixed caption
                                            // replaces any configured name.
                                            if (AddIns_Global_View.GlobalData.isDYYTShenGou)
                                            {
                                                btnLeftChangePassword.Caption = "修改资金密码";
                                            }
                                        }
                                        else if (list[index].Equals("XGDLMMItem"))
                                        {
                                            // The link is added only when isTongYiDengLu is false.
                                            // The caption below is still set from the
                                            // configuration either way.
                                            if (!AddIns_Global_View.HttpCommunicationClass.isTongYiDengLu)
                                            {
                                                navBarGroup8.ItemLinks.Add(btnLeftChangePasswordDY);
                                            }
                                            if (AddIns_Global_View.tradeBizUnity.tradeFuncDicName.ContainsKey("XGDLMMItem"))
                                            {
                                                btnLeftChangePasswordDY.Caption = AddIns_Global_View.tradeBizUnity.tradeFuncDicName["XGDLMMItem"];
                                            }
                                        }
                                    }
                                }
                            }
                            // The group is recorded even when XGDLMMItem is its only listed item
                            // and isTongYiDengLu suppressed that link, which leaves the group with
                            // no links.
                            xPanderPanelList.Add(navBarGroup8);
                            list = null;
                        }
                    }
                }

                // If button settings were saved before, getTradeBtnXML is expected to restore the
                // selection. Otherwise every button in buttonList starts out selected and the list
                // is saved. This runs only after the loop, so that buttonList is complete before
                // it is copied or saved.
                if (AddIns_Global_View.tradeBizUnity.isInitBtnXml())
                {
                    // In this branch, buttonSelectList stays as cleared above unless
                    // getTradeBtnXML fills it, and addTradeBtnXML is not called.
                    AddIns_Global_View.tradeBizUnity.getTradeBtnXML();
                }
                else
                {
                    // Copies each label, so buttonSelectList starts with the same entries as
                    // buttonList and in the same order.
                    for (int index = 0; index < AddIns_Global_View.tradeSystemPara.buttonList.Count; index++)
                    {
                        AddIns_Global_View.tradeSystemPara.buttonSelectList.Add(AddIns_Global_View.tradeSystemPara.buttonList[index]);
                    }
                    // The saved entries are labels without shortcuts. For example, with no
                    // overrides and JYWTGroup enumerated before XXCXGroup listing PTMRItem,
                    // PTMCItem and ZJCCItem, the saved entries are 买入, 卖出, 持仓.
                    AddIns_Global_View.tradeBizUnity.addTradeBtnXML(AddIns_Global_View.tradeSystemPara.buttonList);
                }

                // Applies the selection to the trade buttons. It runs after the restore or the
                // default save in both cases.
                btnVisibleSet(AddIns_Global_View.tradeSystemPara.buttonSelectList);
            }
        }

    }
}
