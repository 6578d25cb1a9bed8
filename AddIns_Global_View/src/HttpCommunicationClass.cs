/*
 * Builds the web-page addresses for the fund transfer, fund-flow query, password change and
 * signing pages, and wraps token check, unlock and logout calls on a shared WebAction. All state
 * is static: the current account, the current token, a per-account token cache and the last URLs
 * built. Every call can therefore change what later calls see. A WebAction is created and
 * initialized either by isTokenJianYan or, lazily, by the four account-based URL getters;
 * isUnLockSuccess and isLogOutSuccess return false until one of these has run. Each remote call
 * reports success by returning an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.JME.UnifiedLogin.ServerCommunication;


namespace AddIns_Global_View
{
    public class HttpCommunicationClass
    {
        /// <summary>
        /// Account used by token check, unlock, logout and the three getBankEx/getPasswordEdit
        /// URLs; nothing in this class assigns it, so callers must set it before those calls.
        /// </summary>
        public static string DYYT_otc_account = "";
        public static string DYYT_login_account = "";
        /// <summary>
        /// Current token, in the form that changeToken decodes; every URL getter overwrites it with
        /// the token it used, so it always reflects the most recent getter call.
        /// </summary>
        public static string DYYT_Token = "";

        /// <summary>
        /// Last fund-flow query URL, written by getTokenQuery and getTokenQueryToken.
        /// </summary>
        public static string DYYT_NOANAL_URL_QUERY = "";
        /// <summary>
        /// Written by the transfer getters and also by the signing getters, so it holds whichever
        /// of them ran last.
        /// </summary>
        public static string DYYT_NOANAL_URL_OPR = "";
        public static string DYYT_PASSWORD_URL_QUERY = "";

        public static bool isTongYiDengLu = false;

        /// <summary>
        /// Shared remote client: replaced on every isTokenJianYan call, and created once by the URL
        /// getters when it is still null.
        /// </summary>
        public static WebAction action = null;

        //account  Token 的键值对
        public static Dictionary<string, string> accountAndToken = new Dictionary<string, string>();
        //判断token是否合法
        public static bool isTokenJianYan()
        {
            // A fresh client is built on each check, so a token check also resets the client that
            // unlock and logout use afterwards.
            action = new WebAction();
            if (action == null)
                return false;
            action.Initialize();

            // An empty account or token fails before any remote call, but the client has already
            // been replaced at this point.
            if (DYYT_otc_account == "")
                return false;
            if (DYYT_Token == "")
                return false;
            // The "cpc" value is passed unchanged to every remote call in this class; an empty
            // reply means the token was accepted, and any other text counts as failure.
            string ret = action.CheckToken("cpc", DYYT_otc_account, DYYT_Token);
            if (ret == String.Empty)
                return true;
            return false;
        }
        //解锁
        public static bool isUnLockSuccess(string password) 
        {
            // Needs a client from an earlier isTokenJianYan or URL getter call; unlike logout, it
            // checks only the account and a non-empty password, not the token.
            if (action == null)
                return false;
            if (DYYT_otc_account == "")
                return false;
            if (password == "")
                return false;
            string unlick = action.UnLock("cpc", DYYT_otc_account, password);
            if (unlick == String.Empty)
                return true;
            return false;
        }
        //登出
        public static bool isLogOutSuccess()
        {
            if (action == null)
                return false;
            if (DYYT_otc_account == "")
                return false;
            if (DYYT_Token == "")
                return false;
            // An empty reply counts as logged out; the token and the cache are left untouched, so
            // a later getter for the same account reuses the cached token.
            string request_LogOut = action.LogOut("cpc", DYYT_otc_account, DYYT_Token);
            if (request_LogOut == String.Empty)
                return true;
            return false;
        }
        //把16进制的Token解码
        private static string changeToken(string token)
        {
            // Decodes the stored token before it goes into a URL; the getters that take a token
            // argument skip this step and insert the token as passed.
            return HexCrypt.HexDecrypt(token);
        }
        //入金功能
        public static string getBankExWebURL()
        {
            //返回web页面的URL。
            string url = getUrlDY(GlobalData.DYYTOutSideBankToEx);
            // The account and the decoded token fill the customerNo and token placeholders; the
            // fixed path is appended to the base that getUrlDY returns.
            string requestUrl = string.Format(url + "register/inOutMoneyTreasure/initMarket?customerNo={0}&token={1}", DYYT_otc_account, changeToken(DYYT_Token));
            return requestUrl;
        }
        //查询资金流水
        public static string getBankExLiuShuiWebURL()
        {
            //返回web页面的URL。
            string url = getUrlDY(GlobalData.DYYTOutSideBankQuery);
            string requestUrl = string.Format(url + "register/inOutMoneyTreasure/initSearchFundIO?customerNo={0}&token={1}", DYYT_otc_account, changeToken(DYYT_Token));
            return requestUrl;
        }

        //修改密码
        public static string getPasswordEditURL() 
        {
            //返回web页面的URL。
            string url = getUrlDY(GlobalData.DYYTChangePassword);
            string requestUrl = string.Format(url + "register/inOutMoneyTreasure/initModifyPwd?customerNo={0}&token={1}", DYYT_otc_account, changeToken(DYYT_Token));
            return requestUrl;
        }

        /// <summary>
        /// Looks in the cache first and asks GetFundsToken only when the account is not cached, so
        /// a token fetched once is reused for that account for the rest of the process. A non-empty
        /// token becomes DYYT_Token, is cached if new, is logged, and is used to build the
        /// change-password URL. An empty token, or any exception, yields an empty string; this
        /// includes the ArgumentNullException that a null account raises in the dictionary lookup.
        /// </summary>
        public static string getPasswordURL(string account)
        {
            // Creates and initializes the shared client on first use only; a client already set by
            // isTokenJianYan is reused as is.
            if (action == null)
            {
                action = new WebAction();
                if (action == null)
                    return "";
                action.Initialize();
            }
            string token = "";
            try
            {
                if (accountAndToken.ContainsKey(account) == false)
                {
                    token = action.GetFundsToken(account);
                }
                else
                {
                    token = accountAndToken[account];
                }

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  修改密码-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTChangePassword);
                    // Example: a base B ending in "?", account A1 and decoded token T give "B" +
                    // "customerNo=A1&token=T&type=hs".
                    DYYT_PASSWORD_URL_QUERY = webUrl + "customerNo=" + account + "&token=" + changeToken(DYYT_Token) + "&type=hs";
                    return DYYT_PASSWORD_URL_QUERY;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same flow as getPasswordURL, but the base comes from DYYTOutSideBankQuery and the result
        /// is stored in DYYT_NOANAL_URL_QUERY.
        /// </summary>
        public static string getTokenQuery(string account)
        {
            if (action == null)
            {
                action = new WebAction();
                if (action == null)
                    return "";
                action.Initialize();
            }
            string token = "";
            try
            {
                if (accountAndToken.ContainsKey(account) == false)
                {
                    token = action.GetFundsToken(account);
                }
                else
                {
                    token = accountAndToken[account];
                }

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  出入金查询-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTOutSideBankQuery);
                    DYYT_NOANAL_URL_QUERY = webUrl + "customerNo=" + account + "&token=" + changeToken(DYYT_Token) + "&type=hs";
                    return DYYT_NOANAL_URL_QUERY;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Same flow, building the transfer URL from DYYTOutSideBankToEx into DYYT_NOANAL_URL_OPR;
        /// it also passes the bare base address to WriteLogToLicense.
        /// </summary>
        public static string getTokenOpr(string account)
        {
            if (action == null)
            {
                action = new WebAction();
                if (action == null)
                    return "";
                action.Initialize();
            }
            string token = "";
            try
            {
                if (accountAndToken.ContainsKey(account) == false)
                {
                    token = action.GetFundsToken(account);
                }
                else
                {
                    token = accountAndToken[account];
                }

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  出入金操作-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTOutSideBankToEx);
                    DYYT_NOANAL_URL_OPR = webUrl + "customerNo=" + account + "&token=" + changeToken(DYYT_Token) + "&type=hs";
                    GlobalData.WriteLogToLicense(webUrl);
                    return DYYT_NOANAL_URL_OPR;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same flow for the signing page from DYYTqianyue; it writes DYYT_NOANAL_URL_OPR too,
        /// replacing any transfer URL built earlier.
        /// </summary>
        public static string getQianYue(string account) 
        {
            if (action == null)
            {
                action = new WebAction();
                if (action == null)
                    return "";
                action.Initialize();
            }
            string token = "";
            try
            {
                if (accountAndToken.ContainsKey(account) == false)
                {
                    token = action.GetFundsToken(account);
                }
                else
                {
                    token = accountAndToken[account];
                }

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  签约管理-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTqianyue);
                    DYYT_NOANAL_URL_OPR = webUrl + "customerNo=" + account + "&token=" + changeToken(DYYT_Token) + "&type=hs";
                    return DYYT_NOANAL_URL_OPR;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        
        /// <summary>
        /// Takes the token from the caller instead of the cache or GetFundsToken. The passed token
        /// always becomes DYYT_Token, but an account already in the cache keeps its old entry, so
        /// later cache-based getters for that account still use the earlier token. The token is
        /// placed in the URL undecoded.
        /// </summary>
        public static string getPasswordURLToken(string account, string token)
        {
            try
            {

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  修改密码-token已获取");
                  
                    string url_noanal = getUrlDY(GlobalData.DYYTChangePassword);
                    DYYT_PASSWORD_URL_QUERY = url_noanal + "customerNo=" + account + "&token=" + DYYT_Token + "&type=hs";
                    return DYYT_PASSWORD_URL_QUERY;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Caller-token form of getTokenQuery; the same cache rule and undecoded token apply.
        /// </summary>
        public static string getTokenQueryToken(string account, string token)
        {
            try
            {

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  出入金查询-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTOutSideBankQuery);
                    DYYT_NOANAL_URL_QUERY = webUrl + "customerNo=" + account + "&token=" + DYYT_Token + "&type=hs";
                    return DYYT_NOANAL_URL_QUERY;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Caller-token form of getTokenOpr, including the WriteLogToLicense call with the base
        /// address.
        /// </summary>
        public static string getTokenOprToken(string account, string token)
        {
            try
            {

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  出入金操作-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTOutSideBankToEx);
                    DYYT_NOANAL_URL_OPR = webUrl + "customerNo=" + account + "&token=" + DYYT_Token + "&type=hs";
                    GlobalData.WriteLogToLicense(webUrl);
                    return DYYT_NOANAL_URL_OPR;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Caller-token form of getQianYue; it also writes DYYT_NOANAL_URL_OPR.
        /// </summary>
        public static string getQianYueToken(string account, string token)
        {
            try
            {

                if (token != "")
                {
                    DYYT_Token = token;
                    if (accountAndToken.ContainsKey(account) == false)
                    {
                        accountAndToken.Add(account, DYYT_Token);
                    }
                    GlobalData.WriteLogToFileToken("账号：" + account + "  签约管理-token已获取");
                    //新地址拼接            
                    string webUrl = getUrlDY(GlobalData.DYYTqianyue);
                    DYYT_NOANAL_URL_OPR = webUrl + "customerNo=" + account + "&token=" + DYYT_Token + "&type=hs";
                    return DYYT_NOANAL_URL_OPR;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

      
        public static string getUrlDY(string urlFlag) 
        {
            string retUrl = "";
            if (urlFlag == "")
            {
                retUrl = "https://portal.trading-portal.example/register/inOutMoneyTreasure/initAccountSign?";
            } 
            else
            {
                // A null flag passes the empty check and throws here; the URL getters catch that
                // and return an empty string, but getBankExWebURL and its two siblings do not.
                if (urlFlag.Contains("http") == false)
                {
                    retUrl = "https://" + urlFlag;
                }
                else
                {
                    retUrl = urlFlag;
                }
                
                if (retUrl.EndsWith("?") == false)
                {
                    retUrl += "?";
                }
            }
            return retUrl;
        }
    }
}
