// Stand-in for the unified-login client (WebAction) of the maker's sign-in service.
// It posts each call to the sign-in service named by <unifiedLoginURL> in config.xml beside
// the program and returns the reply body. Without that setting, or when the service cannot be
// reached, the calls answer "unavailable" (check/unlock/logout give a non-empty message, which
// callers treat as failure; GetFundsToken gives "", which callers treat as "no token").
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Com.JME.UnifiedLogin.ServerCommunication
{
    public class WebAction
    {
        public const string Unavailable = "unified login service unavailable";

        private string serviceUrl = "";

        /// <summary>Address of the sign-in service, read by Initialize ("" when not configured).</summary>
        public string ServiceUrl
        {
            get { return serviceUrl; }
        }

        /// <summary>
        /// Reads the sign-in service address from config.xml (&lt;config&gt;&lt;unifiedLoginURL&gt;).
        /// </summary>
        public void Initialize()
        {
            serviceUrl = "";
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            if (!File.Exists(file))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNode node = doc.SelectSingleNode("config/unifiedLoginURL");
                if (node != null)
                {
                    serviceUrl = node.InnerText.Trim();
                }
            }
            catch (XmlException)
            {
                serviceUrl = "";
            }
            if (serviceUrl != "" && !serviceUrl.EndsWith("/"))
            {
                serviceUrl += "/";
            }
        }

        /// <summary>Checks a session token; "" means valid, otherwise the service's message.</summary>
        public string CheckToken(string system, string account, string token)
        {
            return Post("CheckToken", false, "system", system, "account", account, "token", token);
        }

        /// <summary>Unlocks the account with its password; "" means unlocked.</summary>
        public string UnLock(string system, string account, string password)
        {
            return Post("UnLock", false, "system", system, "account", account, "password", password);
        }

        /// <summary>Ends the session; "" means logged out.</summary>
        public string LogOut(string system, string account, string token)
        {
            return Post("LogOut", false, "system", system, "account", account, "token", token);
        }

        /// <summary>Asks for the hex-encoded funds token of the account; "" when none is given.</summary>
        public string GetFundsToken(string account)
        {
            return Post("GetFundsToken", true, "account", account);
        }

        private string Post(string action, bool emptyOnFailure, params string[] fields)
        {
            if (serviceUrl == "")
            {
                return emptyOnFailure ? "" : Unavailable;
            }
            StringBuilder form = new StringBuilder();
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                if (form.Length > 0)
                {
                    form.Append('&');
                }
                form.Append(Uri.EscapeDataString(fields[i])).Append('=').Append(Uri.EscapeDataString(fields[i + 1] ?? ""));
            }
            byte[] body = Encoding.UTF8.GetBytes(form.ToString());
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl + action);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 10000;
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd().Trim();
                }
            }
            catch (WebException ex)
            {
                return emptyOnFailure ? "" : Unavailable + ": " + ex.Message;
            }
        }
    }
}
