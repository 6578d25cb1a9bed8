/*
 * Sends every function number the trading screens use to an in-process TestServer, using the demo
 * account header. The test fails if any function is unknown or hits a transport error. A business
 * error thrown as T2Exception still counts as an answer, and the connection must survive the whole
 * sweep.
 */
using System.Collections.Generic;
using Xunit;

namespace Alnonex.Framework.Communication.Tests
{
    public class AllFunctionsTests
    {
        // every function number the trading screens send (shared/gaps/t2_functions.txt)
        private static readonly int[] Functions = { 202000,310970,310971,310972,310976,310977,319211,319213,319214,319215,331100,331101,331150,331157,331602,331603,331606,332250,332262,333000,333001,610203,619000,619001,619003,619004,619005,619006,619008,619013,619014,619020,619021,619022,619023,619030,619031,619039,619041,619050,619051,619052,619054,619501,619502,619503,619504,619506,619510,619511,619512,619513,619515,619516,619518,619527,619528,619529,619530,619700,619702,619703,619704,619709,619710,619820,619900,619901,619902,619903,619904,619907,619909,619910 };

        [Fact]
        public void EveryFunctionNumber_IsAnsweredByTheServer()
        {
            using (TestServer s = new TestServer())
            using (T2DataHandler t2 = new T2DataHandler(s.ConfigFile))
            {
                List<int> unanswered = new List<int>();
                foreach (int fn in Functions)
                {
                    IT2ESBMessage msg = t2.GetT2Esbmsg(0, fn);
                    // SystemNo 2 matches what TestServer.Call sets for every request.
                    msg.SystemNo = 2;
                    // Because && binds tighter than ||, a function counts as unanswered when
                    // ErrorInfo is "无此功能" or ErrorNo lies in -1..-99. For example, an ErrorNo of
                    // -150 or any positive code counts as answered.
                    try
                    {
                        t2.GetDataTable(msg, TestServer.HeaderNames("request_num"), TestServer.HeaderValues(100), 5000);
                    }
                    catch (T2Exception)
                    {
                        // a business error (e.g. a missing order number) is an answer; only "no such function" and transport errors are not
                        if (msg.ErrorInfo == "无此功能" || msg.ErrorNo < 0 && msg.ErrorNo > -100)
                            unanswered.Add(fn);
                    }
                }
                Assert.Empty(unanswered);
                // None of the rejected calls may leave the handler disconnected.
                Assert.True(t2.Connected);
            }
        }
    }
}
