/*
 * Static state and helpers shared by a trading desktop client. Static fields hold code tables,
 * login accounts, function and shortcut maps and config flags, and the methods look things up in
 * them. They also format packed time and date strings, export to Excel through Office interop,
 * import through NPOI, and load and save XML files beside the executable. Writers load an existing
 * XML file whole, change nodes and save it back, and several helpers do nothing when their file is
 * absent. Order matters: initSystemConfig fills GlobalData.tradeBtnTopText before
 * initDicTradeKuaiJie reads it, initCRCDic feeds getFileCRC, and isInitBtnXml refills
 * tradeTopFuncDicName for getTradeBtnXML. Account edits, CRC updates, log cleanup and export run
 * on thread-pool threads.
 */
using Alnonex.Framework.Communication;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AddIns_Global_View
{
    /// <summary>
    /// 管理类
    /// </summary>
    public partial class tradeBizUnity
    {
        /// <summary>
        /// Maps each trade screen's display name to its shortcut key. getTradeKuaiJieXML refills it
        /// from tradeKuaiJie.xml. When that file is missing, initDicTradeKuaiJie fills it with
        /// eleven defaults, F1 to F10 and then Esc. Both clear it before filling, so old entries
        /// never survive a reload.
        /// </summary>
        public static Dictionary<string, Keys> Pdic;
        /// <summary>
        /// 系统版块节点
        /// </summary>
        public static XmlNode systemBlockNode;
        /// <summary>
        /// 首字母显示版块
        /// </summary>
        public static List<string> firstCaption = new List<string>();
        /// <summary>
        /// 首字母对应信息
        /// </summary>
        public static Dictionary<string, string> blockFirstShowText = new Dictionary<string, string>();
        /// <summary>
        /// 首字母对应请求
        /// </summary>
        public static Dictionary<string, blockQuote> blockFirstBlockQuote = new Dictionary<string, blockQuote>();
        /// <summary>
        /// 当前板块
        /// </summary>
        public static blockQuote nowBlockQuote;
        /// <summary>
        /// 当前板块显示矩形
        /// </summary>
        public static Rectangle blockRec = new Rectangle();
        /// <summary>
        /// 左侧代码类型显示矩形
        /// </summary>
        public static Rectangle leftCodeTypeRec = new Rectangle();
        /// <summary>
        /// 右侧代码类型显示矩形
        /// </summary>
        public static Rectangle rightCodeTypeRec = new Rectangle();
        /// <summary>
        /// 当前板块
        /// </summary>
        public static string nowCodeType = "";
        /// <summary>
        /// 板块名称
        /// </summary>
        public static List<string> getBlockCodeList()
        {
            // Null, not an empty list, comes back when no board is current or its codeDic is null
            // or empty, so callers must check for null. Otherwise the keys are copied into a new
            // list, which the caller may sort or change without touching codeDic.
            if (nowBlockQuote == null) return null;
            if (nowBlockQuote.codeDic == null) return null;
            if (!(nowBlockQuote.codeDic.Count > 0)) return null;
            return new List<string>(nowBlockQuote.codeDic.Keys);
        }
        /// <summary>
        /// 委托欢迎界面文件名
        /// </summary>
        public static List<string> welcomeFileNameList;
        /// <summary>
        /// 是否不保持国际化规范化
        /// </summary>
        public static bool isNeedGuoLvC = false;
        /// <summary>
        /// Age limit in days for the SendMessage and ReceiveMessage logs that deleteOldMessLog
        /// removes. It stays 90 unless config.xml has a non-empty MessLogDayCount element.
        /// </summary>
        public static int MessLogDayCount = 90;
        /// <summary>
        /// 是否是服务热线版本
        /// </summary>
        public static bool isFuWuReXian = false;
        /// <summary>
        /// Default names of the eleven shortcut targets; initDicTradeKuaiJie pairs columnName1 to
        /// columnName11 in order with F1 to F10 and Esc. columnName2 is not fixed:
        /// initDicTradeKuaiJie overwrites it with the configured buy-button text plus 界面 before
        /// pairing, so it keeps the value shown here only when that text is 买入.
        /// </summary>
        public static string columnName1 = "分笔界面";
        public static string columnName2 = "买入界面";
        public static string columnName3 = "卖出界面";
        public static string columnName4 = "撤单查询";
        public static string columnName5 = "分时界面";
        public static string columnName6 = "数据刷新";
        public static string columnName7 = "持仓查询";
        public static string columnName8 = "订单查询";
        public static string columnName9 = "成交查询";
        public static string columnName10 = "资讯浏览";
        public static string columnName11 = "回到报盘";
        /// <summary>
        /// 登录成功账户信息
        /// </summary>
        public static List<AccountInfo> loginAccount;
        /// <summary>
        /// 场内ETF代码表
        /// </summary>
        public static DataTable otcexchTypeDT;
        public static string otcexchTypeStr;
        /// <summary>
        /// 银行种类表
        /// </summary>
        public static DataTable bankKindSDT;
        /// <summary>
        /// 风险提示书
        /// </summary>
        public static DataTable invPromiseDT;
        /// <summary>
        /// Bank rows. getBankNoToDt copies out those whose bank_no column equals a given code, and
        /// returns null while this field is still null.
        /// </summary>
        public static DataTable bankInfoDT;
        /// <summary>
        /// 功能列表名
        /// </summary>
        public static Dictionary<string, List<string>> tradeFuncDic;
        /// <summary>
        /// 功能映射名称
        /// </summary>

        public static Dictionary<string, string> tradeFuncDicName;

        /// <summary>
        /// Field key to display name and back, read through getQuoteName and getQuoteStr. While a
        /// map is null or empty the getter returns an empty string instead of throwing. An unknown
        /// key gives the same empty string, so callers cannot tell a map that was never filled from
        /// a missing key.
        /// </summary>
        public static Dictionary<string, string> quoteStrToName;
        public static Dictionary<string, string> quoteNameToStr;
        /// <summary>
        /// Read by getQuoteInfoName, with the same empty-string fallback as the two maps above.
        /// </summary>
        public static Dictionary<string, string> quoteInfoStrToName;

        /// <summary>
        /// File name to the CRC last recorded for it. initCRCDic loads it from fileCRC.xml,
        /// getFileCRC reads it with 0 for unknown names, and editFileCRC updates it before writing
        /// the file. The dictionary therefore changes even when fileCRC.xml is missing and cannot
        /// be updated.
        /// </summary>
        public static Dictionary<string, int> fileCRCDic;

        /// <summary>
        /// Code to the moment setSubCodeTime last stamped it; getSubCodeS scans it for codes idle
        /// longer than a given number of seconds. The write in setSubCodeTime and that scan both
        /// lock on locker.
        /// </summary>
        public static Dictionary<string, DateTime> subCodeTime;

        public static string getQuoteInfoName(string key)
        {
            if (quoteInfoStrToName != null && quoteInfoStrToName.Count > 0)
            {
                if (quoteInfoStrToName.ContainsKey(key))
                {
                    return quoteInfoStrToName[key];
                }
            }
            return "";
        }

        public static string getQuoteName(string key)
        {
            if (quoteStrToName != null && quoteStrToName.Count > 0)
            {
                if (quoteStrToName.ContainsKey(key))
                {
                    return quoteStrToName[key];
                }
            }
            return "";
        }

        /// <summary>
        /// Looks a display name up in quoteNameToStr. This is a separate dictionary from
        /// quoteStrToName, so a name resolves here only if this map was filled with it.
        /// </summary>
        public static string getQuoteStr(string key)
        {
            if (quoteNameToStr != null && quoteNameToStr.Count > 0)
            {
                if (quoteNameToStr.ContainsKey(key))
                {
                    return quoteNameToStr[key];
                }
            }
            return "";
        }

        /// <summary>
        /// Header texts for a quote export, 61 of them, in the exact order quoteDataExportToExcel
        /// writes columns 1 to 61. Inserting or moving a name here needs the matching cell index
        /// there moved too, or headers and values drift apart. 平盘家数 has no field of its own and is
        /// computed when the row is written.
        /// </summary>
        public static System.Collections.Generic.List<string> getQuoteColumnName()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("代码");
            columnNames.Add("名称");
            columnNames.Add("昨收价");
            columnNames.Add("每手股数");
            columnNames.Add("交易分钟数");
            columnNames.Add("时间戳");
            columnNames.Add("开盘价");
            columnNames.Add("最新价");
            columnNames.Add("最高价");
            columnNames.Add("最低价");
            columnNames.Add("收盘价");
            columnNames.Add("现量");
            columnNames.Add("买价");
            columnNames.Add("卖价");
            columnNames.Add("涨跌");
            columnNames.Add("涨跌幅");
            columnNames.Add("振幅");
            columnNames.Add("委比");
            columnNames.Add("委差");
            columnNames.Add("量比");
            columnNames.Add("买量");
            columnNames.Add("卖量");
            columnNames.Add("成交量");
            columnNames.Add("成交额");
            columnNames.Add("涨停");
            columnNames.Add("跌停");
            columnNames.Add("卖一量");
            columnNames.Add("卖二量");
            columnNames.Add("卖三量");
            columnNames.Add("卖四量");
            columnNames.Add("卖五量");
            columnNames.Add("买一量");
            columnNames.Add("买二量");
            columnNames.Add("买三量");
            columnNames.Add("买四量");
            columnNames.Add("买五量");
            columnNames.Add("卖一价");
            columnNames.Add("卖二价");
            columnNames.Add("卖三价");
            columnNames.Add("卖四价");
            columnNames.Add("卖五价");
            columnNames.Add("买一价");
            columnNames.Add("买二价");
            columnNames.Add("买三价");
            columnNames.Add("买四价");
            columnNames.Add("买五价");
            columnNames.Add("流通");
            columnNames.Add("总值");
            columnNames.Add("市值");
            columnNames.Add("换手率");
            columnNames.Add("内盘");
            columnNames.Add("外盘");
            columnNames.Add("均价");
            columnNames.Add("市盈");
            columnNames.Add("市净");
            columnNames.Add("上涨家数");
            columnNames.Add("下跌家数");
            columnNames.Add("平盘家数");
            columnNames.Add("委买手数");
            columnNames.Add("委卖手数");
            columnNames.Add("交易状态");
            return columnNames;
        }

        /// <summary>
        /// Headers for the trend export; the seven names line up with columns 1 to 7 written by
        /// timeDataExportToExcel.
        /// </summary>
        public static System.Collections.Generic.List<string> getTimeColumnName()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("代码");
            columnNames.Add("名称");
            columnNames.Add("时间");
            columnNames.Add("最新价");
            columnNames.Add("涨跌幅");
            columnNames.Add("均价");
            columnNames.Add("量");
            return columnNames;
        }

        /// <summary>
        /// Headers for the K-line export; the nine names line up by position with columns 1 to 9
        /// written by kLineDataExportToExcel.
        /// </summary>
        public static System.Collections.Generic.List<string> getKLineColumnName()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("代码");
            columnNames.Add("名称");
            columnNames.Add("时间");
            columnNames.Add("开盘价");
            columnNames.Add("最高价");
            columnNames.Add("最低价");
            columnNames.Add("收盘价");
            columnNames.Add("成交量");
            columnNames.Add("成交额");
            return columnNames;
        }
        /// <summary>
        /// Asks for a path on the calling thread, then builds the workbook on a thread-pool thread,
        /// so the method returns before the file exists and the outcome is reported only through a
        /// message box. flag selects the list to write: "quoteData" uses data, "timeData" uses
        /// timeData, and "klineData" uses KlineData with code and name filled into every row. Any
        /// other flag, or a null or empty list, yields a file holding only the header row.
        /// </summary>
        public static void outPortDataToExcle(List<string> columnName, List<QuoteData> data, List<outPortTrendUnit> timeData, List<Kline> KlineData,
            string flag, string flowName, string code, string name)
        {
            // The filter offers .xls and .xlsx and the default name is flowName plus .xlsx; if the
            // user cancels, nothing else runs.
            SaveFileDialog frm = new SaveFileDialog();
            frm.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";
            frm.FileName = flowName + ".xlsx";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    string fileStrName = frm.FileName;
                    Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                    if (xlApp == null)
                    {
                        return;
                    }
                    System.Globalization.CultureInfo CurrentCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                    // Excel interop calls can fail when the calling thread's culture differs from
                    // the installed Excel language, so the worker switches to en-US before any
                    // workbook call. The previous culture is captured in CurrentCI.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    // With DisplayAlerts and AlertBeforeOverwriting off, saving over an existing
                    // file and closing happen without modal prompts, which nobody could answer
                    // from this background thread.
                    xlApp.DisplayAlerts = false;//不显示提示 
                    xlApp.AlertBeforeOverwriting = false;
                    Microsoft.Office.Interop.Excel.Workbook workbook = null;
                    // The xlWBATWorksheet template gives a new workbook with one worksheet, which
                    // is then addressed as index 1 because interop collections are 1-based.
                    workbook = xlApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                    Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
                    try
                    {
                        // Row 1 holds the headers, one per columnName entry from column 1.
                        // ColorIndex 15 fills each header cell with a grey from Excel's default
                        // palette. Data rows therefore start at row 2, which is why each row
                        // writer adds 2 to its zero-based index.
                        for (int c = 0; c < columnName.Count; c++)
                        {
                            worksheet.Cells[1, c + 1] = columnName[c];
                            Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[1, c + 1];
                            range.Interior.ColorIndex = 15;
                        }
                        // flag is compared case-sensitively, and only the list belonging to the
                        // matched branch is read; the other two lists may be null.
                        if (flag == "quoteData")
                        {
                            if (data != null && data.Count > 0)
                            {
                                for (int r = 0; r < data.Count; r++)
                                {
                                    quoteDataExportToExcel(worksheet, data[r], r);
                                }
                            }
                        }
                        else if (flag == "timeData")
                        {
                            if (timeData != null && timeData.Count > 0)
                            {
                                for (int rr = 0; rr < timeData.Count; rr++)
                                {
                                    timeDataExportToExcel(worksheet, timeData[rr], rr);
                                }
                            }
                        }
                        else if (flag == "klineData")
                        {
                            if (KlineData != null && KlineData.Count > 0)
                            {
                                for (int rr = 0; rr < KlineData.Count; rr++)
                                {
                                    kLineDataExportToExcel(worksheet, KlineData[rr], rr, code, name);
                                }
                            }
                        }

                        workbook.Save();
                        //另存为
                        workbook.SaveCopyAs(fileStrName);
                        // Closing, quitting Excel and releasing the workbook and application
                        // wrappers, then calling GC.Collect, lets the Excel process end. The
                        // worksheet and header-range wrappers are not released explicitly and are
                        // left to that collection.
                        workbook.Close(null, null, null);
                        xlApp.Quit();
                        if (workbook != null)
                        {
                            if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
                            workbook = null;
                        }
                        if (xlApp != null)
                        {
                            if (Marshal.IsComObject(xlApp)) Marshal.ReleaseComObject(xlApp);
                            xlApp = null;
                        }
                        GC.Collect();
                        // Both outcomes are reported from the worker thread. Any exception while
                        // writing cells or saving lands in the catch and shows 导出失败 instead.
                        MessageBox.Show("导出成功！");
                    }
                    catch
                    {
                        MessageBox.Show("导出失败！");
                    }
                });
            }
        }

        /// <summary>
        /// Writes one QuoteData as sheet row r + 2, in the column order of getQuoteColumnName. The
        /// four five-level depth lists are all-or-nothing: a list with fewer than five entries
        /// writes 0 into all five of its cells rather than the levels it has. A list with more than
        /// five entries has only its first five used.
        /// </summary>
        public static void quoteDataExportToExcel(Microsoft.Office.Interop.Excel.Worksheet sheet, QuoteData data, int r)
        {
            sheet.Cells[r + 2, 1] = data.StockID;
            sheet.Cells[r + 2, 2] = data.StockName;
            sheet.Cells[r + 2, 3] = data.preClose;
            sheet.Cells[r + 2, 4] = data.sharesPerHand;
            sheet.Cells[r + 2, 5] = data.mins;
            sheet.Cells[r + 2, 6] = data.timestamp;
            sheet.Cells[r + 2, 7] = data.open;
            sheet.Cells[r + 2, 8] = data.last;
            sheet.Cells[r + 2, 9] = data.high;
            sheet.Cells[r + 2, 10] = data.low;
            sheet.Cells[r + 2, 11] = data.close;
            sheet.Cells[r + 2, 12] = data.lastVol;
            sheet.Cells[r + 2, 13] = data.buypx;
            sheet.Cells[r + 2, 14] = data.sellpx;
            sheet.Cells[r + 2, 15] = data.chg;
            sheet.Cells[r + 2, 16] = data.chgPct;
            sheet.Cells[r + 2, 17] = data.amplitude;
            sheet.Cells[r + 2, 18] = data.orderPct;
            sheet.Cells[r + 2, 19] = data.orderDiff;
            sheet.Cells[r + 2, 20] = data.volRatio;
            sheet.Cells[r + 2, 21] = data.buysize;
            sheet.Cells[r + 2, 22] = data.sellsize;
            sheet.Cells[r + 2, 23] = data.vol;
            sheet.Cells[r + 2, 24] = data.turnover;
            sheet.Cells[r + 2, 25] = data.uppx;
            sheet.Cells[r + 2, 26] = data.downpx;
            // Example: an offerList holding three volumes leaves columns 27 to 31 all 0, while one
            // holding seven writes its entries 0 to 4 there.
            if (data.offerList.Count < 5)
            {
                sheet.Cells[r + 2, 27] = 0;
                sheet.Cells[r + 2, 28] = 0;
                sheet.Cells[r + 2, 29] = 0;
                sheet.Cells[r + 2, 30] = 0;
                sheet.Cells[r + 2, 31] = 0;
            }
            else
            {
                sheet.Cells[r + 2, 27] = data.offerList[0];
                sheet.Cells[r + 2, 28] = data.offerList[1];
                sheet.Cells[r + 2, 29] = data.offerList[2];
                sheet.Cells[r + 2, 30] = data.offerList[3];
                sheet.Cells[r + 2, 31] = data.offerList[4];
            }
            if (data.bidList.Count < 5)
            {
                sheet.Cells[r + 2, 32] = 0;
                sheet.Cells[r + 2, 33] = 0;
                sheet.Cells[r + 2, 34] = 0;
                sheet.Cells[r + 2, 35] = 0;
                sheet.Cells[r + 2, 36] = 0;
            }
            else
            {
                sheet.Cells[r + 2, 32] = data.bidList[0];
                sheet.Cells[r + 2, 33] = data.bidList[1];
                sheet.Cells[r + 2, 34] = data.bidList[2];
                sheet.Cells[r + 2, 35] = data.bidList[3];
                sheet.Cells[r + 2, 36] = data.bidList[4];
            }
            if (data.offerPriceList.Count < 5)
            {
                sheet.Cells[r + 2, 37] = 0;
                sheet.Cells[r + 2, 38] = 0;
                sheet.Cells[r + 2, 39] = 0;
                sheet.Cells[r + 2, 40] = 0;
                sheet.Cells[r + 2, 41] = 0;
            }
            else
            {
                sheet.Cells[r + 2, 37] = data.offerPriceList[0];
                sheet.Cells[r + 2, 38] = data.offerPriceList[1];
                sheet.Cells[r + 2, 39] = data.offerPriceList[2];
                sheet.Cells[r + 2, 40] = data.offerPriceList[3];
                sheet.Cells[r + 2, 41] = data.offerPriceList[4];
            }
            if (data.bidPriceList.Count < 5)
            {
                sheet.Cells[r + 2, 42] = 0;
                sheet.Cells[r + 2, 43] = 0;
                sheet.Cells[r + 2, 44] = 0;
                sheet.Cells[r + 2, 45] = 0;
                sheet.Cells[r + 2, 46] = 0;
            }
            else
            {
                sheet.Cells[r + 2, 42] = data.bidPriceList[0];
                sheet.Cells[r + 2, 43] = data.bidPriceList[1];
                sheet.Cells[r + 2, 44] = data.bidPriceList[2];
                sheet.Cells[r + 2, 45] = data.bidPriceList[3];
                sheet.Cells[r + 2, 46] = data.bidPriceList[4];
            }
            sheet.Cells[r + 2, 47] = data.circulationShares;
            sheet.Cells[r + 2, 48] = data.marketValue;
            sheet.Cells[r + 2, 49] = data.circulationValue;
            sheet.Cells[r + 2, 50] = data.turnoverRatio;
            sheet.Cells[r + 2, 51] = data.invol;
            sheet.Cells[r + 2, 52] = data.outvol;
            sheet.Cells[r + 2, 53] = data.wavg;
            sheet.Cells[r + 2, 54] = data.pe;
            sheet.Cells[r + 2, 55] = data.dynPb;
            sheet.Cells[r + 2, 56] = data.riseCount;
            sheet.Cells[r + 2, 57] = data.fallCount;
            // 平盘家数 is derived rather than read: memberCount minus fallCount minus riseCount. For
            // example, 50 members with 20 rising and 18 falling give 12.
            sheet.Cells[r + 2, 58] = data.memberCount - data.fallCount - data.riseCount;
            sheet.Cells[r + 2, 59] = data.tolBuyAmount;
            sheet.Cells[r + 2, 60] = data.tolSellAmount;
            sheet.Cells[r + 2, 61] = data.tradeStatus;
        }

        /// <summary>
        /// Writes one trend point as sheet row r + 2 in the order of getTimeColumnName: code, name,
        /// time, last price, change, average price and volume.
        /// </summary>
        public static void timeDataExportToExcel(Microsoft.Office.Interop.Excel.Worksheet sheet, outPortTrendUnit data, int r)
        {
            sheet.Cells[r + 2, 1] = data.code;
            sheet.Cells[r + 2, 2] = data.name;
            sheet.Cells[r + 2, 3] = data.time;
            sheet.Cells[r + 2, 4] = data.LastPrice;
            sheet.Cells[r + 2, 5] = data.zhangDie;
            sheet.Cells[r + 2, 6] = data.AveragePrice;
            sheet.Cells[r + 2, 7] = data.DealVolume;
        }

        /// <summary>
        /// Kline carries no code or name, so the code and name passed to outPortDataToExcle are
        /// repeated on every row.
        /// </summary>
        public static void kLineDataExportToExcel(Microsoft.Office.Interop.Excel.Worksheet sheet, Kline data, int r, string code, string name)
        {
            sheet.Cells[r + 2, 1] = code;
            sheet.Cells[r + 2, 2] = name;
            sheet.Cells[r + 2, 3] = data.Time;
            sheet.Cells[r + 2, 4] = data.OpenPrice;
            sheet.Cells[r + 2, 5] = data.HighPrice;
            sheet.Cells[r + 2, 6] = data.LowPrice;
            sheet.Cells[r + 2, 7] = data.ClosePrice;
            sheet.Cells[r + 2, 8] = data.TotalVolume;
            sheet.Cells[r + 2, 9] = data.AvgPrice;
        }

        /// <summary>
        /// 得到快捷键Key的名称
        /// </summary>
        /// <param name="key">快捷键</param>
        /// <returns>名称字符串</returns>
        public static string getInitKeyBoardStr(Keys key)
        {
            string keyStr = "";
            // Only F1 to F12 and Escape have names. The switch matches the whole Keys value, so
            // any other key, or one of these combined with a modifier such as Keys.Control, gives
            // an empty string. getKeyBoardStr later reads that empty string back as Keys.Return.
            switch (key)
            {
                case Keys.F1:
                    keyStr = "F1";
                    break;
                case Keys.F2:
                    keyStr = "F2";
                    break;
                case Keys.F3:
                    keyStr = "F3";
                    break;
                case Keys.F4:
                    keyStr = "F4";
                    break;
                case Keys.F5:
                    keyStr = "F5";
                    break;
                case Keys.F6:
                    keyStr = "F6";
                    break;
                case Keys.F7:
                    keyStr = "F7";
                    break;
                case Keys.F8:
                    keyStr = "F8";
                    break;
                case Keys.F9:
                    keyStr = "F9";
                    break;
                case Keys.F10:
                    keyStr = "F10";
                    break;
                case Keys.F11:
                    keyStr = "F11";
                    break;
                case Keys.F12:
                    keyStr = "F12";
                    break;
                case Keys.Escape:
                    keyStr = "Esc";
                    break;
            }
            return keyStr;
        }
        /// <summary>
        /// 得到键盘的按钮
        /// </summary>
        /// <param name="key">按钮字符串</param>
        /// <returns>按钮</returns>
        public static Keys getKeyBoardStr(string key)
        {
            Keys nkey = Keys.Return;
            // Inverse of getInitKeyBoardStr, matched case-sensitively. Unknown text, including the
            // empty string and "esc", falls through to Keys.Return. The round trip therefore keeps
            // F1 to F12 and Escape and turns any other key into Return.
            switch (key)
            {
                case "F1":
                    nkey = Keys.F1;
                    break;
                case "F2":
                    nkey = Keys.F2;
                    break;
                case "F3":
                    nkey = Keys.F3;
                    break;
                case "F4":
                    nkey = Keys.F4;
                    break;
                case "F5":
                    nkey = Keys.F5;
                    break;
                case "F6":
                    nkey = Keys.F6;
                    break;
                case "F7":
                    nkey = Keys.F7;
                    break;
                case "F8":
                    nkey = Keys.F8;
                    break;
                case "F9":
                    nkey = Keys.F9;
                    break;
                case "F10":
                    nkey = Keys.F10;
                    break;
                case "F11":
                    nkey = Keys.F11;
                    break;
                case "F12":
                    nkey = Keys.F12;
                    break;
                case "Esc":
                    nkey = Keys.Escape;
                    break;
            }
            return nkey;
        }
        /// <summary>
        /// 取得操作IP
        /// </summary>
        /// <returns>String</returns>
        public static string getOpStation()
        {
            string ipOfLocalComputer = string.Empty;
            List<string> webs = new List<string>();

            if (GlobalData.IPStrS == "") return "";
            string[] ipstrs = GlobalData.IPStrS.Split(',');
            if (ipstrs.Length == 0) return "";
            for (int i = 0; i < ipstrs.Length; i++)
            {
                webs.Add(ipstrs[i]);
            }
            bool success = false;
            // Two entries are required even if one is empty. A value ending in a comma passes with
            // an empty second entry, which is then skipped, so only the first page is ever tried.
            if (webs.Count < 2) return "";
            if (webs[0] != "")
            {
                Stream stream = null;
                StreamReader sr = null;
                try
                {

                    // Any network, HTTP or parsing failure is caught and only marks this page as
                    // failed. The finally block closes the reader and stream on both paths.
                    WebRequest request = WebRequest.Create(webs[0]);
                    stream = request.GetResponse().GetResponseStream();
                    // Encoding.Default depends on the platform (the system ANSI code page on .NET
                    // Framework). The marker below only matches when the page's bytes decode
                    // correctly with it.
                    sr = new StreamReader(stream, System.Text.Encoding.Default);
                    string strReslut = sr.ReadToEnd();
                    if (!strReslut.Contains("您的IP是：["))
                    {
                        success = false;
                    }
                    else
                    {
                        // 7 is the length of the marker 您的IP是：[ (five characters, a full-width
                        // colon and the bracket), so begin lands on the first character after the
                        // bracket. For …您的IP是：[x]… the result is x. If no ] follows, IndexOf gives
                        // -1, Substring throws, and the catch treats the page as failed.
                        int begin = strReslut.IndexOf("您的IP是：[") + 7;
                        int end = strReslut.IndexOf("]", begin);
                        ipOfLocalComputer = strReslut.Substring(begin, end - begin);
                        success = true;
                    }
                }
                catch (Exception)
                {
                    success = false;
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
            // The second page is tried only when the first failed or was skipped. Its marker
            // 您的IP地址是：[ is nine characters long, hence the offset of 9.
            if (webs[1] != "" && !success)
            {
                Stream stream = null;
                StreamReader sr = null;
                try
                {

                    WebRequest request = WebRequest.Create(webs[1]);
                    stream = request.GetResponse().GetResponseStream();
                    sr = new StreamReader(stream, System.Text.Encoding.Default);
                    string strReslut = sr.ReadToEnd();
                    if (!strReslut.Contains("您的IP地址是：["))
                    {
                        success = false;
                    }
                    else
                    {
                        int begin = strReslut.IndexOf("您的IP地址是：[") + 9;
                        int end = strReslut.IndexOf("]", begin);
                        ipOfLocalComputer = strReslut.Substring(begin, end - begin);
                        success = true;
                    }
                }
                catch (Exception)
                {
                    success = false;
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
            // Neither page produced an address, so the address from this machine's own DNS entry
            // is used instead.
            if (!success)
            {
                ipOfLocalComputer = GetLocalIP();
            }
            return ipOfLocalComputer;
        }
        /// <summary>
        /// 得到本机IP
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIP()
        {
            try
            {
                string strIP = "";
                string HostName = System.Net.Dns.GetHostName(); //得到主机名
                System.Net.IPHostEntry IpEntry = System.Net.Dns.GetHostEntry(HostName);
                foreach (System.Net.IPAddress ipa in IpEntry.AddressList)
                {
                    if(IsRightIP(ipa.ToString()))
                    {
                        strIP = ipa.ToString();
                        break;
                    }
                }
                return strIP;
            }
            catch
            {
                return "192.168.1.1";
            }
        }
        /// <summary>
        /// 检测是否正确IP地址
        /// </summary>
        /// <param name="strIPadd">IP地址</param>
        /// <returns>是否</returns>
        public static bool IsRightIP(string strIPadd)
        {
            if (Regex.IsMatch(strIPadd, @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}"))
            {
                String[] ip = strIPadd.Split('.');
                if (ip.Length == 4 || ip.Length == 6)
                {
                    if (int.Parse(ip[0]) < 256 && int.Parse(ip[1]) < 256 & int.Parse(ip[2]) < 256 & int.Parse(ip[3]) < 256) return true;
                    else return false;
                }
                else return false;

            }
            else return false;
        }
        /// <summary>
        /// 第三方支付地址
        /// </summary>
        /// <returns>URL字符串</returns>
        public static string getOutOrInMoneyURLLLQ(decimal amount, string bankAccount)
        {
            try
            {
                string strURL = GlobalData.ThreePayInURL + "?";
                decimal amt = amount;
                string clientID = GlobalData.account;
                strURL = strURL + "amt=" + amt + "&clientId=" + clientID + "&bankAccount=" + bankAccount;
                return strURL;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same base address as getOutOrInMoneyURLLLQ, but the bank account goes in cardNo, and the
        /// holder name, ID number and phone are added. The holder name is sent as Base64 of its
        /// UTF-8 bytes, so AB becomes QUI=. A null holder name makes GetBytes throw, and the catch
        /// returns "".
        /// </summary>
        public static string getOutOrInMoneyURL(decimal amount, string bankAccount, string accountID, string accountPhone)
        {
            try
            {
                string strURL = GlobalData.ThreePayInURL + "?";
                decimal amt = amount;
                string fundAccount = GlobalData.fundAccount;
                string clientID = GlobalData.account;
                Byte[] names = Encoding.GetEncoding("utf-8").GetBytes(GlobalData.holderName);
                string clientName = Convert.ToBase64String(names);
                strURL = strURL + "amt=" + amt + "&clientId=" + clientID + "&cardNo=" + bankAccount + "&clientName=" + clientName + "&idNo=" + accountID + "&mobile=" + accountPhone;
                return strURL;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Reverses the string's UTF-16 code units, so abc becomes cba. A null argument throws.
        /// </summary>
        public static string StrReverse(string strText)//反转字符串
        {
            char[] arry = strText.ToCharArray();
            Array.Reverse(arry);
            string strNew = new string(arry);
            return strNew;
        }


        /// <summary>
        /// Decrypts hex-encoded DES ciphertext. Each pair of hex digits becomes one byte, so 0aff
        /// gives bytes 10 and 255, and an odd trailing digit is dropped. The ASCII bytes of sKey
        /// serve as both key and IV, so sKey must be exactly eight characters or the Key setter
        /// throws. The provider's defaults, CBC mode with PKCS7 padding, apply. Malformed hex, a
        /// wrong key or bad padding throws to the caller, and the plaintext is decoded with
        /// Encoding.Default.
        /// </summary>
        public static string DESDecrypt(string pToDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The CryptoStream decrypts as it is written to and puts the plaintext into ms.
            // FlushFinalBlock processes the last block and strips the padding, so ms is complete
            // only after it.
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();

            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }


        /// <summary>
        /// Loads the first sheet of an .xls or .xlsx file into a DataTable whose columns come from
        /// columnName1. Result column j is filled from the sheet column whose header equals
        /// columnName2[j], so the two lists are read position by position and columnName2 must not
        /// be longer than columnName1. Every sheet row below the header gives a result row. A
        /// missing extension returns null. A read failure is swallowed, leaving only the rows read
        /// before it.
        /// </summary>
        public static DataTable GetDataTable(List<string> columnName1, List<string> columnName2, string filePath)
        {


            //定义一个数据集
            DataTable myDT = new DataTable();
            if (columnName1.Count > 0)
            {
                foreach (string column in columnName1)
                {
                    if (column == "check")
                    {
                        // A blank 选择 cell in the sheet leaves the row unchecked.
                        myDT.Columns.Add(column, typeof(bool)).DefaultValue = false;
                    }
                    else
                    {
                        myDT.Columns.Add(column, typeof(string));
                    }
                }
            }

            //2. get the suffix
            string strExtension = Path.GetExtension(filePath);
            // Only the presence of an extension is checked here. A file whose content is neither
            // format fails in WorkbookFactory.Create, and that exception is swallowed below.
            if (string.IsNullOrEmpty(strExtension)) return null;
            // Mono has no OleDb: the first sheet is read through NPOI (.xls and .xlsx). As with
            // HDR=YES the first row gives the column names (an empty one is F<n>), and as with IMEX=1
            // each cell is taken as text.
            DataSet dsImport = new DataSet();
            try
            {
                // FileShare.ReadWrite lets the file be read while another program, such as Excel,
                // still has it open for writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // WorkbookFactory.Create tells .xls from .xlsx by content, not by extension,
                    // and only sheet 0 is read.
                    NPOI.SS.UserModel.ISheet sheet = NPOI.SS.UserModel.WorkbookFactory.Create(fs).GetSheetAt(0);
                    DataTable sheetTable = dsImport.Tables.Add("dsName");
                    // The header is the first physical row, which is not row 0 when the sheet
                    // starts lower down. A null head makes every column fall back to an F<n> name.
                    NPOI.SS.UserModel.IRow head = sheet.GetRow(sheet.FirstRowNum);
                    int colCount = 0;
                    // The column count is the widest row anywhere in the sheet, because rows can
                    // be ragged. LastCellNum is one past the last cell index, so a row with cells
                    // in A to D gives 4.
                    for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                        if (sheet.GetRow(r) != null) colCount = Math.Max(colCount, sheet.GetRow(r).LastCellNum);
                    for (int c = 0; c < colCount; c++)
                    {
                        string name = head == null ? "" : getExcelCellText(head.GetCell(c));
                        // Empty or repeated headers get F plus the 1-based position: headers 代码,
                        // blank, 代码 become 代码, F2 and F3.
                        if (name == "" || sheetTable.Columns.Contains(name)) name = "F" + (c + 1);
                        sheetTable.Columns.Add(name, typeof(string));
                    }
                    // A null row still adds a row whose cells are all DBNull. Empty cells are also
                    // left DBNull rather than "", and DBNull's text is empty, so the checks below
                    // treat it like an empty cell.
                    for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                    {
                        NPOI.SS.UserModel.IRow excelRow = sheet.GetRow(r);
                        DataRow dataRow = sheetTable.NewRow();
                        for (int c = 0; excelRow != null && c < colCount; c++)
                        {
                            string text = getExcelCellText(excelRow.GetCell(c));
                            if (text != "") dataRow[c] = text;
                        }
                        sheetTable.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Tables.Count is 0 only when reading failed before the sheet table was added; myDT
            // then comes back with its columns but no rows.
            if (dsImport != null && dsImport.Tables.Count > 0)
            {
                for (int i = 0; i < dsImport.Tables[0].Rows.Count; i++)
                {
                    DataRow row = myDT.NewRow();
                    // For each requested name, the sheet's columns are searched by exact,
                    // case-sensitive name. A name that matches no column leaves result column j at
                    // its default: false for check, DBNull otherwise.
                    for (int j = 0; j < columnName2.Count; j++)
                    {

                        foreach (DataColumn col in dsImport.Tables[0].Columns)
                        {
                            if (col.ColumnName == columnName2[j])
                            {
                                // The 选择 column holds check-box text. Exactly "Unchecked" stores
                                // false and exactly "checked" stores true; any other non-empty
                                // text leaves the column default.
                                if (col.ColumnName == "选择")
                                {
                                    if (dsImport.Tables[0].Rows[i][col.ColumnName] != null && dsImport.Tables[0].Rows[i][col.ColumnName].ToString() != "")
                                    {
                                        if (dsImport.Tables[0].Rows[i][col.ColumnName].ToString() == "Unchecked")
                                        {
                                            row[j] = false;
                                        }
                                        if (dsImport.Tables[0].Rows[i][col.ColumnName].ToString() == "checked")
                                        {
                                            row[j] = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Other columns are copied as text only when non-empty, so
                                    // blank cells stay DBNull in the result.
                                    if (dsImport.Tables[0].Rows[i][col.ColumnName] != null && dsImport.Tables[0].Rows[i][col.ColumnName].ToString() != "")
                                    {
                                        row[j] = dsImport.Tables[0].Rows[i][col.ColumnName].ToString();
                                    }
                                }
                            }
                        }
                    }
                    // The row is added even when nothing was copied into it, keeping result rows
                    // aligned one for one with sheet rows.
                    myDT.Rows.Add(row);
                }
            }

            return myDT;
        }
        /// <summary>
        /// 功能列表添加XML
        /// </summary>
        /// <summary>
        /// Text of an Excel cell as the OleDb provider would give it (a formula by its cached value).
        /// </summary>
        private static string getExcelCellText(NPOI.SS.UserModel.ICell cell)
        {
            if (cell == null) return "";
            // A formula cell is read by the type of its cached result, so the stored value is used
            // and nothing is recalculated.
            NPOI.SS.UserModel.CellType type = cell.CellType == NPOI.SS.UserModel.CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case NPOI.SS.UserModel.CellType.Numeric:
                    // Date-formatted numbers come out through DateTime.ToString in the current
                    // culture. Other numbers go through double.ToString, so 3.0 becomes 3 and 0.1
                    // stays 0.1.
                    return NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue.ToString() : cell.NumericCellValue.ToString();
                case NPOI.SS.UserModel.CellType.Boolean: return cell.BooleanCellValue.ToString();
                case NPOI.SS.UserModel.CellType.String: return cell.StringCellValue;
                // Blank, error and any other cell types give "", which the reader above treats as
                // an empty cell.
                default: return "";
            }
        }
        /// <summary>
        /// Appends one yuMaiDanInfo element per list entry to yuMaiDanInfos.xml under
        /// rootDirectory. When the file is absent it is created with a UTF-8 declaration and a
        /// yuMaiDanInfos root. The account child is GlobalData.account at save time, not a field of
        /// the entry, and findYuMaiDanInfosXML filters on it. Duplicates are not checked, so saving
        /// the same entrustNo twice leaves two elements.
        /// </summary>
        public static void addYuMaiDanInfosXML(List<yuMaiDanInfo> yuMaiInfoList)
        {
            // File APIs treat the doubled slash as a single separator, so this names a file
            // directly inside rootDirectory.
            string weclomeFileAddress = rootDirectory + "//yuMaiDanInfos.xml";
            XmlDocument xdoc = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {
                XmlDeclaration xdecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xdoc.AppendChild(xdecl);
                XmlElement elem = xdoc.CreateElement("yuMaiDanInfos");
                xdoc.AppendChild(elem);
                foreach (yuMaiDanInfo yuMaiInfo in yuMaiInfoList)
                {
                    #region  
                    XmlNode xnode = xdoc.CreateElement("yuMaiDanInfo");
                    XmlElement xaccount = xdoc.CreateElement("account");
                    xaccount.InnerText = GlobalData.account;
                    XmlElement xentrustNo = xdoc.CreateElement("entrustNo");
                    xentrustNo.InnerText = yuMaiInfo.entrustNo;
                    XmlElement xdate = xdoc.CreateElement("date");
                    xdate.InnerText = yuMaiInfo.date;
                    XmlElement xtime = xdoc.CreateElement("time");
                    xtime.InnerText = yuMaiInfo.time;
                    XmlElement xstockCode = xdoc.CreateElement("stockCode");
                    xstockCode.InnerText = yuMaiInfo.stockCode;
                    XmlElement xtradeDir = xdoc.CreateElement("tradeDir");
                    xtradeDir.InnerText = yuMaiInfo.tradeDir;
                    XmlElement xstockName = xdoc.CreateElement("stockName");
                    xstockName.InnerText = yuMaiInfo.stockName;
                    XmlElement xprice = xdoc.CreateElement("price");
                    // price and amount are written with decimal.ToString under the current
                    // culture. findYuMaiDanInfosXML reads them back with Convert.ToDecimal under
                    // the current culture, so both must run under the same culture for the values
                    // to round-trip.
                    xprice.InnerText = yuMaiInfo.price.ToString();
                    XmlElement xamount = xdoc.CreateElement("amount");
                    xamount.InnerText = yuMaiInfo.amount.ToString();

                    xnode.AppendChild(xaccount);
                    xnode.AppendChild(xentrustNo);
                    xnode.AppendChild(xdate);
                    xnode.AppendChild(xtime);
                    xnode.AppendChild(xstockCode);
                    xnode.AppendChild(xtradeDir);
                    xnode.AppendChild(xstockName);
                    xnode.AppendChild(xprice);
                    xnode.AppendChild(xamount);
                    #endregion
                    elem.AppendChild(xnode);
                }
                xdoc.Save(weclomeFileAddress);
            }
            else
            {
                // An existing file must have a yuMaiDanInfos root. New elements go after the
                // existing ones, so the file keeps the order in which entries were saved.
                xdoc.Load(weclomeFileAddress);
                XmlNode root = xdoc.SelectSingleNode("yuMaiDanInfos");
                XmlNodeList xnl = root.ChildNodes;
                foreach (yuMaiDanInfo yuMaiInfo in yuMaiInfoList)
                {
                    #region  
                    XmlNode xnode = xdoc.CreateElement("yuMaiDanInfo");
                    XmlElement xaccount = xdoc.CreateElement("account");
                    xaccount.InnerText = GlobalData.account;
                    XmlElement xentrustNo = xdoc.CreateElement("entrustNo");
                    xentrustNo.InnerText = yuMaiInfo.entrustNo;
                    XmlElement xdate = xdoc.CreateElement("date");
                    xdate.InnerText = yuMaiInfo.date;
                    XmlElement xtime = xdoc.CreateElement("time");
                    xtime.InnerText = yuMaiInfo.time;
                    XmlElement xstockCode = xdoc.CreateElement("stockCode");
                    xstockCode.InnerText = yuMaiInfo.stockCode;
                    XmlElement xtradeDir = xdoc.CreateElement("tradeDir");
                    xtradeDir.InnerText = yuMaiInfo.tradeDir;
                    XmlElement xstockName = xdoc.CreateElement("stockName");
                    xstockName.InnerText = yuMaiInfo.stockName;
                    XmlElement xprice = xdoc.CreateElement("price");
                    xprice.InnerText = yuMaiInfo.price.ToString();
                    XmlElement xamount = xdoc.CreateElement("amount");
                    xamount.InnerText = yuMaiInfo.amount.ToString();

                    xnode.AppendChild(xaccount);
                    xnode.AppendChild(xentrustNo);
                    xnode.AppendChild(xdate);
                    xnode.AppendChild(xtime);
                    xnode.AppendChild(xstockCode);
                    xnode.AppendChild(xtradeDir);
                    xnode.AppendChild(xstockName);
                    xnode.AppendChild(xprice);
                    xnode.AppendChild(xamount);
                    #endregion
                    root.AppendChild(xnode);
                }
                xdoc.Save(weclomeFileAddress);
            }
        }

        /// <summary>
        /// 删除功能XML文件中某一节点
        /// </summary>
        public static void deleteYuMaiDanInfosXML(string entrustNo)
        {
            string weclomeFileAddress = rootDirectory + "//yuMaiDanInfos.xml";
            XmlDocument xdoc = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {

            }
            else
            {
                xdoc.Load(weclomeFileAddress);
                XmlNode root = xdoc.SelectSingleNode("yuMaiDanInfos");
                XmlNodeList xnl = root.ChildNodes;
                foreach (XmlNode xn1 in xnl)
                {
                    foreach (XmlNode xnd in xn1.ChildNodes)
                    {
                        XmlElement xe = (XmlElement)xnd;
                        if (xe.Name == "entrustNo")
                        {
                            string strValue = xe.InnerText;
                            if (strValue.Equals(entrustNo))
                            {
                                // Returning right after RemoveChild stops the walk over a
                                // ChildNodes list that has just changed under the loop.
                                root.RemoveChild(xn1);
                                xdoc.Save(weclomeFileAddress);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each number in entrustNoList, removes the first element carrying it, then saves
        /// once. The file is saved even when nothing matched, but a null or empty list returns
        /// without saving. A number listed twice removes two elements carrying it, if there are
        /// two.
        /// </summary>
        public static void deleteYuMaiDanInfosXML(List<string> entrustNoList)
        {
            string weclomeFileAddress = rootDirectory + "//yuMaiDanInfos.xml";
            XmlDocument xdoc = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {

            }
            else
            {
                xdoc.Load(weclomeFileAddress);
                XmlNode root = xdoc.SelectSingleNode("yuMaiDanInfos");
                XmlNodeList xnl = root.ChildNodes;
                if (entrustNoList == null || !(entrustNoList.Count > 0)) return;
                // Both loops are left right after a removal, because xnl is a live view of root's
                // children and must not be walked further once it changes. The next number starts
                // a fresh walk.
                for (int j = 0; j < entrustNoList.Count; j++)
                {
                    string strValue1 = entrustNoList[j];
                    bool isBreak = false;
                    foreach (XmlNode xn1 in xnl)
                    {
                        foreach (XmlNode xnd in xn1.ChildNodes)
                        {
                            XmlElement xe = (XmlElement)xnd;
                            if (xe.Name == "entrustNo")
                            {
                                string strValue = xe.InnerText;
                                if (strValue.Equals(strValue1))
                                {
                                    root.RemoveChild(xn1);
                                    isBreak = true;
                                    break;
                                }
                            }
                        }
                        if (isBreak)
                        {
                            break;
                        }
                    }

                }
                xdoc.Save(weclomeFileAddress);
            }
        }
        /// <summary>
        /// 查找预买单信息节点
        /// </summary>
        public static List<yuMaiDanInfo> findYuMaiDanInfosXML()
        {
            string weclomeFileAddress = rootDirectory + "//yuMaiDanInfos.xml";
            XmlDocument xdoc = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {
                return null;
            }
            else
            {
                xdoc.Load(weclomeFileAddress);
                XmlNode root = xdoc.SelectSingleNode("yuMaiDanInfos");
                XmlNodeList xnl = root.ChildNodes;
                List<yuMaiDanInfo> yuMaiInfoList = new List<yuMaiDanInfo>();
                foreach (XmlNode xn1 in xnl)
                {
                    yuMaiDanInfo yuMaiInfo = new yuMaiDanInfo();
                    foreach (XmlNode xnd in xn1.ChildNodes)
                    {
                        XmlElement xe = (XmlElement)xnd;
                        if (xe.Name == "account")
                        {
                            if (xe.InnerText != GlobalData.account)
                            {
                                // An account child that differs from GlobalData.account stops
                                // reading that element. Account is written first, so the entry's
                                // other fields stay unset, and the entrustNo test below decides
                                // whether it is kept.
                                break;
                            }
                            yuMaiInfo.account = xe.InnerText;
                        }
                        else if (xe.Name == "entrustNo")
                        {
                            yuMaiInfo.entrustNo = xe.InnerText;
                        }
                        else if (xe.Name == "date")
                        {
                            yuMaiInfo.date = xe.InnerText;
                        }
                        else if (xe.Name == "time")
                        {
                            yuMaiInfo.time = xe.InnerText;
                        }
                        else if (xe.Name == "stockCode")
                        {
                            yuMaiInfo.stockCode = xe.InnerText;
                        }
                        else if (xe.Name == "tradeDir")
                        {
                            yuMaiInfo.tradeDir = xe.InnerText;
                        }
                        else if (xe.Name == "stockName")
                        {
                            yuMaiInfo.stockName = xe.InnerText;
                        }
                        else if (xe.Name == "price")
                        {
                            if (xe.InnerText == "")
                            {
                                yuMaiInfo.price = 0;
                            }
                            else
                            {
                                yuMaiInfo.price = Convert.ToDecimal(xe.InnerText);
                            }
                        }
                        else if (xe.Name == "amount")
                        {
                            if (xe.InnerText == "")
                            {
                                yuMaiInfo.amount = 0;
                            }
                            else
                            {
                                yuMaiInfo.amount = Convert.ToDecimal(xe.InnerText);
                            }
                        }
                    }
                    // An entry is kept only when its entrustNo is not the empty string and
                    // Contains does not find it already in the list; Contains uses the default
                    // equality of yuMaiDanInfo.
                    if (!yuMaiInfoList.Contains(yuMaiInfo) && yuMaiInfo.entrustNo != "")
                    {
                        yuMaiInfoList.Add(yuMaiInfo);
                    }
                }
                return yuMaiInfoList;
            }
        }

        /// <summary>
        /// 设置订阅时间
        /// </summary>
        /// <param name="code">代码</param>
        public static void setSubCodeTime(string code, string time)
        {
            try
            {
                if (code == "") return;
                if (subCodeTime == null)
                {
                    subCodeTime = new Dictionary<string, DateTime>();
                }
                DateTime beforeDt = DateTime.Now;
                if (subCodeTime.ContainsKey(code))
                {
                    // The change is made under locker, the same lock getSubCodeS holds while
                    // enumerating, so a stamp cannot alter the dictionary in the middle of that
                    // scan.
                    lock (locker)
                    {
                        subCodeTime[code] = beforeDt;
                    }
                }
                else
                {
                    lock (locker)
                    {
                        subCodeTime.Add(code, beforeDt);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 得到需取消订阅的代码列表
        /// </summary>
        /// <param name="secondS">间隔时间 秒级</param>
        /// <returns>代码列表</returns>
        public static List<string> getSubCodeS(int secondS)
        {
            try
            {
                if (subCodeTime == null || !(subCodeTime.Count > 0))
                {
                    return null;
                }
                List<string> returnStr = new List<string>();
                lock (locker)
                {
                    foreach (KeyValuePair<string, DateTime> dit in subCodeTime)
                    {
                        DateTime time = dit.Value;
                        TimeSpan span = DateTime.Now - time;
                        // Elapsed time is span.Minutes * 60 + span.Seconds. A stamp 2 minutes 5
                        // seconds old counts as 125, so it is returned for secondS = 120 but not
                        // for 125, since the test is strictly greater.
                        if (span.Minutes * 60 + span.Seconds > secondS)
                        {
                            if (!returnStr.Contains(dit.Key) && !dit.Key.Equals(GlobalData.indexZHCode))
                            {
                                returnStr.Add(dit.Key);
                            }
                        }
                    }
                }
                return returnStr;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 处理行情的时间
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>时间字符串</returns>
        public static string dealQuoteSubTime(string time)
        {
            if (time.Length >= 6)
            {
                decimal h = Convert.ToDecimal(time.Substring(0, 1));
                if (h > 2)
                {
                    string h1 = "0" + time.Substring(0, 1);
                    string m1 = time.Substring(1, 2);
                    string s1 = time.Substring(3, 2);
                    string time1 = h1 + ":" + m1 + ":" + s1;
                    return time1;
                }
                else
                {
                    string h1 = time.Substring(0, 2);
                    string m1 = time.Substring(2, 2);
                    string s1 = time.Substring(4, 2);
                    string time1 = h1 + ":" + m1 + ":" + s1;
                    return time1;
                }
            }
            else if (time.Length == 5)
            {
                string h1 = "0" + time.Substring(0, 1);
                string m1 = time.Substring(1, 2);
                string s1 = time.Substring(3, 2);
                string time1 = h1 + ":" + m1 + ":" + s1;
                return time1;
            }
            else if (time.Length == 4)
            {
                // Two- to four-digit inputs are read from the left as hour and minute: 1530
                // becomes 15:30:00, 930 becomes 09:30:00 and 15 becomes 15:00:00.
                string m1 = time.Substring(0, 2);
                string s1 = time.Substring(2, 2);
                string m2 = "00";
                string time1 = m1 + ":" + s1 + ":" + m2;
                return time1;
            }
            else if (time.Length == 3)
            {
                string s1 = "0" + time.Substring(0, 1);
                string s2 = time.Substring(1, 2);
                string m2 = "00";
                string time1 = s1 + ":" + s2 + ":" + m2;
                return time1;
            }
            else if (time.Length == 2)
            {
                string s3 = time.Substring(0, 2);
                string s1 = "00";
                string m2 = "00";
                string time1 = s3 + ":" + s1 + ":" + m2;
                return time1;
            }
            else if (time.Length == 1)
            {
                // A single digit is the exception and is read as seconds: 5 becomes 00:00:05. An
                // empty string is returned unchanged, and null throws.
                string m2 = "00";
                string s1 = "00";
                string s3 = "0" + time.Substring(0, 1);
                string time1 = m2 + ":" + s1 + ":" + s3;
                return time1;
            }
            else
            {
                return time;
            }
        }
        /// <summary>
        /// Same layout as dealQuoteSubTime for five or more digits, but shorter inputs are aligned
        /// from the right as minutes and seconds: 1530 becomes 00:15:30, 930 becomes 00:09:30, 45
        /// becomes 00:00:45 and 5 becomes 00:00:05. Pick this one when short values count seconds
        /// rather than hours.
        /// </summary>
        public static string dealTime(string time)
        {
            if (time.Length >= 6)
            {
                decimal h = Convert.ToDecimal(time.Substring(0, 1));
                if (h > 2)
                {
                    string h1 = "0" + time.Substring(0, 1);
                    string m1 = time.Substring(1, 2);
                    string s1 = time.Substring(3, 2);
                    string time1 = h1 + ":" + m1 + ":" + s1;
                    return time1;
                }
                else
                {
                    string h1 = time.Substring(0, 2);
                    string m1 = time.Substring(2, 2);
                    string s1 = time.Substring(4, 2);
                    string time1 = h1 + ":" + m1 + ":" + s1;
                    return time1;
                }
            }
            else if (time.Length == 5)
            {
                string h1 = "0" + time.Substring(0, 1);
                string m1 = time.Substring(1, 2);
                string s1 = time.Substring(3, 2);
                string time1 = h1 + ":" + m1 + ":" + s1;
                return time1;
            }
            else if (time.Length == 4)
            {
                string m2 = "00";
                string m1 = time.Substring(0, 2);
                string s1 = time.Substring(2, 2);
                string time1 = m2 + ":" + m1 + ":" + s1;
                return time1;
            }
            else if (time.Length == 3)
            {
                string m2 = "00";
                string h2 = "0" + time.Substring(0, 1);
                string h1 = time.Substring(1, 2);
                string time1 = m2 + ":" + h2 + ":" + h1;
                return time1;
            }
            else if (time.Length == 2)
            {
                string m2 = "00";
                string m1 = "00";
                string h1 = time.Substring(0, 2);
                string time1 = m2 + ":" + m1 + ":" + h1;
                return time1;
            }
            else if (time.Length == 1)
            {
                string m2 = "00";
                string m1 = "00";
                string h1 = "0" + time.Substring(0, 1);
                string time1 = m2 + ":" + m1 + ":" + h1;
                return time1;
            }
            else
            {
                return time;
            }
        }

        /// <summary>
        /// Formats a time that may carry extra digits after the seconds. With eight or more digits,
        /// a two-digit prefix of 25 or more cannot be an hour, so the hour is one digit: 93015123
        /// becomes 09:30:15 and 14301512 becomes 14:30:15. Seven digits are read as Hmmss plus
        /// extras, 9301512 becoming 09:30:15. Six digits go through dealTime, and five are read as
        /// Hmmss. Shorter input is returned unchanged, whereas dealTime pads it.
        /// </summary>
        public static string dealDealTime(string time)
        {
            if (time.Length >= 8)
            {
                string h1 = time.Substring(0, 2);
                string m1 = "";
                string s1 = "";
                string hceshi = "";
                int h2 = Convert.ToInt32(h1);
                if (h2 >= 25)
                {
                    h1 = "0" + time.Substring(0, 1);
                    m1 = time.Substring(1, 2);
                    s1 = time.Substring(3, 2);
                    hceshi = time.Substring(5);
                }
                else
                {
                    m1 = time.Substring(2, 2);
                    s1 = time.Substring(4, 2);
                    hceshi = time.Substring(6);
                }
                string time1 = h1 + ":" + m1 + ":" + s1;
                return time1;
            }
            else if (time.Length == 7)
            {
                string h1 = "0" + time.Substring(0, 1);
                string m1 = time.Substring(1, 2);
                string s1 = time.Substring(3, 2);
                string hceshi = time.Substring(5);
                string time1 = h1 + ":" + m1 + ":" + s1;
                return time1;
            }
            else if (time.Length == 6)
            {
                return dealTime(time);
            }
            else if (time.Length == 5)
            {
                string h1 = "0" + time.Substring(0, 1);
                string m1 = time.Substring(1, 2);
                string s1 = time.Substring(3, 2);
                string time1 = h1 + ":" + m1 + ":" + s1;
                return time1;
            }
            else
                return time;
        }
        /// <summary>
        /// 处理手续费
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>以字符串表示的值</returns>
        public static string dealAppraisalFare(string value)
        {
            if (value == "") return "";
            decimal dec = Convert.ToDecimal(value);
            if (dec == 0)
                return "-";
            return value;
        }
        /// <summary>
        /// 处理日期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string dealDate(string date)
        {
            if (date.Length == 8)
            {
                string m1 = date.Substring(0, 4);
                string m2 = date.Substring(4, 2);
                string m3 = date.Substring(6, 2);
                string time1 = m1 + "-" + m2 + "-" + m3;
                return time1;
            }
            else
            {
                return date;
            }
        }

        /// <summary>
        /// Same 4-2-2 split as dealDate but with slashes, so 12345678 becomes 1234/56/78.
        /// </summary>
        public static string dealOutPortDate(string date)
        {
            if (date.Length == 8)
            {
                string m1 = date.Substring(0, 4);
                string m2 = date.Substring(4, 2);
                string m3 = date.Substring(6, 2);
                string time1 = m1 + "/" + m2 + "/" + m3;
                return time1;
            }
            else
            {
                return date;
            }
        }

        /// <summary>
        /// Turns an Hmm or HHmm value into HH:mm: 930 becomes 09:30 and 1430 becomes 14:30. Any
        /// other length, including five digits, is returned unchanged.
        /// </summary>
        public static string dealOutPortTime(string min)
        {
            if (min.Length == 3)
            {
                string m1 = min.Substring(0, 1);
                string m2 = min.Substring(1, 2);
                string time = "0" + m1 + ":" + m2;
                return time;
            }
            else if (min.Length == 4)
            {
                string m1 = min.Substring(0, 2);
                string m2 = min.Substring(2, 2);
                string time = m1 + ":" + m2;
                return time;
            }
            else
            {
                return min;
            }
        }
        /// <summary>
        /// 处理备注信息
        /// </summary>
        /// <param name="remark"></param>
        /// <returns></returns>
        public static string dealRemark(string remark)
        {
            if (remark == "") return remark;
            if (!remark.Contains("返回信息")) return remark;
            int head = remark.LastIndexOf("返回信息[") + 5;
            int tail = remark.LastIndexOf("]");
            int weishu = tail - head;
            if (weishu <= 0) return "";
            string backStr = remark.Substring(head, weishu);
            if (backStr.Equals("SUCCESS"))
            {
                backStr = "成功";
            }
            return backStr;
        }/// <summary>
        /// 判断证券代码，确定交易类型
        /// </summary>
        /// <param name="code">证券代码</param>
        /// <returns>证券类型</returns>
        public static string getOtcexchType(string code)
        {
            if (otcexchTypeDT == null || !(otcexchTypeDT.Rows.Count > 0)) return "";
            if (!otcexchTypeDT.Columns.Contains("otc_code")) return "";
            DataRow dr = null;
            for (int i = 0; i < otcexchTypeDT.Rows.Count; i++)
            {
                dr = otcexchTypeDT.Rows[i];
                string value = Convert.ToString(dr["otc_code"]);
                if (value.Equals(code))
                {
                    return Convert.ToString(dr["otcexch_type"]);
                }
            }
            return "O1";
        }

        /// <summary>
        /// Returns the matching row's down_price and up_price joined by a comma, lower bound first,
        /// as in 9.5,11.5, for the caller to split. Returns "" when the table or the code is
        /// missing; a DBNull price becomes an empty part.
        /// </summary>
        public static string getUpAndDownPrice(string code)
        {
            if (otcexchTypeDT == null || !(otcexchTypeDT.Rows.Count > 0)) return "";
            if (!otcexchTypeDT.Columns.Contains("otc_code")) return "";
            DataRow dr = null;
            for (int i = 0; i < otcexchTypeDT.Rows.Count; i++)
            {
                dr = otcexchTypeDT.Rows[i];
                string value = Convert.ToString(dr["otc_code"]);
                if (value.Equals(code))
                {
                    return Convert.ToString(dr["down_price"]) + "," + Convert.ToString(dr["up_price"]);
                }
            }
            return "";
        }

        /// <summary>
        /// Same scan, returning otc_name; "" when the table or the code is missing.
        /// </summary>
        public static string getOtcName(string code)
        {
            if (otcexchTypeDT == null || !(otcexchTypeDT.Rows.Count > 0)) return "";
            if (!otcexchTypeDT.Columns.Contains("otc_code")) return "";
            DataRow dr = null;
            for (int i = 0; i < otcexchTypeDT.Rows.Count; i++)
            {
                dr = otcexchTypeDT.Rows[i];
                string value = Convert.ToString(dr["otc_code"]);
                if (value.Equals(code))
                {
                    return Convert.ToString(dr["otc_name"]);
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the matching row's buy_unit. It returns 1 both when the table is unusable and
        /// when the code is not found. A DBNull buy_unit makes Convert.ToDecimal throw.
        /// </summary>
        public static decimal getBuyUnit(string code)
        {
            if (otcexchTypeDT == null || !(otcexchTypeDT.Rows.Count > 0)) return 1;
            if (!otcexchTypeDT.Columns.Contains("otc_code")) return 1;
            DataRow dr = null;
            for (int i = 0; i < otcexchTypeDT.Rows.Count; i++)
            {
                dr = otcexchTypeDT.Rows[i];
                string value = Convert.ToString(dr["otc_code"]);
                if (value.Equals(code))
                {
                    return Convert.ToDecimal(dr["buy_unit"]);
                }
            }
            return 1;
        }

        /// <summary>
        /// Also requires a publish_price column. Every miss returns 0, so a 0 result cannot be told
        /// apart from a real zero price.
        /// </summary>
        public static decimal getPublishPrice(string code)
        {
            if (otcexchTypeDT == null || !(otcexchTypeDT.Rows.Count > 0)) return 0;
            if (!otcexchTypeDT.Columns.Contains("otc_code")) return 0;
            if (!otcexchTypeDT.Columns.Contains("publish_price")) return 0;
            DataRow dr = null;
            for (int i = 0; i < otcexchTypeDT.Rows.Count; i++)
            {
                dr = otcexchTypeDT.Rows[i];
                string value = Convert.ToString(dr["otc_code"]);
                if (value.Equals(code))
                {
                    return Convert.ToDecimal(dr["publish_price"]);
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the matching row's floatnum. The default depends on the case: 1 when the table
        /// or its otc_code column is missing, 0.01 when the code is not in the table.
        /// </summary>
        public static decimal getFloatnum(string code)
        {
            if (otcexchTypeDT == null || !(otcexchTypeDT.Rows.Count > 0)) return 1;
            if (!otcexchTypeDT.Columns.Contains("otc_code")) return 1;
            DataRow dr = null;
            for (int i = 0; i < otcexchTypeDT.Rows.Count; i++)
            {
                dr = otcexchTypeDT.Rows[i];
                string value = Convert.ToString(dr["otc_code"]);
                if (value.Equals(code))
                {
                    return Convert.ToDecimal(dr["floatnum"]);
                }
            }
            return 0.01M;
        }
        /// <summary>
        /// 得到功能集权限XML
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, bool> getTradeFuncXML()
        {
            string weclomeFileAddress = rootDirectory + "//tradeFunctionSet.xml";
            if (!File.Exists(weclomeFileAddress))
            {
                return null;
            }
            else
            {
                XmlDocument xdoc1 = new XmlDocument();
                xdoc1.Load(weclomeFileAddress);
                XmlNode root = xdoc1.SelectSingleNode("tradeFuncs");
                XmlNodeList xnl = root.ChildNodes;
                Dictionary<string, bool> dic = new Dictionary<string, bool>();
                if (tradeFuncDic == null)
                {
                    tradeFuncDic = new Dictionary<string, List<string>>();
                }
                if (tradeFuncDic.Count > 0) tradeFuncDic.Clear();
                if (tradeFuncDicName == null)
                {
                    tradeFuncDicName = new Dictionary<string, string>();
                }
                if (tradeFuncDicName.Count > 0) tradeFuncDicName.Clear();

                List<string> strList = null;
                bool value = false;
                string strValue = "";

                foreach (XmlNode xn in xnl)
                {
                    strValue = ((XmlElement)xn).GetAttribute("strValue");
                    string strRead = ((XmlElement)xn).GetAttribute("value");
                    if (strRead.Equals("1"))
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }

                    string labelName = ((XmlElement)xn).GetAttribute("name");
                    // GetElementsByTagName matches func elements at any depth under the group, not
                    // only its direct children.
                    XmlNodeList funcNodes = ((XmlElement)xn).GetElementsByTagName("func");
                    if (strList == null) strList = new List<string>();
                    if (strList.Count > 0) strList.Clear();
                    foreach (XmlNode node in funcNodes)
                    {
                        string funcStr = ((XmlElement)node).GetAttribute("strValue");
                        // A func key seen before keeps its first text. The group's own label is
                        // added with Add, so a group key must differ from every func key read
                        // before it, or that Add throws.
                        if (!tradeFuncDicName.ContainsKey(funcStr))
                        {
                            tradeFuncDicName.Add(funcStr, node.InnerText);
                        }
                        if (!strList.Contains(funcStr))
                        {
                            strList.Add(funcStr);
                        }

                    }
                    // A repeated group key keeps the first group's flag, label and list, and later
                    // groups with that key are ignored.
                    if (!dic.ContainsKey(strValue))
                    {
                        dic.Add(strValue, value);
                        tradeFuncDicName.Add(strValue, labelName);
                        tradeFuncDic.Add(strValue, strList);
                    }
                    // The list object itself is stored in tradeFuncDic, so it is dropped rather
                    // than cleared after each group. Clearing it would empty the stored list;
                    // dropping it makes the next group build a fresh one.
                    strList = null;
                }
                return dic;
            }
        }
        /// <summary>
        /// 删除账户列表
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public static string deleteAccountList(string account)
        {
            if (loginAccount == null || !(loginAccount.Count > 1)) return "";
            for (int i = 0; i < loginAccount.Count; i++)
            {
                if (loginAccount[i].account.Equals(account))
                {
                    loginAccount.RemoveAt(i);
                    if (i == 0)
                    {
                        string accountAndName1 = loginAccount[loginAccount.Count - 1].accountAndName;
                        return accountAndName1;
                    }
                    string accountAndName = loginAccount[i - 1].accountAndName;
                    return accountAndName;
                }
            }
            return "";
        }
        /// <summary>
        /// 得到账户信息表
        /// </summary>
        /// <returns></returns>
        public static DataTable getLoginAccountDT()
        {
            DataTable dt = new DataTable();
            DataColumn dc1 = new DataColumn();
            dc1.DataType = System.Type.GetType("System.String");
            dc1.ColumnName = "accountAndName";
            dt.Columns.Add(dc1);

            DataColumn dc2 = new DataColumn();
            dc2.DataType = System.Type.GetType("System.String");
            dc2.ColumnName = "account";
            dt.Columns.Add(dc2);

            DataColumn dc3 = new DataColumn();
            dc3.DataType = System.Type.GetType("System.String");
            dc3.ColumnName = "password";
            dt.Columns.Add(dc3);

            DataColumn dc4 = new DataColumn();
            dc4.DataType = System.Type.GetType("System.String");
            dc4.ColumnName = "fundAccount";
            dt.Columns.Add(dc4);

            DataColumn dc5 = new DataColumn();
            dc5.DataType = System.Type.GetType("System.String");
            dc5.ColumnName = "otcAccount";
            dt.Columns.Add(dc5);
            DataColumn dc6 = new DataColumn();
            dc6.DataType = System.Type.GetType("System.String");
            dc6.ColumnName = "branchNo";//操作网点
            dt.Columns.Add(dc6);
            DataColumn dc7 = new DataColumn();
            dc7.DataType = System.Type.GetType("System.String");
            dc7.ColumnName = "holderName";//姓名
            dt.Columns.Add(dc7);
            DataColumn dc8 = new DataColumn();
            dc8.DataType = System.Type.GetType("System.String");
            dc8.ColumnName = "otcexchTypeStr";
            dt.Columns.Add(dc8);
            DataRow dr = null;
            for (int i = loginAccount.Count - 1; i >= 0; i--)
            {
                dr = dt.NewRow();
                dr["accountAndName"] = loginAccount[i].accountAndName;
                dr["account"] = loginAccount[i].account;
                dr["password"] = loginAccount[i].password;
                dr["fundAccount"] = loginAccount[i].fundAccount;
                dr["otcAccount"] = loginAccount[i].otcAccount;
                // branchNo is turned into text with ToString before it goes into its string
                // column.
                dr["branchNo"] = loginAccount[i].branchNo.ToString();
                dr["holderName"] = loginAccount[i].holderName;
                dr["otcexchTypeStr"] = loginAccount[i].otcexchTypeStr;
                dt.Rows.Add(dr);
                dr = null;
            }
            return dt;
        }

        #region 互动易
        /// <summary>
        /// 添加所选功能按钮至XML
        /// </summary>
        /// <param name="btnList"></param>
        public static void addTradeBtnXML(List<string> btnList)
        {
            string weclomeFileAddress = rootDirectory + "//tradeBtn.xml";
            if (!File.Exists(weclomeFileAddress))
            {
            }
            else
            {
                XmlDocument xdoc2 = new XmlDocument();
                xdoc2.Load(weclomeFileAddress);

                XmlNode root = xdoc2.SelectSingleNode("tradeBtns");
                XmlElement xe = null;
                for (int i = 0; i < btnList.Count; i++)
                {
                    xe = xdoc2.CreateElement("tradeBtn");
                    if (GlobalData.tradeBtnTopTextUn != null && GlobalData.tradeBtnTopTextUn.Count > 0 && GlobalData.tradeBtnTopTextUn.ContainsKey(btnList[i]))
                    {
                        string enName = GlobalData.tradeBtnTopTextUn[btnList[i]];
                        xe.SetAttribute("name", enName);
                    }
                    xe.SetAttribute("value", "1");
                    root.AppendChild(xe);
                    xe = null;
                }
                xdoc2.Save(weclomeFileAddress);
            }
        }
        /// <summary>
        /// 编辑所选的按钮节点
        /// </summary>
        /// <param name="btnList"></param>
        public static void editTradeBtnXML(List<string> btnList)
        {
            string weclomeFileAddress = rootDirectory + "//tradeBtn.xml";
            if (!File.Exists(weclomeFileAddress))
            {
            }
            else
            {
                XmlDocument xdoc2 = new XmlDocument();
                xdoc2.Load(weclomeFileAddress);

                XmlNode root = xdoc2.SelectSingleNode("tradeBtns");
                XmlNodeList xnl = root.ChildNodes;
                bool isOK = false;
                foreach (XmlNode xn1 in xnl)
                {
                    foreach (XmlAttribute attr in xn1.Attributes)
                    {
                        if (attr.Name == "name")
                        {
                            //功能名称
                            if (btnList.Contains(attr.Value))
                            {
                                isOK = true;
                            }
                        }
                        if (attr.Name == "value")
                        {
                            if (!isOK)
                            {
                                attr.Value = "0";
                            }
                            else
                            {
                                attr.Value = "1";
                            }
                            isOK = false;
                        }
                    }
                }
                xdoc2.Save(weclomeFileAddress);
            }
        }
        /// <summary>
        /// With no file, writes one KuaiJie element per entry of dic: Name is the screen name and
        /// Value the key text from getInitKeyBoardStr. With a file, only existing elements are
        /// updated, and names in dic but not in the file are not added. Every Name in the file must
        /// be a key of dic or the indexer throws KeyNotFoundException. Name must precede Value,
        /// since the name is taken from the earlier attribute.
        /// </summary>
        public static void editTradeKuaiJieXML(Dictionary<string, Keys> dic)
        {
            string weclomeFileAddress = rootDirectory + "//tradeKuaiJie.xml";
            XmlDocument xdoc = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {
                XmlDeclaration xdecl = xdoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xdoc.AppendChild(xdecl);
                XmlElement elem = xdoc.CreateElement("tradeKuaiJie");
                xdoc.AppendChild(elem);
                foreach (KeyValuePair<string, Keys> dit in dic)
                {
                    XmlElement xn = xdoc.CreateElement("KuaiJie");
                    string name = dit.Key;
                    string value = getInitKeyBoardStr(dit.Value);
                    xn.SetAttribute("Name", name);
                    xn.SetAttribute("Value", value);
                    elem.AppendChild(xn);
                }
                xdoc.Save(weclomeFileAddress);
            }
            else
            {
                xdoc.Load(weclomeFileAddress);
                XmlNode root = xdoc.SelectSingleNode("tradeKuaiJie");
                XmlNodeList xnl = root.ChildNodes;
                foreach (XmlNode xn1 in xnl)
                {
                    string name = "";
                    foreach (XmlAttribute attr in xn1.Attributes)
                    {
                        if (attr.Name == "Name")
                        {
                            name = attr.Value;
                        }
                        if (attr.Name == "Value")
                        {

                            string value = getInitKeyBoardStr(dic[name]);

                            attr.Value = value;
                        }
                    }
                }
                xdoc.Save(weclomeFileAddress);
            }
        }
        /// <summary>
        /// 初始化功能集XML
        /// </summary>
        public static bool getTradeKuaiJieXML()
        {
            if (Pdic == null)
            {
                Pdic = new Dictionary<string, Keys>();
            }
            if (Pdic.Count > 0)
            {
                Pdic.Clear();
            }
            string weclomeFileAddress = rootDirectory + "//tradeKuaiJie.xml";
            XmlDocument xdoc = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {
                initDicTradeKuaiJie();
                return false;
            }
            else
            {
                xdoc.Load(weclomeFileAddress);
                XmlNode root = xdoc.SelectSingleNode("tradeKuaiJie");
                XmlNodeList xnl = root.ChildNodes;
                foreach (XmlNode xn1 in xnl)
                {
                    string name = "";
                    foreach (XmlAttribute attr in xn1.Attributes)
                    {
                        if (attr.Name == "Name")
                        {
                            name = attr.Value;
                        }
                        if (attr.Name == "Value")
                        {
                            Keys value = getKeyBoardStr(attr.Value);
                            Pdic.Add(name, value);
                        }
                    }
                }
                xdoc.Save(weclomeFileAddress);
                return true;
            }
        }
        /// <summary>
        /// 得到板块标签字典
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, List<string>> DicFirstCap()
        {
            if (systemBlockNode != null)
            {
                if (systemBlockNode.ChildNodes.Count > 0)
                {
                    Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                    foreach (XmlNode xn in systemBlockNode.ChildNodes)
                    {
                        string name = "";
                        string nameEn = "";
                        foreach (XmlAttribute attr in xn.Attributes)
                        {
                            if (attr.Name == "label")
                            {
                                nameEn = attr.Value;
                            }
                            if (attr.Name == "blockcode")
                            {
                                name = attr.Value;
                            }
                        }
                        List<string> values = new List<string>();
                        foreach (XmlNode node in xn.ChildNodes)
                        {
                            foreach (XmlAttribute attri in node.Attributes)
                            {
                                if (attri.Name == "label")
                                {
                                    values.Add(attri.Value);
                                }
                            }
                        }
                        if (!dic.ContainsKey(nameEn))
                        {
                            dic.Add(nameEn, values);
                        }
                    }
                    return dic;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Keeps the root of block.xml in systemBlockNode for DicFirstCap. A missing file leaves
        /// the previous value, which is null if no file was ever loaded.
        /// </summary>
        public static void GetSystemBlockXML()
        {
            string weclomeFileAddress = rootDirectory + "//block.xml";
            XmlDocument xdoc2 = new XmlDocument();
            if (!File.Exists(weclomeFileAddress))
            {
            }
            else
            {
                xdoc2.Load(weclomeFileAddress);
                systemBlockNode = xdoc2.SelectSingleNode("root");
                XmlNodeList xnl = systemBlockNode.ChildNodes;
            }
        }

        /// <summary>
        /// 初始化快捷键字典
        /// </summary>
        public static void initDicTradeKuaiJie()
        {
            if (Pdic == null)
            {
                Pdic = new Dictionary<string, Keys>();
            }
            if (Pdic.Count > 0)
            {
                Pdic.Clear();
            }
            columnName2 = GlobalData.tradeBtnTopText["TRADEBtnTopBuy"] + "界面";
            string[] buttonName = { columnName1, columnName2, columnName3, columnName4, columnName5, columnName6, columnName7, columnName8, columnName9, columnName10, columnName11 };
            string[] buttonKey = { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "Esc" };
            for (int b = 0; b < buttonName.Length; b++)
            {
                Keys key = getKeyBoardStr(buttonKey[b]);
                Pdic.Add(buttonName[b], key);
            }
        }
        #endregion
        /// <summary>
        /// 得到今日不需要提示
        /// </summary>
        /// <returns></returns>
        public static bool getIsTodayShow()
        {
            string show = "";
            string aadate = "";
            string filename = System.Windows.Forms.Application.StartupPath + "//isTodayLook.xml";
            if (!File.Exists(filename))
            {
                return true;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filename);
            XmlNode root = xdoc.SelectSingleNode("show");
            foreach (XmlAttribute attr in root.Attributes)
            {
                if (attr.Name == "value")
                {
                    show = attr.Value;

                }
                else if (attr.Name == "date")
                {
                    aadate = attr.Value;
                }
                else if (attr.Name == "isShowUnit")
                {
                    if (attr.Value == "0")
                    {
                        tradeSystemPara.isShowUnit = false;
                    }
                    else
                    {
                        tradeSystemPara.isShowUnit = true;
                    }
                }
            }
            if (show.Equals("0"))//提示
            {
                DateTime beforeDt = System.DateTime.Parse(aadate);
                TimeSpan span = System.DateTime.Now.Subtract(beforeDt);
                // The saved date has no time part, so it parses to midnight, and Days is 0 exactly
                // while now falls on that same calendar day. A date saved yesterday gives at least
                // one whole day, so the prompt shows again. DateTime.Parse uses the current
                // culture and throws on an empty date.
                if (span.Days == 0)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// 编辑今日不需要提示
        /// </summary>
        /// <returns></returns>
        public static void editIsTodayShow(string value)
        {
            string filename = System.Windows.Forms.Application.StartupPath + "//isTodayLook.xml";
            if (!File.Exists(filename))
            {
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filename);
            XmlNode root = xdoc.SelectSingleNode("show");
            foreach (XmlAttribute attr in root.Attributes)
            {
                if (attr.Name == "value")
                {
                    attr.Value = value;

                }
                else if (attr.Name == "date")
                {
                    attr.Value = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            xdoc.Save(filename);

        }
        /// <summary>
        /// 编辑今日不需要提示
        /// </summary>
        /// <returns></returns>
        public static void editIsTodayShow()
        {
            string filename = System.Windows.Forms.Application.StartupPath + "//isTodayLook.xml";
            if (!File.Exists(filename))
            {
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filename);
            XmlNode root = xdoc.SelectSingleNode("show");
            foreach (XmlAttribute attr in root.Attributes)
            {
                if (attr.Name == "isShowUnit")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isShowUnit);
                }
            }
            xdoc.Save(filename);

        }
        /// <summary>
        /// 判断快捷按钮文件是否存在
        /// </summary>
        public static bool isInitBtnXml()
        {
            string weclomeFileAddress = rootDirectory + "//tradeBtn.xml";
            if (!File.Exists(weclomeFileAddress))
            {
                return false;
            }
            else
            {
                XmlDocument xdoc2 = new XmlDocument();
                xdoc2.Load(weclomeFileAddress);

                XmlNode root = xdoc2.SelectSingleNode("tradeBtns");
                XmlNodeList xnl = root.ChildNodes;
                if (xnl.Count > 0)
                {
                    if (tradeTopFuncDicName == null)
                    {
                        tradeTopFuncDicName = new Dictionary<string, string>();
                    }
                    if (tradeTopFuncDicName.Count > 0)
                    {
                        tradeTopFuncDicName.Clear();
                    }
                    tradeTopFuncDicName.Add("买入", "TRADEBtnTopBuy");
                    tradeTopFuncDicName.Add("卖出", "TRADEBtnTopSell");
                    tradeTopFuncDicName.Add("撤单", "TRADEBtnTopCancle");
                    tradeTopFuncDicName.Add("持仓", "TRADEBtnTopHold");
                    tradeTopFuncDicName.Add("订单", "TRADEBtnTopOrder");
                    tradeTopFuncDicName.Add("成交", "TRADEBtnTopDeal");
                    return true;
                }
                else return false;
            }

        }
        /// <summary>
        /// 得到快捷方式XML
        /// </summary>
        public static void getTradeBtnXML()
        {
            try
            {
                string weclomeFileAddress = rootDirectory + "//tradeBtn.xml";
                if (!File.Exists(weclomeFileAddress))
                {
                    return;
                }
                XmlDocument xdoc2 = new XmlDocument();
                xdoc2.Load(weclomeFileAddress);

                XmlNode root = xdoc2.SelectSingleNode("tradeBtns");
                XmlNodeList xnl = root.ChildNodes;
                string strValue = "";
                if (tradeSystemPara.buttonSelectList == null)
                {
                    tradeSystemPara.buttonSelectList = new List<string>();
                }
                if (tradeSystemPara.buttonSelectList.Count > 0) tradeSystemPara.buttonSelectList.Clear();
                bool isChange = false;
                foreach (XmlNode xn1 in xnl)
                {
                    foreach (XmlAttribute attr in xn1.Attributes)
                    {
                        if (attr.Name == "name")
                        {
                            //功能名称
                            strValue = attr.Value;
                            if (tradeTopFuncDicName != null && tradeTopFuncDicName.Count > 0)
                            {
                                if (tradeTopFuncDicName.ContainsKey(strValue))
                                {
                                    strValue = tradeTopFuncDicName[strValue];
                                    attr.Value = strValue;
                                    // isChange records that at least one name was rewritten, and
                                    // that is the only case in which the file is saved.
                                    isChange = true;
                                }
                            }
                        }
                        if (attr.Name == "value")
                        {
                            if (attr.Value == "1")
                            {
                                if (GlobalData.tradeBtnTopText != null && GlobalData.tradeBtnTopText.Count > 0 && GlobalData.tradeBtnTopText.ContainsKey(strValue))
                                {
                                    string btnName = GlobalData.tradeBtnTopText[strValue];
                                    tradeSystemPara.buttonSelectList.Add(btnName);
                                }
                            }
                        }
                    }
                }
                if (isChange)
                {
                    xdoc2.Save(weclomeFileAddress);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 自动填充编码
        /// </summary>
        /// <param name="value">编码</param>
        /// <returns>编码串</returns>
        public static string getSixNo(string value)
        {
            if (value.Length == 1)
            {
                value = "00000" + value;
            }
            else if (value.Length == 2)
            {
                value = "0000" + value;
            }
            else if (value.Length == 3)
            {
                value = "000" + value;
            }
            else if (value.Length == 4)
            {
                value = "00" + value;
            }
            else if (value.Length == 5)
            {
                value = "0" + value;
            }
            return value;
        }
        /// <summary>
        /// Adds one leading zero to seven- or five-character times so a one-digit hour becomes two
        /// digits: 9301512 becomes 09301512 and 93015 becomes 093015. Other lengths are returned
        /// unchanged.
        /// </summary>
        public static string getEntrustTimeAll(string value)
        {
            if (value.Length == 7)
            {
                value = "0" + value;
            }
            else if (value.Length == 5)
            {
                value = "0" + value;
            }
            return value;
        }
        /// <summary>
        /// 得到系统参数
        /// </summary>
        /// <returns></returns>
        public static void getSystemParam()
        {
            try
            {
                string filename = System.Windows.Forms.Application.StartupPath + "//SysTemParam.xml";
                if (!File.Exists(filename))
                {
                    return;
                }
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(filename);
                XmlNode root = xdoc.SelectSingleNode("systemParam");
                int count = root.ChildNodes.Count;
                foreach (XmlAttribute attr in root.Attributes)
                {
                    if (attr.Name == "lockTime")
                    {
                        tradeSystemPara.lockTime = Convert.ToInt32(attr.Value);
                    }
                    else if (attr.Name == "freshTime")
                    {
                        // freshTime is always set to 0 whatever the file holds, and
                        // editSystemParamXML writes that 0 back.
                        tradeSystemPara.freshTime = 0;
                    }
                    else if (attr.Name == "isExitTip")
                    {
                        tradeSystemPara.isExitTip = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isMinHide")
                    {
                        tradeSystemPara.isMinHide = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isQuoteTrade")
                    {
                        tradeSystemPara.isQuoteTrade = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "paoMaDengTime")
                    {
                        tradeSystemPara.paoMaDengTime = Convert.ToInt32(attr.Value);
                    }
                    else if (attr.Name == "isClearInfo")
                    {
                        tradeSystemPara.isClearInfo = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                        // GlobalData.isClearAmount, set from config.xml's clearAmount by
                        // initSystemConfig, forces isClearInfo on, and the file's value counts
                        // only when that flag is off. initSystemConfig therefore has to run first
                        // for this override to take effect.
                        if (GlobalData.isClearAmount)
                        {
                            tradeSystemPara.isClearInfo = true;
                        }
                    }
                    else if (attr.Name == "isCancleTip")
                    {
                        tradeSystemPara.isCancleTip = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isOperationTip")
                    {
                        tradeSystemPara.isOperationTip = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isAddSelfCheck")
                    {
                        tradeSystemPara.isAddSelfCheck = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isDoubleClickHold")
                    {
                        tradeSystemPara.isDoubleClickHold = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isUseKeyBoard")
                    {
                        tradeSystemPara.isUseKeyBoard = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isJianYanUpAndDownPrice")
                    {
                        tradeSystemPara.isJianYanUpAndDownPrice = tradeBizUnity.changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "isHoldZhuTui")
                    {
                        tradeSystemPara.isHoldZhuTui = changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                    else if (attr.Name == "tradeDetail")
                    {
                        tradeSystemPara.isShowTradeDetail = changeIntToBool(Convert.ToInt32(attr.Value));
                    }
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// 编辑系统参数
        /// </summary>
        public static void editSystemParamXML()
        {
            string filename = System.Windows.Forms.Application.StartupPath + "//SysTemParam.xml";
            if (!File.Exists(filename))
            {
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filename);
            XmlNode root = xdoc.SelectSingleNode("systemParam");
            if (root.Attributes["tradeDetail"] == null)
            {
                XmlElement e = (XmlElement)root;
                e.SetAttribute("tradeDetail", "");
            }
            foreach (XmlAttribute attr in root.Attributes)
            {
                if (attr.Name == "lockTime")
                {
                    attr.Value = Convert.ToString(tradeSystemPara.lockTime);
                }
                else if (attr.Name == "freshTime")
                {
                    attr.Value = Convert.ToString(tradeSystemPara.freshTime);
                }
                else if (attr.Name == "isExitTip")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isExitTip);
                }
                else if (attr.Name == "isQuoteTrade")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isQuoteTrade);
                }
                else if (attr.Name == "paoMaDengTime")
                {
                    attr.Value = Convert.ToString(tradeSystemPara.paoMaDengTime);
                }
                else if (attr.Name == "isClearInfo")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isClearInfo);
                }
                else if (attr.Name == "isCancleTip")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isCancleTip);
                }
                else if (attr.Name == "isOperationTip")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isOperationTip);
                }
                else if (attr.Name == "isAddSelfCheck")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isAddSelfCheck);
                }
                else if (attr.Name == "isDoubleClickHold")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isDoubleClickHold);
                }
                else if (attr.Name == "isUseKeyBoard")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isUseKeyBoard);
                }
                else if (attr.Name == "isJianYanUpAndDownPrice")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isJianYanUpAndDownPrice);
                }
                else if (attr.Name == "isHoldZhuTui")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isHoldZhuTui);
                }
                else if (attr.Name == "isShowUnit")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isShowUnit);
                }
                else if (attr.Name == "tradeDetail")
                {
                    attr.Value = tradeBizUnity.changeBoolToStr(tradeSystemPara.isShowTradeDetail);
                }
            }
            xdoc.Save(filename);

        }
        /// <summary>
        /// 编辑系统参数
        /// </summary>
        public static void editSystemParamXML(int value, int valueHide)
        {
            string filename = System.Windows.Forms.Application.StartupPath + "//SysTemParam.xml";
            if (!File.Exists(filename))
            {
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filename);
            XmlNode root = xdoc.SelectSingleNode("systemParam");
            foreach (XmlAttribute attr in root.Attributes)
            {
                if (attr.Name == "isExitTip")
                {
                    attr.Value = Convert.ToString(value);

                }
                else if (attr.Name == "isMinHide")
                {
                    attr.Value = Convert.ToString(valueHide);
                }
            }
            xdoc.Save(filename);

        }
        /// <summary>
        /// 整数转换为布尔
        /// </summary>
        /// <param name="value">整数</param>
        /// <returns>布尔</returns>
        public static bool changeIntToBool(int value)
        {
            if (value == 1) return true;
            else return false;
        }
        /// <summary>
        /// 字符串转换为整数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int changeStringToInt(string value)
        {
            if (value == "") return 3000;
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// 布尔转换为字符
        /// </summary>
        /// <param name="value">布尔量</param>
        /// <returns>字符串</returns>
        public static string changeBoolToStr(bool value)
        {
            if (value) return "1";
            else return "0";
        }
        /// <summary>
        /// 根据银行代码返回银行信息
        /// </summary>
        /// <param name="bankNo">银行代码</param>
        /// <returns></returns>
        public static DataTable getBankNoToDt(string bankNo)
        {
            if (bankNo == "") return null;
            if (bankInfoDT != null)
            {
                DataTable dt = bankInfoDT.Clone();
                DataRow dr = null;
                for (int i = 0; i < bankInfoDT.Rows.Count; i++)
                {
                    dr = bankInfoDT.Rows[i];
                    if (Convert.ToString(dr["bank_no"]).Equals(bankNo))
                    {
                        // Rows.Add with ItemArray copies the values into a new row, because a
                        // DataRow cannot belong to two tables.
                        dt.Rows.Add(dr.ItemArray);
                    }
                    dr = null;
                }
                return dt;
            }
            return null;
        }
        /// <summary>
        /// 随机数
        /// </summary>
        /// <returns></returns>
        public static int getRandomInt()
        {
            System.Random r = new Random();
            int value = r.Next(1, 47);
            if (value < 1 || value > 47)
            {
                return 23;
            }
            return value;
        }
        /// <summary>
        /// 初始化分割界限
        /// </summary>
        /// <returns></returns>
        public static int initDistance()
        {
            string value = "";
            string weclomeFileAddress = System.Windows.Forms.Application.StartupPath + "//splitterDistance.xml";
            if (!File.Exists(weclomeFileAddress))
            {
                return 0;
            }
            XmlDocument xdoc2 = new XmlDocument();
            xdoc2.Load(weclomeFileAddress);
            XmlNode root = xdoc2.SelectSingleNode("distance");
            foreach (XmlAttribute attr in root.Attributes)
            {
                if (attr.Name == "value")
                {
                    value = attr.Value;
                }
            }
            if (value == "" || value == " ")
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// 初始化委托欢迎界面文件
        /// </summary>
        public static void initWelcomeFileName()
        {
            string fileName = "notice.xml";
            string rootWceFilePath = rootDirectory + "\\" + GlobalData.welcomeFileSavePath + "\\" + fileName;
            // The stored int CRC is reinterpreted as unsigned: -1 becomes 4294967295 and 0 stays
            // 0.
            uint crc = (uint)getFileCRC(fileName);
            string retfilePath = GlobalData.getWelcomeFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, fileName, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, crc);
            if (File.Exists(rootWceFilePath))
            {
                retfilePath = rootWceFilePath;
            }
            if (retfilePath == null || retfilePath == "") return;
            XmlDocument xdoc2 = new XmlDocument();
            xdoc2.Load(retfilePath);

            XmlNode root = xdoc2.SelectSingleNode("NOTICE_LIST");
            XmlNodeList xnl = ((XmlElement)root).GetElementsByTagName("ITEM");
            if (xnl != null && xnl.Count > 0)
            {
                if (welcomeFileNameList == null)
                {
                    welcomeFileNameList = new List<string>();
                }
                if (welcomeFileNameList.Count > 0) welcomeFileNameList.Clear();
                string welFileStr = "";
                for (int i = 0; i < xnl.Count; i++)
                {
                    welFileStr = xnl[i].InnerText;
                    if (!welcomeFileNameList.Contains(welFileStr))
                    {
                        welcomeFileNameList.Add(welFileStr);
                    }
                }
            }
        }
        /// <summary>
        /// 初始化crc字典
        /// </summary>
        public static void initCRCDic()
        {
            if (fileCRCDic == null) fileCRCDic = new Dictionary<string, int>();
            if (fileCRCDic.Count > 0) fileCRCDic.Clear();
            string weclomeFileAddress = rootDirectory + "//fileCRC.xml";
            if (!File.Exists(weclomeFileAddress))
            {
                return;
            }
            XmlDocument xdoc2 = new XmlDocument();
            xdoc2.Load(weclomeFileAddress);

            XmlNode root = xdoc2.SelectSingleNode("crcs");
            if (root.ChildNodes.Count == 0) return;
            XmlNodeList xnl = root.ChildNodes;
            string fileName = "";
            int fileCRC = 0;
            foreach (XmlNode xn1 in xnl)
            {
                foreach (XmlAttribute attr in xn1.Attributes)
                {
                    if (attr.Name == "fileName")
                    {
                        fileName = attr.Value;
                    }
                    else if (attr.Name == "fileCRC")
                    {
                        string strFileCRC = attr.Value;
                        if (strFileCRC == "") fileCRC = 0; else fileCRC = Convert.ToInt32(strFileCRC);
                    }
                }
                if (!fileCRCDic.ContainsKey(fileName))
                {
                    fileCRCDic.Add(fileName, fileCRC);
                }
            }
        }
        /// <summary>
        /// 得到文件CRC
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int getFileCRC(string name)
        {
            if (fileCRCDic == null) fileCRCDic = new Dictionary<string, int>();
            if (fileCRCDic.ContainsKey(name)) return fileCRCDic[name];
            else return 0;
        }
        /// <summary>
        /// 编辑文件CRC
        /// </summary>
        /// <param name="name">文件名</param>
        /// <param name="crc">文件CRC值</param>
        public static void editFileCRC(string name, int crc)
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    bool isHave = false;
                    if (fileCRCDic == null) fileCRCDic = new Dictionary<string, int>();
                    if (fileCRCDic.ContainsKey(name))
                    {
                        if (crc == fileCRCDic[name])
                        {
                            return;
                        }
                        fileCRCDic[name] = crc;
                        isHave = true;
                    }
                    else fileCRCDic.Add(name, crc);
                    string weclomeFileAddress = rootDirectory + "//fileCRC.xml";
                    if (!File.Exists(weclomeFileAddress))
                    {
                        return;
                    }
                    XmlDocument xdoc2 = new XmlDocument();
                    xdoc2.Load(weclomeFileAddress);
                    XmlNode root = xdoc2.SelectSingleNode("crcs");
                    if (!isHave)
                    {
                        XmlElement xe2 = xdoc2.CreateElement("crc");
                        xe2.SetAttribute("fileName", name);
                        // crc + "" writes the plain integer, the form initCRCDic parses back with
                        // Convert.ToInt32; negative values stay negative.
                        xe2.SetAttribute("fileCRC", crc + "");
                        root.AppendChild(xe2);
                    }
                    else
                    {
                        XmlNodeList xnl = root.ChildNodes;
                        bool isOK = false;
                        #region  遍历
                        foreach (XmlNode xn1 in xnl)
                        {
                            foreach (XmlAttribute attr in xn1.Attributes)
                            {
                                if (attr.Name == "fileName")
                                {
                                    if (name.Equals(attr.Value))
                                    {
                                        isOK = true;//是这个
                                    }
                                }
                                else if (attr.Name == "fileCRC")
                                {
                                    if (isOK)
                                    {
                                        attr.Value = crc + "";
                                        break;
                                    }
                                }

                            }
                            if (isOK)//已查找到  就返回
                            {
                                break;
                            }
                        }
                        #endregion
                    }

                    xdoc2.Save(weclomeFileAddress);
                }
                catch
                {

                }
            });
        }
        /// <summary>
        /// 保存密码
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="password">密码</param>
        /// <param name="fundAccount">资金账户</param>
        /// <param name="otcAccount">OTC账号</param>
        public static void savePassword(string accountAndName, string account, string password, string fundAccount, string otcAccount)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((object o) =>
            {
                string filename = System.Windows.Forms.Application.StartupPath + "//accountInfo.xml";
                if (!File.Exists(filename))
                {
                    return;
                }
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(filename);
                XmlNode root = xdoc.SelectSingleNode("accounts");
                XmlElement xe1 = xdoc.CreateElement("account");
                XmlElement xe0 = xdoc.CreateElement("loginNow");
                xe0.InnerText = "0";
                xe1.AppendChild(xe0);
                XmlElement xe6 = xdoc.CreateElement("accountAndName");
                xe6.InnerText = accountAndName;
                xe1.AppendChild(xe6);
                XmlElement xe2 = xdoc.CreateElement("account");
                xe2.InnerText = account;
                xe1.AppendChild(xe2);
                XmlElement xe3 = xdoc.CreateElement("password");
                xe3.InnerText = password;
                xe1.AppendChild(xe3);
                XmlElement xe4 = xdoc.CreateElement("fundAccount");
                xe4.InnerText = fundAccount;
                xe1.AppendChild(xe4);
                XmlElement xe5 = xdoc.CreateElement("otcAccount");
                xe5.InnerText = otcAccount;
                xe1.AppendChild(xe5);

                root.AppendChild(xe1);
                xdoc.Save(filename);

            }));
        }
        /// <summary>
        /// 编辑密码
        /// </summary>
        /// <param name="accountAndName">账户姓名</param>
        /// <param name="account">账户</param>
        /// <param name="password">密码</param>
        /// <param name="fundAccount">资金账户</param>
        /// <param name="otcAccount">OTC账号</param>
        public static void editPassword(string accountAndName, string account, string password, string fundAccount, string otcAccount)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((object o) =>
            {
                string filename = System.Windows.Forms.Application.StartupPath + "//accountInfo.xml";
                if (!File.Exists(filename))
                {
                    return;
                }
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(filename);
                XmlNode root = xdoc.SelectSingleNode("accounts");
                string account1 = "";
                #region  遍历
                foreach (XmlNode xn1 in root.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn1;
                    XmlNodeList xnl = ((XmlElement)xn1).GetElementsByTagName("account");
                    // GetElementsByTagName searches descendants only, never the element itself, so
                    // index 0 is the inner account child even though the entry is also named
                    // account. An entry without that child makes xnl[0] null, and reading
                    // InnerText then throws.
                    account1 = xnl[0].InnerText;
                    if (account1.Equals(account))
                    {
                        XmlNodeList xnl1 = ((XmlElement)xn1).GetElementsByTagName("accountAndName");
                        if (xnl1 != null && xnl1.Count > 0)
                        {
                            xnl1[0].InnerText = accountAndName;
                        }
                        XmlNodeList xnl2 = ((XmlElement)xn1).GetElementsByTagName("account");
                        if (xnl2 != null && xnl2.Count > 0)
                        {
                            xnl2[0].InnerText = account;
                        }
                        XmlNodeList xnl3 = ((XmlElement)xn1).GetElementsByTagName("password");
                        if (xnl3 != null && xnl3.Count > 0)
                        {
                            xnl3[0].InnerText = password;
                        }
                        XmlNodeList xnl4 = ((XmlElement)xn1).GetElementsByTagName("fundAccount");
                        if (xnl4 != null && xnl4.Count > 0)
                        {
                            xnl4[0].InnerText = fundAccount;
                        }
                        XmlNodeList xnl5 = ((XmlElement)xn1).GetElementsByTagName("otcAccount");
                        if (xnl5 != null && xnl5.Count > 0)
                        {
                            xnl5[0].InnerText = otcAccount;
                        }
                        break;
                    }
                }
                #endregion
                xdoc.Save(filename);

            }));
        }
        /// <summary>
        /// 初始化验证码银行
        /// </summary>
        /// <param name="type"></param>
        private static void initCheckBankNo(string type)
        {
            if (type == "") return;
            string[] strs = type.Split(',');
            if (strs.Length == 0) return;
            for (int i = 0; i < strs.Length; i++)
            {
                if (!GlobalData.chenkCodeBankNo.Contains(strs[i]))
                {
                    GlobalData.chenkCodeBankNo.Add(strs[i]);
                }
            }
        }
        /// <summary>
        /// 编辑账户状态
        /// </summary>
        /// <param name="account">账户状态</param>
        public static void editStatus(string beforeAccount, string nowAccount)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((object o) =>
            {
                string filename = System.Windows.Forms.Application.StartupPath + "//accountInfo.xml";
                if (!File.Exists(filename))
                {
                    return;
                }
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(filename);
                XmlNode root = xdoc.SelectSingleNode("accounts");
                string account1 = "";
                #region  遍历
                foreach (XmlNode xn1 in root.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn1;
                    XmlNodeList xnl = ((XmlElement)xn1).GetElementsByTagName("account");
                    account1 = xnl[0].InnerText;
                    if (account1.Equals(beforeAccount))
                    {
                        XmlNodeList xnl1 = ((XmlElement)xn1).GetElementsByTagName("loginNow");
                        if (xnl1 != null && xnl1.Count > 0)
                        {
                            xnl1[0].InnerText = "0";
                        }
                    }
                    else if (account1.Equals(nowAccount))
                    {
                        XmlNodeList xnl1 = ((XmlElement)xn1).GetElementsByTagName("loginNow");
                        if (xnl1 != null && xnl1.Count > 0)
                        {
                            xnl1[0].InnerText = "1";
                        }
                    }
                }
                #endregion
                xdoc.Save(filename);

            }));
        }

        /// <summary>
        /// Queues removal of the first accountInfo.xml entry whose account child equals account.
        /// The loop stops right away because it is walking the ChildNodes it just changed.
        /// </summary>
        public static void deletePassword(string account)
        {

            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((object o) =>
            {
                string filename = System.Windows.Forms.Application.StartupPath + "//accountInfo.xml";
                if (!File.Exists(filename))
                {
                    return;
                }
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(filename);
                XmlNode root = xdoc.SelectSingleNode("accounts");
                string account1 = "";
                #region  遍历
                foreach (XmlNode xn1 in root.ChildNodes)
                {
                    XmlElement xe = (XmlElement)xn1;
                    XmlNodeList xnl = ((XmlElement)xn1).GetElementsByTagName("account");
                    account1 = xnl[0].InnerText;
                    if (account1.Equals(account))
                    {
                        root.RemoveChild(xn1);
                        break;
                    }
                }
                #endregion
                xdoc.Save(filename);

            }));
        }
        /// <summary>
        /// 字符串转换为布尔
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool strToBool(string value)
        {
            if (value.Equals("0")) return false;
            else return true;
        }
        /// <summary>
        /// 删除久的通讯数据文件
        /// </summary>
        public static void deleteOldMessLog()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((object o) =>
            {
                try
                {
                    int nowDate;
                    System.DateTime dt = System.DateTime.Now;
                    dt = dt.AddDays(-MessLogDayCount);
                    // The cutoff is built the same way as the file-name dates. A file dated
                    // exactly on the cutoff day is kept, because the test below is strictly less
                    // than.
                    nowDate = Convert.ToInt32(dt.ToString("yyyyMMdd"));
                    string path = System.Windows.Forms.Application.StartupPath + "\\log\\";
                    if (!Directory.Exists(path)) 
                    {
                        return;
                    }
                    string[] fileName = Directory.GetFiles(path);
                    if (fileName.Length == 0) return;
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Contains("SendMessage") || fileName[i].Contains("ReceiveMessage"))
                        {
                            int dates = getFileNameToInt(fileName[i]);
                            if (dates < nowDate)
                            {
                                File.Delete(fileName[i]);
                            }
                        }
                    }
                }
                catch
                {

                }
            }));
           
        }
        /// <summary>
        /// 得到文件名中天数
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static int getFileNameToInt(string fileName)
        {
            if (!fileName.Contains("SendMessage") && !fileName.Contains("ReceiveMessage"))
            {
                return 0;
            }
            string oldDate = fileName.Substring(fileName.Length - 12, 8);
            int returnKey = Convert.ToInt32(oldDate);
            return returnKey;
        }

        /// <summary>
        /// Adds each comma-separated code type to GlobalData.quoteCodeType once, keeping first-seen
        /// order; the list must already exist.
        /// </summary>
        private static void initQuoteCodeType(string type)
        {
            if (type == "") return;
            string[] strs = type.Split(',');
            if (strs.Length == 0) return;
            for (int i = 0; i < strs.Length; i++)
            {
                if (!GlobalData.quoteCodeType.Contains(strs[i]))
                {
                    GlobalData.quoteCodeType.Add(strs[i]);
                }
            }
        }

        /// <summary>
        /// Same as initQuoteCodeType, but fills GlobalData.AllquoteCodeType.
        /// </summary>
        private static void initAllQuoteCodeType(string type)
        {
            if (type == "") return;
            string[] strs = type.Split(',');
            if (strs.Length == 0) return;
            for (int i = 0; i < strs.Length; i++)
            {
                if (!GlobalData.AllquoteCodeType.Contains(strs[i]))
                {
                    GlobalData.AllquoteCodeType.Add(strs[i]);
                }
            }
        }

        /// <summary>
        /// Parses code=percent pairs into GlobalData.codeFirstDayTimeChgPct. A code with no = gets
        /// 30, and text after a second = is ignored. The first value for a code wins, also over
        /// entries already present, so A=10,B,A=5 gives A 10 and B 30. A non-numeric percent
        /// throws.
        /// </summary>
        private static void initFirstDayTime(string type)
        {
            if (type == "") return;
            string[] strs = type.Split(',');
            if (strs.Length == 0) return;
            if (GlobalData.codeFirstDayTimeChgPct == null)
            {
                GlobalData.codeFirstDayTimeChgPct = new Dictionary<string, decimal>();
            }
            for (int i = 0; i < strs.Length; i++)
            {
                string fiveTimeStr = strs[i];
                string[] childStr = fiveTimeStr.Split('=');
                if (childStr.Length >= 2)
                {
                    string code = childStr[0];
                    decimal per = Convert.ToDecimal(childStr[1]);
                    if (!GlobalData.codeFirstDayTimeChgPct.ContainsKey(code))
                    {
                        GlobalData.codeFirstDayTimeChgPct.Add(code, per);
                    }
                }
                else if (childStr.Length == 1)
                {
                    string code = childStr[0];
                    decimal per = 30;
                    if (!GlobalData.codeFirstDayTimeChgPct.ContainsKey(code))
                    {
                        GlobalData.codeFirstDayTimeChgPct.Add(code, per);
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least six comma-separated texts, taken in order as the buy, sell, cancel, hold,
        /// order and deal button texts; fewer leave both maps unchanged. tradeBtnTopText maps each
        /// key to its text and tradeBtnTopTextUn maps the text back. Existing entries are kept, so
        /// the first call that succeeds fixes the texts.
        /// </summary>
        private static void initTradeTopBtnText(string type)
        {
            if (type == "") return;
            string[] strs = type.Split(',');
            if (strs.Length == 0) return;
            if (strs.Length < 6) return;
            if (!GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopBuy"))
            {
                GlobalData.tradeBtnTopText.Add("TRADEBtnTopBuy", strs[0]);
            }
            if (!GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopSell"))
            {
                GlobalData.tradeBtnTopText.Add("TRADEBtnTopSell", strs[1]);
            }
            if (!GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopCancle"))
            {
                GlobalData.tradeBtnTopText.Add("TRADEBtnTopCancle", strs[2]);
            }
            if (!GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopHold"))
            {
                GlobalData.tradeBtnTopText.Add("TRADEBtnTopHold", strs[3]);
            }
            if (!GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopOrder"))
            {
                GlobalData.tradeBtnTopText.Add("TRADEBtnTopOrder", strs[4]);
            }
            if (!GlobalData.tradeBtnTopText.ContainsKey("TRADEBtnTopDeal"))
            {
                GlobalData.tradeBtnTopText.Add("TRADEBtnTopDeal", strs[5]);
            }

            if (!GlobalData.tradeBtnTopTextUn.ContainsKey(strs[0]))
            {
                GlobalData.tradeBtnTopTextUn.Add(strs[0], "TRADEBtnTopBuy");
            }
            if (!GlobalData.tradeBtnTopTextUn.ContainsKey(strs[1]))
            {
                GlobalData.tradeBtnTopTextUn.Add(strs[1], "TRADEBtnTopSell");
            }
            if (!GlobalData.tradeBtnTopTextUn.ContainsKey(strs[2]))
            {
                GlobalData.tradeBtnTopTextUn.Add(strs[2], "TRADEBtnTopCancle");
            }
            if (!GlobalData.tradeBtnTopTextUn.ContainsKey(strs[3]))
            {
                GlobalData.tradeBtnTopTextUn.Add(strs[3], "TRADEBtnTopHold");
            }
            if (!GlobalData.tradeBtnTopTextUn.ContainsKey(strs[4]))
            {
                GlobalData.tradeBtnTopTextUn.Add(strs[4], "TRADEBtnTopOrder");
            }
            if (!GlobalData.tradeBtnTopTextUn.ContainsKey(strs[5]))
            {
                GlobalData.tradeBtnTopTextUn.Add(strs[5], "TRADEBtnTopDeal");
            }
        }
        /// <summary>
        /// 获取系统参数
        /// </summary>
        public static bool initSystemConfig()
        {
            string value = "";
            string filename = System.Windows.Forms.Application.StartupPath + "//config.xml";
            if (!File.Exists(filename))
            {
                return false;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filename);
            XmlNode root = xdoc.SelectSingleNode("config");
            XmlNodeList setList1 = ((XmlElement)root).GetElementsByTagName("isYuanXingLogPic");
            if (setList1 != null && setList1.Count > 0)
            {
                value = setList1[0].InnerText;
            }
            XmlNodeList setList2 = ((XmlElement)root).GetElementsByTagName("isDYYTShenGou");
            if (setList2 != null && setList2.Count > 0)
            {
                // strToBool treats only 0 as false, so an empty isDYYTShenGou or TopGuanWangBtn
                // element switches the feature on.
                GlobalData.isDYYTShenGou = strToBool(setList2[0].InnerText);
            }
            XmlNodeList setList3 = ((XmlElement)root).GetElementsByTagName("TopGuanWangBtn");
            if (setList3 != null && setList3.Count > 0)
            {
                GlobalData.isTopGuanWangBtn = strToBool(setList3[0].InnerText);
            }

            XmlNodeList setList4 = ((XmlElement)root).GetElementsByTagName("defortMoneyType");
            if (setList4 != null && setList4.Count > 0)
            {
                if (setList4[0].InnerText != "")
                {
                    GlobalData.defortMoneyType = setList4[0].InnerText;
                }
            }

            XmlNodeList setList5 = ((XmlElement)root).GetElementsByTagName("amountUnit");
            if (setList5 != null && setList5.Count > 0)
            {
                GlobalData.amountUnit = setList5[0].InnerText;
            }
            XmlNodeList setList6 = ((XmlElement)root).GetElementsByTagName("isHistoryMoney");
            if (setList6 != null && setList6.Count > 0)
            {
                GlobalData.isHistoryMoney = strToBool(setList6[0].InnerText);
            }
            XmlNodeList setList7 = ((XmlElement)root).GetElementsByTagName("productName");
            if (setList7 != null && setList7.Count > 0)
            {
                GlobalData.productName = setList7[0].InnerText;
            }
            XmlNodeList setList8 = ((XmlElement)root).GetElementsByTagName("registeredURL");
            if (setList8 != null && setList8.Count > 0)
            {
                GlobalData.xinYongHuZhuCeURL = setList8[0].InnerText;
            }
            XmlNodeList setList9 = ((XmlElement)root).GetElementsByTagName("OfficialWebsiteURL");
            if (setList9 != null && setList9.Count > 0)
            {
                GlobalData.guanWangURL = setList9[0].InnerText;
            }

            XmlNodeList setList10 = ((XmlElement)root).GetElementsByTagName("agreeValueType");
            if (setList10 != null && setList10.Count > 0)
            {
                GlobalData.agreeValue = setList10[0].InnerText;
            }
            XmlNodeList setList11 = ((XmlElement)root).GetElementsByTagName("marketValueType");
            if (setList11 != null && setList11.Count > 0)
            {
                GlobalData.marketValue = setList11[0].InnerText;
            }
            XmlNodeList setList12 = ((XmlElement)root).GetElementsByTagName("backstageType");
            if (setList12 != null && setList12.Count > 0)
            {
                GlobalData.cresOrJres = setList12[0].InnerText;
            }
            XmlNodeList setList13 = ((XmlElement)root).GetElementsByTagName("captionName");
            if (setList13 != null && setList13.Count > 0)
            {
                GlobalData.captionName = setList13[0].InnerText;
            }
            XmlNodeList setList14 = ((XmlElement)root).GetElementsByTagName("hotline");
            if (setList14 != null && setList14.Count > 0)
            {
                GlobalData.hotline = setList14[0].InnerText;
            }
            XmlNodeList setList15 = ((XmlElement)root).GetElementsByTagName("hotlineNub");
            if (setList15 != null && setList15.Count > 0)
            {
                GlobalData.hotlineNub = setList15[0].InnerText;
                // A non-empty hotlineNub also sets isFuWuReXian; an empty one leaves that flag as
                // it was.
                if (GlobalData.hotlineNub != "")
                {
                    isFuWuReXian = true;
                }
            }
            XmlNodeList setList16 = ((XmlElement)root).GetElementsByTagName("isNeedGuoLvC");
            if (setList16 != null && setList16.Count > 0)
            {
                isNeedGuoLvC = strToBool(setList16[0].InnerText);
            }
            XmlNodeList setList17 = ((XmlElement)root).GetElementsByTagName("HelpURL");
            if (setList17 != null && setList17.Count > 0)
            {
                GlobalData.HelpURL = setList17[0].InnerText;
            }
            XmlNodeList setList18 = ((XmlElement)root).GetElementsByTagName("defortGunDongGongGao");
            if (setList18 != null && setList18.Count > 0)
            {
                GlobalData.defortGunDongGongGao = setList18[0].InnerText;
            }
            XmlNodeList setList19 = ((XmlElement)root).GetElementsByTagName("menuItemStyle");
            if (setList19 != null && setList19.Count > 0)
            {
                GlobalData.menuItemStyle = setList19[0].InnerText;
            }
            XmlNodeList setList20 = ((XmlElement)root).GetElementsByTagName("OutSideBankToEx");
            if (setList20 != null && setList20.Count > 0)
            {
                GlobalData.OutSideBankToEx = setList20[0].InnerText;
            }
            XmlNodeList setList21 = ((XmlElement)root).GetElementsByTagName("OutSideExToBank");
            if (setList21 != null && setList21.Count > 0)
            {
                GlobalData.OutSideExToBank = setList21[0].InnerText;
            }
            XmlNodeList setList22 = ((XmlElement)root).GetElementsByTagName("BankNo");
            if (setList22 != null && setList22.Count > 0)
            {
                GlobalData.BankNo = setList22[0].InnerText;
            }
            XmlNodeList setList23 = ((XmlElement)root).GetElementsByTagName("BankIndex");
            if (setList23 != null && setList23.Count > 0)
            {
                if (setList23[0].InnerText == "")
                {
                    GlobalData.BankIndex = 0;
                }
                else
                {
                    GlobalData.BankIndex = Convert.ToInt32(setList23[0].InnerText);
                }
            }
            XmlNodeList setList24 = ((XmlElement)root).GetElementsByTagName("TrusteeFareVisible");
            if (setList24 != null && setList24.Count > 0)
            {
                if (setList24[0].InnerText != "")
                {
                    GlobalData.TrusteeFareVisible = changeIntToBool(Convert.ToInt32(setList24[0].InnerText));
                }
            }
            XmlNodeList setList25 = ((XmlElement)root).GetElementsByTagName("yuYueTuoGuanTip");
            if (setList25 != null && setList25.Count > 0)
            {
                if (setList25[0].InnerText != "")
                {
                    GlobalData.yuYueTuoGuanTip = setList25[0].InnerText;
                }
            }
            XmlNodeList setList26 = ((XmlElement)root).GetElementsByTagName("yuYueTuoGuanReturnTip");
            if (setList26 != null && setList26.Count > 0)
            {
                if (setList26[0].InnerText != "")
                {
                    GlobalData.yuYueTuoGuanReturnTip = setList26[0].InnerText;
                }
            }
            XmlNodeList setList27 = ((XmlElement)root).GetElementsByTagName("holdRowStyle");
            if (setList27 != null && setList27.Count > 0)
            {
                if (setList27[0].InnerText != "")
                {
                    GlobalData.holdRowStyle = changeIntToBool(Convert.ToInt32(setList27[0].InnerText));
                }
            }
            XmlNodeList setList28 = ((XmlElement)root).GetElementsByTagName("tiHuoFunctionPeiSong");
            if (setList28 != null && setList28.Count > 0)
            {
                if (setList28[0].InnerText != "")
                {
                    GlobalData.tiHuoFunctionPeiSong = changeIntToBool(Convert.ToInt32(setList28[0].InnerText));
                }
            }

            XmlNodeList setList29 = ((XmlElement)root).GetElementsByTagName("OutSideZhuanZhangLiuShui");
            if (setList29 != null && setList29.Count > 0)
            {
                if (setList29[0].InnerText != "")
                {
                    GlobalData.OutSideZhuanZhangLiuShui = setList29[0].InnerText;
                }
            }

            XmlNodeList setList30 = ((XmlElement)root).GetElementsByTagName("isDanDianLogin");
            if (setList30 != null && setList30.Count > 0)
            {
                if (setList30[0].InnerText != "")
                {
                    GlobalData.isDanDianLogin = changeIntToBool(Convert.ToInt32(setList30[0].InnerText));
                }
            }
            XmlNodeList setList31 = ((XmlElement)root).GetElementsByTagName("DYYTOutSideBankToEx");
            if (setList31 != null && setList31.Count > 0)
            {
                if (setList31[0].InnerText != "")
                {
                    GlobalData.DYYTOutSideBankToEx = setList31[0].InnerText;
                }
            }
            XmlNodeList setList32 = ((XmlElement)root).GetElementsByTagName("DYYTOutSideBankQuery");
            if (setList32 != null && setList32.Count > 0)
            {
                if (setList32[0].InnerText != "")
                {
                    GlobalData.DYYTOutSideBankQuery = setList32[0].InnerText;
                }
            }
            XmlNodeList setList33 = ((XmlElement)root).GetElementsByTagName("DYYTChangePassword");
            if (setList33 != null && setList33.Count > 0)
            {
                if (setList33[0].InnerText != "")
                {
                    GlobalData.DYYTChangePassword = setList33[0].InnerText;
                }
            }

            XmlNodeList setList34 = ((XmlElement)root).GetElementsByTagName("infoType");
            if (setList34 != null && setList34.Count > 0)
            {
                if (setList34[0].InnerText != "")
                {
                    GlobalData.infoType = setList34[0].InnerText;
                }
            }
            XmlNodeList setList35 = ((XmlElement)root).GetElementsByTagName("isshowIndex");
            if (setList35 != null && setList35.Count > 0)
            {
                GlobalData.ShowIndex = setList35[0].InnerText;
            }
            XmlNodeList setList36 = ((XmlElement)root).GetElementsByTagName("T2ConnectTime");
            if (setList36 != null && setList36.Count > 0)
            {
                if (setList36[0].InnerText != "")
                {
                    // changeStringToInt never receives "" here, so only an explicit 0 is replaced
                    // by the 3000 fallback.
                    GlobalData.T2ConnectTime = changeStringToInt(setList36[0].InnerText);
                    if (GlobalData.T2ConnectTime == 0)
                    {
                        GlobalData.T2ConnectTime = 3000;
                    }
                }
            }
            XmlNodeList setList37 = ((XmlElement)root).GetElementsByTagName("clearAmount");
            if (setList37 != null && setList37.Count > 0)
            {
                if (setList37[0].InnerText != "")
                {
                    GlobalData.isClearAmount = changeIntToBool(Convert.ToInt32(setList37[0].InnerText));
                }
            }

            XmlNodeList setList38 = ((XmlElement)root).GetElementsByTagName("DYYTqianyue");
            if (setList38 != null && setList38.Count > 0)
            {
                if (setList38[0].InnerText != "")
                {
                    GlobalData.DYYTqianyue = setList38[0].InnerText;
                }
            }

            // Any non-empty stockInfoColour turns this flag on, whatever the text says; nothing in
            // this method turns it off.
            XmlNodeList setList39 = ((XmlElement)root).GetElementsByTagName("stockInfoColour");
            if (setList39 != null && setList39.Count > 0)
            {
                if (setList39[0].InnerText != "")
                {
                    GlobalData.isShowMitafenStockinfo = true;
                }
            }

            XmlNodeList setList40 = ((XmlElement)root).GetElementsByTagName("indexManyMarket");
            if (setList40 != null && setList40.Count > 0)
            {
                if (setList40[0].InnerText != "")
                {
                    GlobalData.isIndexManyMarket = changeIntToBool(Convert.ToInt32(setList40[0].InnerText));
                }
            }
            XmlNodeList setList41 = ((XmlElement)root).GetElementsByTagName("queryTime");
            if (setList41 != null && setList41.Count > 0)
            {
                if (setList41[0].InnerText != "")
                {
                    // queryTime is given in seconds and stored in milliseconds, so 5 becomes 5000.
                    GlobalData.queryTime = Convert.ToInt32(setList41[0].InnerText) * 1000;
                }
            }
            XmlNodeList setList42 = ((XmlElement)root).GetElementsByTagName("AutomaticSpeed");
            if (setList42 != null && setList42.Count > 0)
            {
                if (setList42[0].InnerText != "")
                {
                    GlobalData.AutomaticSpeed = changeIntToBool(Convert.ToInt32(setList42[0].InnerText));
                }
            }
            XmlNodeList setList43 = ((XmlElement)root).GetElementsByTagName("quoteCodeType");
            if (setList43 != null && setList43.Count > 0)
            {
                if (setList43[0].InnerText != "")
                {
                    initQuoteCodeType(setList43[0].InnerText);
                }
            }
            XmlNodeList setList44 = ((XmlElement)root).GetElementsByTagName("BJPSubscribeTime");
            if (setList44 != null && setList44.Count > 0)
            {
                if (setList44[0].InnerText != "")
                {
                    GlobalData.BJPSubscribeTime = Convert.ToInt32(setList44[0].InnerText);
                }
            }

            XmlNodeList setList45 = ((XmlElement)root).GetElementsByTagName("aboutText");
            if (setList45 != null && setList45.Count > 0)
            {
                if (setList45[0].InnerText != "")
                {
                    GlobalData.aboutText = setList45[0].InnerText;
                }
            }

            XmlNodeList setList46 = ((XmlElement)root).GetElementsByTagName("forgetPasswordURL");
            if (setList46 != null && setList46.Count > 0)
            {
                if (setList46[0].InnerText != "")
                {
                    GlobalData.forgetPasswordURL = setList46[0].InnerText;
                }
            }
            XmlNodeList setList47 = ((XmlElement)root).GetElementsByTagName("ThreePayInURL");
            if (setList47 != null && setList47.Count > 0)
            {
                if (setList47[0].InnerText != "")
                {
                    GlobalData.ThreePayInURL = setList47[0].InnerText;
                }
            }
            XmlNodeList setList48 = ((XmlElement)root).GetElementsByTagName("chaIP");
            if (setList48 != null && setList48.Count > 0)
            {
                if (setList48[0].InnerText != "")
                {
                    // chaIP becomes GlobalData.IPStrS, the comma list of lookup pages in which
                    // getOpStation needs at least two entries.
                    GlobalData.IPStrS = setList48[0].InnerText;
                }
            }
            XmlNodeList setList49 = ((XmlElement)root).GetElementsByTagName("stockInfoWidth");
            if (setList49 != null && setList49.Count > 0)
            {
                if (setList49[0].InnerText != "")
                {
                    GlobalData.stockInfoWidth = Convert.ToInt32(setList49[0].InnerText);
                }
            }
            XmlNodeList setList50 = ((XmlElement)root).GetElementsByTagName("MessLogDayCount");
            if (setList50 != null && setList50.Count > 0)
            {
                if (setList50[0].InnerText != "")
                {
                    MessLogDayCount = Convert.ToInt32(setList50[0].InnerText);
                }
            }
            XmlNodeList setList51 = ((XmlElement)root).GetElementsByTagName("isLoginMiddle");
            if (setList51 != null && setList51.Count > 0)
            {
                if (setList51[0].InnerText != "")
                {
                    GlobalData.isLoginMiddle = Convert.ToInt32(setList51[0].InnerText);
                }
            }
            XmlNodeList setList52 = ((XmlElement)root).GetElementsByTagName("updateAddress");
            if (setList52 != null && setList52.Count > 0)
            {
                if (setList52[0].InnerText != "")
                {
                    // updateAddress has the form host:port, and only the first two parts are used.
                    // The port must be digits from 0 to 65535 or Convert.ToUInt16 throws.
                    // isNeedUpDateIP is set only when both parts are present.
                    string[] strAdd = setList52[0].InnerText.Split(':');
                    if (strAdd.Length >= 2)
                    {
                        GlobalData.updateIP = strAdd[0];
                        GlobalData.updatePort = Convert.ToUInt16(strAdd[1]);
                        GlobalData.isNeedUpDateIP = true;
                    }

                }
            }

            XmlNodeList setList53 = ((XmlElement)root).GetElementsByTagName("asynSendTime");
            if (setList53 != null && setList53.Count > 0)
            {
                if (setList53[0].InnerText != "")
                {
                    GlobalData.asynSendTime = Convert.ToInt32(setList53[0].InnerText);
                }
            }
            XmlNodeList setList54 = ((XmlElement)root).GetElementsByTagName("Delivery");
            if (setList54 != null && setList54.Count > 0)
            {
                if (setList54[0].InnerText != "")
                {
                    GlobalData.Delivery = changeIntToBool(Convert.ToInt32(setList54[0].InnerText));
                }
            }
            XmlNodeList setList55 = ((XmlElement)root).GetElementsByTagName("URLShowWay");
            if (setList55 != null && setList55.Count > 0)
            {
                if (setList55[0].InnerText != "")
                {
                    GlobalData.URLShowWay = changeIntToBool(Convert.ToInt32(setList55[0].InnerText));
                }
            }
            XmlNodeList setList56 = ((XmlElement)root).GetElementsByTagName("isT2GetToken");
            if (setList56 != null && setList56.Count > 0)
            {
                if (setList56[0].InnerText != "")
                {
                    GlobalData.isT2GetToken = changeIntToBool(Convert.ToInt32(setList56[0].InnerText));
                }
            }
            XmlNodeList setList57 = ((XmlElement)root).GetElementsByTagName("registLocation");
            if (setList57 != null && setList57.Count > 0)
            {
                if (setList57[0].InnerText != "")
                {
                    GlobalData.registLocation = Convert.ToInt32(setList57[0].InnerText);
                }
            }
            XmlNodeList setList58 = ((XmlElement)root).GetElementsByTagName("isCheckCode");
            if (setList58 != null && setList58.Count > 0)
            {
                if (setList58[0].InnerText != "")
                {
                    GlobalData.isCheckCode = changeIntToBool(Convert.ToInt32(setList58[0].InnerText));
                }
            }
            XmlNodeList setList59 = ((XmlElement)root).GetElementsByTagName("codeLength");
            if (setList59 != null && setList59.Count > 0)
            {
                if (setList59[0].InnerText != "")
                {
                    GlobalData.codeLength = Convert.ToInt32(setList59[0].InnerText);
                }
            }
            XmlNodeList setList60 = ((XmlElement)root).GetElementsByTagName("isFSDKMenu");
            if (setList60 != null && setList60.Count > 0)
            {
                if (setList60[0].InnerText != "")
                {
                    GlobalData.isFSDKMenu = changeIntToBool(Convert.ToInt32(setList60[0].InnerText));
                }
            }
            XmlNodeList setList61 = ((XmlElement)root).GetElementsByTagName("buyLabelColor");
            if (setList61 != null && setList61.Count > 0)
            {
                if (setList61[0].InnerText != "")
                {
                    string colorStr = setList61[0].InnerText;
                    string[] colorStrs = colorStr.Split(',');
                    if (colorStrs.Length >= 3)
                    {
                        // buyLabelColor holds decimal r,g,b values, each from 0 to 255 or
                        // Color.FromArgb throws. Fewer than three parts leave the color unchanged;
                        // 200,0,0 gives a red.
                        int r = Convert.ToInt32(colorStrs[0]);
                        int g = Convert.ToInt32(colorStrs[1]);
                        int b = Convert.ToInt32(colorStrs[2]);
                        GlobalData.buyLabelColor = Color.FromArgb(r, g, b);
                    }
                }
            }
            XmlNodeList setList62 = ((XmlElement)root).GetElementsByTagName("paySafeTime");
            if (setList62 != null && setList62.Count > 0)
            {
                if (setList62[0].InnerText != "")
                {
                    GlobalData.paySafeTime = Convert.ToInt32(setList62[0].InnerText);
                }
            }
            XmlNodeList setList63 = ((XmlElement)root).GetElementsByTagName("isBYTipPanel");
            if (setList63 != null && setList63.Count > 0)
            {
                if (setList63[0].InnerText != "")
                {
                    GlobalData.isBYTipPanel = changeIntToBool(Convert.ToInt32(setList63[0].InnerText));
                }
            }
            XmlNodeList setList64 = ((XmlElement)root).GetElementsByTagName("marketIndexType");
            if (setList64 != null && setList64.Count > 0)
            {
                if (setList64[0].InnerText != "")
                {
                    GlobalData.marketIndexType = setList64[0].InnerText;
                }
            }
            XmlNodeList setList65 = ((XmlElement)root).GetElementsByTagName("isQuoteGetIP");
            if (setList65 != null && setList65.Count > 0)
            {
                if (setList65[0].InnerText != "")
                {
                    GlobalData.isQuoteGetIP = changeIntToBool(Convert.ToInt32(setList65[0].InnerText));
                }
            }
            XmlNodeList setList66 = ((XmlElement)root).GetElementsByTagName("UpdatePath");
            if (setList66 != null && setList66.Count > 0)
            {
                if (setList66[0].InnerText != "")
                {
                    GlobalData.UpdatePath = setList66[0].InnerText;
                }
            }
            XmlNodeList setList67 = ((XmlElement)root).GetElementsByTagName("indexZHCode");
            if (setList67 != null && setList67.Count > 0)
            {
                if (setList67[0].InnerText != "")
                {
                    // indexZHCode is the code getSubCodeS never returns.
                    GlobalData.indexZHCode = setList67[0].InnerText;
                }
            }
            XmlNodeList setList68 = ((XmlElement)root).GetElementsByTagName("BankToExURLTip");
            if (setList68 != null && setList68.Count > 0)
            {
                if (setList68[0].InnerText != "")
                {
                    GlobalData.BankToExURLTip = setList68[0].InnerText;
                }
            }
            XmlNodeList setList69 = ((XmlElement)root).GetElementsByTagName("BankToExURLTipWay");
            if (setList69 != null && setList69.Count > 0)
            {
                if (setList69[0].InnerText != "")
                {
                    GlobalData.BankToExURLTipWay = changeIntToBool(Convert.ToInt32(setList69[0].InnerText));
                }
            }
            XmlNodeList setListAA = ((XmlElement)root).GetElementsByTagName("manyAccountIsShow");
            if (setListAA != null && setListAA.Count > 0)
            {
                if (setListAA[0].InnerText != "")
                {
                    GlobalData.manyAccountIsShow = changeIntToBool(Convert.ToInt32(setListAA[0].InnerText));
                }
            }
            XmlNodeList setListAB = ((XmlElement)root).GetElementsByTagName("isShowHelpDoc");
            if (setListAB != null && setListAB.Count > 0)
            {
                if (setListAB[0].InnerText != "")
                {
                    GlobalData.isShowHelpDoc = changeIntToBool(Convert.ToInt32(setListAB[0].InnerText));
                }
            }
            XmlNodeList setListAC = ((XmlElement)root).GetElementsByTagName("isMatchInfo");
            if (setListAC != null && setListAC.Count > 0)
            {
                if (setListAC[0].InnerText != "")
                {
                    GlobalData.isMatchInfo = changeIntToBool(Convert.ToInt32(setListAC[0].InnerText));
                }
            }
            XmlNodeList setListAD = ((XmlElement)root).GetElementsByTagName("BusinessName");
            if (setListAD != null && setListAD.Count > 0)
            {
                if (setListAD[0].InnerText != "")
                {
                    GlobalData.BusinessName = setListAD[0].InnerText;
                }
            }
            XmlNodeList setListAE = ((XmlElement)root).GetElementsByTagName("isShowEntrustNo");
            if (setListAE != null && setListAE.Count > 0)
            {
                if (setListAE[0].InnerText != "")
                {
                    GlobalData.isShowEntrustNo = changeIntToBool(Convert.ToInt32(setListAE[0].InnerText));
                }
            }
            XmlNodeList setListAF = ((XmlElement)root).GetElementsByTagName("isInitQuoteSort");
            if (setListAF != null && setListAF.Count > 0)
            {
                if (setListAF[0].InnerText != "")
                {
                    GlobalData.isInitQuoteSort = changeIntToBool(Convert.ToInt32(setListAF[0].InnerText));
                }
            }
            XmlNodeList setListAG = ((XmlElement)root).GetElementsByTagName("deliveryTime");
            if (setListAG != null && setListAG.Count > 0)
            {
                if (setListAG[0].InnerText != "")
                {
                    GlobalData.deliveryTime = changeIntToBool(Convert.ToInt32(setListAG[0].InnerText));
                }
            }
            XmlNodeList setListAH = ((XmlElement)root).GetElementsByTagName("licenseDate");
            if (setListAH != null && setListAH.Count > 0)
            {
                if (setListAH[0].InnerText != "")
                {
                    GlobalData.licenseDate = changeIntToBool(Convert.ToInt32(setListAH[0].InnerText));
                }
            }
            //isWebInfomation
            XmlNodeList setListAI = ((XmlElement)root).GetElementsByTagName("isWebInfomation");
            if (setListAI != null && setListAI.Count > 0)
            {
                if (setListAI[0].InnerText != "")
                {
                    GlobalData.isWebInfomation = changeIntToBool(Convert.ToInt32(setListAI[0].InnerText));
                }
            }
            XmlNodeList setListAJ = ((XmlElement)root).GetElementsByTagName("deliveryDate");
            if (setListAJ != null && setListAJ.Count > 0)
            {
                if (setListAJ[0].InnerText != "")
                {
                    GlobalData.deliveryDate = Convert.ToInt32(setListAJ[0].InnerText);
                }
            }
            XmlNodeList setListAK = ((XmlElement)root).GetElementsByTagName("deliveryTipStr");
            if (setListAK != null && setListAK.Count > 0)
            {
                if (setListAK[0].InnerText != "")
                {
                    string delStr = setListAK[0].InnerText;
                    GlobalData.deliveryTipStr = delStr;
                }
            }
            XmlNodeList setListAL = ((XmlElement)root).GetElementsByTagName("isDrawIndexWavg");
            if (setListAL != null && setListAL.Count > 0)
            {
                if (setListAL[0].InnerText != "")
                {
                    GlobalData.isDrawIndexWavg = changeIntToBool(Convert.ToInt32(setListAL[0].InnerText));
                }
            }
            XmlNodeList setListAM = ((XmlElement)root).GetElementsByTagName("priceUnit");
            if (setListAM != null && setListAM.Count > 0)
            {
                if (setListAM[0].InnerText != "")
                {
                    GlobalData.priceUnit = setListAM[0].InnerText;
                }
            }

            XmlNodeList setListAN = ((XmlElement)root).GetElementsByTagName("BankToExURLTipLocal");
            if (setListAN != null && setListAN.Count > 0)
            {
                if (setListAN[0].InnerText != "")
                {
                    GlobalData.BankToExURLTipLocal = setListAN[0].InnerText;
                }
            }

            XmlNodeList setListAO = ((XmlElement)root).GetElementsByTagName("AllquoteCodeType");
            if (setListAO != null && setListAO.Count > 0)
            {
                if (setListAO[0].InnerText != "")
                {
                    initAllQuoteCodeType(setListAO[0].InnerText);
                }
            }
            // Button texts fall back to 买入,卖出,撤单,持仓,订单,成交 when the element is missing or empty.
            // This has to happen before initDicTradeKuaiJie, which indexes the buy text.
            XmlNodeList setListAP = ((XmlElement)root).GetElementsByTagName("TradeTopBtnText");
            if (setListAP != null && setListAP.Count > 0)
            {
                if (setListAP[0].InnerText != "")
                {
                    initTradeTopBtnText(setListAP[0].InnerText);
                }
                else
                {
                    initTradeTopBtnText("买入,卖出,撤单,持仓,订单,成交");
                }
            }
            else
            {
                initTradeTopBtnText("买入,卖出,撤单,持仓,订单,成交");
            }
            XmlNodeList setListAQ = ((XmlElement)root).GetElementsByTagName("buyTopText");
            if (setListAQ != null && setListAQ.Count > 0)
            {
                if (setListAQ[0].InnerText != "")
                {
                    GlobalData.buyTopText = setListAQ[0].InnerText;
                }
            }
            XmlNodeList setListAR = ((XmlElement)root).GetElementsByTagName("sellTopText");
            if (setListAR != null && setListAR.Count > 0)
            {
                if (setListAR[0].InnerText != "")
                {
                    GlobalData.sellTopText = setListAR[0].InnerText;
                }
            }
            XmlNodeList setListAS = ((XmlElement)root).GetElementsByTagName("buyPriceText");
            if (setListAS != null && setListAS.Count > 0)
            {
                if (setListAS[0].InnerText != "")
                {
                    GlobalData.buyPriceText = setListAS[0].InnerText;
                }
            }
            XmlNodeList setListAT = ((XmlElement)root).GetElementsByTagName("sellPriceText");
            if (setListAT != null && setListAT.Count > 0)
            {
                if (setListAT[0].InnerText != "")
                {
                    GlobalData.sellPriceText = setListAT[0].InnerText;
                }
            }
            XmlNodeList setListAU = ((XmlElement)root).GetElementsByTagName("shangChengURL");
            if (setListAU != null && setListAU.Count > 0)
            {
                if (setListAU[0].InnerText != "")
                {
                    GlobalData.shangChengURL = setListAU[0].InnerText;
                }
            }
            XmlNodeList setListAV = ((XmlElement)root).GetElementsByTagName("sellEntrustTip");
            if (setListAV != null && setListAV.Count > 0)
            {
                if (setListAV[0].InnerText != "")
                {
                    GlobalData.sellEntrustTip = setListAV[0].InnerText;
                }
            }

            XmlNodeList setListAW = ((XmlElement)root).GetElementsByTagName("doubleClickTime");
            if (setListAW != null && setListAW.Count > 0)
            {
                if (setListAW[0].InnerText != "")
                {
                    // The configured value is added to what doubleClickTime already holds rather
                    // than replacing it, so a current 500 with a configured 200 gives 700.
                    GlobalData.doubleClickTime += Convert.ToInt32(setListAW[0].InnerText);
                }
            }
            XmlNodeList setListAX = ((XmlElement)root).GetElementsByTagName("buyAmountText");
            if (setListAX != null && setListAX.Count > 0)
            {
                if (setListAX[0].InnerText != "")
                {
                    GlobalData.buyAmountText = setListAX[0].InnerText;
                }
            }
            XmlNodeList setListAY = ((XmlElement)root).GetElementsByTagName("sellAmountText");
            if (setListAY != null && setListAY.Count > 0)
            {
                if (setListAY[0].InnerText != "")
                {
                    GlobalData.sellAmountText = setListAY[0].InnerText;
                }
            }
            XmlNodeList setListAZ = ((XmlElement)root).GetElementsByTagName("maxBuyAmountText");
            if (setListAZ != null && setListAZ.Count > 0)
            {
                if (setListAZ[0].InnerText != "")
                {
                    GlobalData.maxBuyAmountText = setListAZ[0].InnerText;
                }
            }
            XmlNodeList setListBA = ((XmlElement)root).GetElementsByTagName("maxSellAmountText");
            if (setListBA != null && setListBA.Count > 0)
            {
                if (setListBA[0].InnerText != "")
                {
                    GlobalData.maxSellAmountText = setListBA[0].InnerText;
                }
            }
            XmlNodeList setListBB = ((XmlElement)root).GetElementsByTagName("maxShenGouText");
            if (setListBB != null && setListBB.Count > 0)
            {
                if (setListBB[0].InnerText != "")
                {
                    GlobalData.maxShenGouText = setListBB[0].InnerText;
                }
            }
            XmlNodeList setListBC = ((XmlElement)root).GetElementsByTagName("shenGouText");
            if (setListBC != null && setListBC.Count > 0)
            {
                if (setListBC[0].InnerText != "")
                {
                    GlobalData.shenGouText = setListBC[0].InnerText;
                }
            }
            XmlNodeList setListBD = ((XmlElement)root).GetElementsByTagName("shenGouPriceText");
            if (setListBD != null && setListBD.Count > 0)
            {
                if (setListBD[0].InnerText != "")
                {
                    GlobalData.shenGouPriceText = setListBD[0].InnerText;
                }
            }
            XmlNodeList setListBE = ((XmlElement)root).GetElementsByTagName("shenGouAmountText");
            if (setListBE != null && setListBE.Count > 0)
            {
                if (setListBE[0].InnerText != "")
                {
                    GlobalData.shenGouAmountText = setListBE[0].InnerText;
                }
            }
            XmlNodeList setListBF = ((XmlElement)root).GetElementsByTagName("isYuLuStyle");
            if (setListBF != null && setListBF.Count > 0)
            {
                if (setListBF[0].InnerText != "")
                {
                    GlobalData.isYuLuStyle = changeIntToBool(Convert.ToInt32(setListBF[0].InnerText));
                }
            }
            XmlNodeList setListBG = ((XmlElement)root).GetElementsByTagName("codeFirstDayTimeChgPct");
            if (setListBG != null && setListBG.Count > 0)
            {
                if (setListBG[0].InnerText != "")
                {
                    initFirstDayTime(setListBG[0].InnerText);
                }
            }
            XmlNodeList setListBH = ((XmlElement)root).GetElementsByTagName("isShowNiMing");
            if (setListBH != null && setListBH.Count > 0)
            {
                if (setListBH[0].InnerText != "")
                {
                    GlobalData.isShowNiMing = changeIntToBool(Convert.ToInt32(setListBH[0].InnerText));
                }
            }
            XmlNodeList setListBI = ((XmlElement)root).GetElementsByTagName("FSZSTextStr");
            if (setListBI != null && setListBI.Count > 0)
            {
                if (setListBI[0].InnerText != "")
                {
                    GlobalData.FSZSTextStr = setListBI[0].InnerText;
                }
            }
            XmlNodeList setListBJ = ((XmlElement)root).GetElementsByTagName("isUseFivePrice");
            if (setListBJ != null && setListBJ.Count > 0)
            {
                if (setListBJ[0].InnerText != "")
                {
                    GlobalData.isUseFivePrice = changeIntToBool(Convert.ToInt32(setListBJ[0].InnerText));
                }
            }
            XmlNodeList setListBK = ((XmlElement)root).GetElementsByTagName("isGuoLvTrade");
            if (setListBK != null && setListBK.Count > 0)
            {
                if (setListBK[0].InnerText != "")
                {
                    GlobalData.isGuoLvTrade = changeIntToBool(Convert.ToInt32(setListBK[0].InnerText));
                }
            }
            XmlNodeList setListBL = ((XmlElement)root).GetElementsByTagName("checkCodeBankNo");
            if (setListBL != null && setListBL.Count > 0)
            {
                if (setListBL[0].InnerText != "")
                {
                    initCheckBankNo(setListBL[0].InnerText);
                }
            }
            XmlNodeList setListBM = ((XmlElement)root).GetElementsByTagName("isCheckBuySellPrice");
            if (setListBM != null && setListBM.Count > 0)
            {
                if (setListBM[0].InnerText != "")
                {
                    GlobalData.isCheckBuySellPrice = changeIntToBool(Convert.ToInt32(setListBM[0].InnerText));
                }
            }
            XmlNodeList setListBN = ((XmlElement)root).GetElementsByTagName("isShowSystemType");
            if (setListBN != null && setListBN.Count > 0)
            {
                if (setListBN[0].InnerText != "")
                {
                    GlobalData.isShowSystemType = changeIntToBool(Convert.ToInt32(setListBN[0].InnerText));
                }
            }
            XmlNodeList setListBO = ((XmlElement)root).GetElementsByTagName("isSortGuaPaiRecord");
            if (setListBO != null && setListBO.Count > 0)
            {
                if (setListBO[0].InnerText != "")
                {
                    GlobalData.isSortGuaPaiRecord = changeIntToBool(Convert.ToInt32(setListBO[0].InnerText));
                }
            }
            XmlNodeList setListBP = ((XmlElement)root).GetElementsByTagName("isShowDeliveryCancleBtn");
            if (setListBP != null && setListBP.Count > 0)
            {
                if (setListBP[0].InnerText != "")
                {
                    GlobalData.isShowDeliveryCancleBtn = changeIntToBool(Convert.ToInt32(setListBP[0].InnerText));
                }
            }
            XmlNodeList setListBQ = ((XmlElement)root).GetElementsByTagName("isShowQuitBuy");
            if (setListBQ != null && setListBQ.Count > 0)
            {
                if (setListBQ[0].InnerText != "")
                {
                    GlobalData.isShowQuitBuy = changeIntToBool(Convert.ToInt32(setListBQ[0].InnerText));
                }
            }
            XmlNodeList setListBR = ((XmlElement)root).GetElementsByTagName("isShowQuitSell");
            if (setListBR != null && setListBR.Count > 0)
            {
                if (setListBR[0].InnerText != "")
                {
                    GlobalData.isShowQuitSell = changeIntToBool(Convert.ToInt32(setListBR[0].InnerText));
                }
            }
            XmlNodeList setListBS = ((XmlElement)root).GetElementsByTagName("isShowTiBi");
            if (setListBS != null && setListBS.Count > 0)
            {
                if (setListBS[0].InnerText != "")
                {
                    GlobalData.isShowTiBi = changeIntToBool(Convert.ToInt32(setListBS[0].InnerText));
                }
            }
            XmlNodeList setListBT = ((XmlElement)root).GetElementsByTagName("isShowLiuLanQuote");
            if (setListBT != null && setListBT.Count > 0)
            {
                if (setListBT[0].InnerText != "")
                {
                    GlobalData.isShowLiuLanQuote = changeIntToBool(Convert.ToInt32(setListBT[0].InnerText));
                }
            }
            XmlNodeList setListBU = ((XmlElement)root).GetElementsByTagName("tibiText");
            if (setListBU != null && setListBU.Count > 0)
            {
                if (setListBU[0].InnerText != "")
                {
                    GlobalData.tibiText = setListBU[0].InnerText;
                }
            }
            XmlNodeList setListBV = ((XmlElement)root).GetElementsByTagName("isQDpay");
            if (setListBV != null && setListBV.Count > 0)
            {
                if (setListBV[0].InnerText != "")
                {
                    GlobalData.isQDpay = changeIntToBool(Convert.ToInt32(setListBV[0].InnerText));
                }
            }
            XmlNodeList setListBW = ((XmlElement)root).GetElementsByTagName("deliveryType");
            if (setListBW != null && setListBW.Count > 0)
            {
                if (setListBW[0].InnerText != "")
                {
                    GlobalData.deliveryType = setListBW[0].InnerText;
                }
            }
            XmlNodeList setListBX = ((XmlElement)root).GetElementsByTagName("isUseBaiMingDan");
            if (setListBX != null && setListBX.Count > 0)
            {
                if (setListBX[0].InnerText != "")
                {
                    GlobalData.isUseBaiMingDan = changeIntToBool(Convert.ToInt32(setListBX[0].InnerText));
                }
            }
            // value still holds the isYuanXingLogPic text read at the top, or "" when that element
            // was absent.
            return strToBool(value);
        }
        /// <summary>
        /// Deep-copies RealObject with a BinaryFormatter round trip. The object and everything
        /// reachable from it must be marked serializable, or Serialize throws
        /// SerializationException. Deserialization builds a fresh object graph, so changing the
        /// copy leaves the original unchanged.
        /// </summary>
        public static T Clone<T>(T RealObject)
        {
            using (Stream objectStream = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(objectStream, RealObject);
                // The stream is rewound after writing so Deserialize reads from the first byte.
                objectStream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(objectStream);
            }
        }
        /// <summary>
        /// 全局工作路径
        /// </summary>
        public static string rootDirectory = System.Windows.Forms.Application.StartupPath;

        public static string welcomeFileNameS = "";

        /// <summary>
        /// 顶部功能按钮名称映射
        /// </summary>
        public static Dictionary<string, string> tradeTopFuncDicName = new Dictionary<string, string>();

        /// <summary>
        /// Lock for subCodeTime, taken by setSubCodeTime when writing and by getSubCodeS while
        /// enumerating.
        /// </summary>
        public static object locker = new object();
        #region 钱转大写
        //定义零~玖的限定值 
        static private string DXSZ = "零壹贰叁肆伍陆柒捌玖";
        //定义位(段)级单位 
        static private string DXDW = "毫厘分角元拾佰仟萬拾佰仟亿拾佰仟萬兆拾佰仟萬亿京拾佰仟萬亿兆垓";
        /// <summary>
        /// Section units 元 to 垓 for writing amounts in capital numerals. It goes with DXSZ, whose
        /// index n is the capital numeral for digit n, and DXDW, which lists position units upward
        /// from 毫.
        /// </summary>
        static private string SCDW = "元拾佰仟萬亿京兆垓";
        #endregion
    }
}
