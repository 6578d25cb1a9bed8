// config.xml loading by tradeBizUnity.initSystemConfig; XML persistence round trips.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace AddIns_Global_View.Tests
{
    /// <summary>
    /// Every test here works on process-wide static state: GlobalData fields, tradeBizUnity.Pdic
    /// and the current directory.
    /// </summary>
    public class ConfigTests
    {
        [Fact]
        public void InitSystemConfigReadsShippedConfigIntoGlobalData()
        {
            // initSystemConfig runs inside the BesideExecutable scope, where config.xml is read;
            // the assertions come after the scope because they only check values already copied
            // into GlobalData.
            using (TestEnv.BesideExecutable("config.xml"))
            {
                // Blanking these two fields first means the checks below can pass only if this
                // call wrote them, not an earlier load.
                GlobalData.captionName = "";
                GlobalData.updateIP = "";
                Assert.True(tradeBizUnity.initSystemConfig());
            }
            Assert.Equal("专业版交易所投资终端", GlobalData.captionName);
            Assert.Equal("商品", GlobalData.productName);
            // the captions of the buy and sell prices, which the price-0 warnings name too
            Assert.Equal("买入价格", GlobalData.buyPriceText);
            Assert.Equal("卖出价格", GlobalData.sellPriceText);
            Assert.Equal("0,1,2", GlobalData.defortMoneyType);
            Assert.Equal("jres", GlobalData.cresOrJres);
            Assert.True(GlobalData.TrusteeFareVisible);
            Assert.Equal("127.0.0.1", GlobalData.updateIP);
            // updatePort is a ushort, so the expected value is cast to match it.
            Assert.Equal((ushort)9101, GlobalData.updatePort);
            Assert.Equal("Update", GlobalData.UpdatePath);
            Assert.Equal("399001", GlobalData.indexZHCode);
            Assert.Equal(3000, GlobalData.T2ConnectTime);
            Assert.Equal("http://127.0.0.1:9102/register", GlobalData.xinYongHuZhuCeURL);
        }

        // SysTemParam.xml is loaded from beside the executable; an edit is saved back there, not to the current directory.
        [Fact]
        public void SystemParamEditIsSavedToTheFileItLoaded()
        {
            // dir becomes the current directory, so a save aimed at the current directory would
            // land in dir instead of the file read back below.
            string dir = TestEnv.NewTempDir(), oldDir = Environment.CurrentDirectory;
            using (TestEnv.BesideExecutable("SysTemParam.xml"))
            {
                try
                {
                    Environment.CurrentDirectory = dir;
                    // The two arguments are expected back, in order, as the root's isExitTip and
                    // isMinHide attributes.
                    tradeBizUnity.editSystemParamXML(0, 1);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Path.Combine(Application.StartupPath, "SysTemParam.xml"));
                    Assert.Equal("0", doc.DocumentElement.GetAttribute("isExitTip"));
                    Assert.Equal("1", doc.DocumentElement.GetAttribute("isMinHide"));
                }
                finally
                {
                    // The current directory is process-wide, so it is restored before dir is
                    // deleted, even when an assertion fails.
                    Environment.CurrentDirectory = oldDir;
                    Directory.Delete(dir, true);
                }
            }
        }

        // tradeKuaiJie.xml (trade shortcut keys) under tradeBizUnity.rootDirectory: edit, then read back.
        [Fact]
        public void ShortcutKeysRoundTripThroughXml()
        {
            TestEnv.InTempRoot(dir =>
            {
                File.Copy(Path.Combine(TestEnv.BinDir, "tradeKuaiJie.xml"), Path.Combine(dir, "tradeKuaiJie.xml"));
                Assert.True(tradeBizUnity.getTradeKuaiJieXML());
                // The copy keeps the edit off the loaded Pdic, so after the reload the file is the
                // only source of the F11 value.
                Dictionary<string, Keys> keys = new Dictionary<string, Keys>(tradeBizUnity.Pdic);
                Assert.NotEmpty(keys);
                string first = null;
                // Which key comes first does not matter; the same key is looked up again after the
                // reload.
                foreach (string k in keys.Keys) { first = k; break; }
                keys[first] = Keys.F11;
                tradeBizUnity.editTradeKuaiJieXML(keys);

                // Clearing Pdic makes the second read depend on the file editTradeKuaiJieXML
                // wrote.
                tradeBizUnity.Pdic = null;
                Assert.True(tradeBizUnity.getTradeKuaiJieXML());
                Assert.Equal(Keys.F11, tradeBizUnity.Pdic[first]);
                // Equal counts show the rewrite kept every other key and added none.
                Assert.Equal(keys.Count, tradeBizUnity.Pdic.Count);
            });
        }
    }
}
