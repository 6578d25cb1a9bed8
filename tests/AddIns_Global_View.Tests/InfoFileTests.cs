// F10 资讯 through AddIns_Global_View's own code against the stand-in quote server: the info config file
// (file type 3, infopath.txt) and its 深证F10资讯路径 line, the code's section index (info/<code>.CAP) and
// content (info/<code>.TXT), and one section's text read back from its index/count.
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace AddIns_Global_View.Tests
{
    public partial class QuoteSessionTests
    {
        [Fact]
        public void DownloadsInfoIndexAndReadsSectionText()
        {
            TestEnv.InTempRoot(dir =>
            {
                GlobalData.getCaptionAndContentInfo(GlobalData.getFileByteInfo(RequestNo.H5SDK_ENUM_FT_INFO_CONFIG_FILE));
                string cap = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.captionFilePath.Replace("%s", "600001"), RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, 0);
                Dictionary<string, string> sections = GlobalData.getInfoFileContentF20(cap);
                Assert.Equal(new[] { "公司概况", "财务数据", "股本结构" }, sections.Keys);

                string txt = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, GlobalData.contentFilePath.Replace("%s", "600001"), RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, 0);
                string[] pos = sections["财务数据"].Split(',');
                string text = GlobalData.ReadFileOther(txt, int.Parse(pos[0]), int.Parse(pos[1]));
                Assert.StartsWith("【测试数据】报告期：2026年三季度", text);
                Assert.EndsWith("每股净资产：8.20元\r\n", text);
            });
        }
    }
}
