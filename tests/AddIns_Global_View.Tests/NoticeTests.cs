// 公告 上一条/下一条: each notice named in the quote server's notice.xml is fetched into welcomeFile,
// under its server path (type4/WELCOME.HTM), as WelcomeAnnouncement asks for it.
using System.IO;
using Xunit;

namespace AddIns_Global_View.Tests
{
    public partial class QuoteSessionTests
    {
        [Fact]
        public void FetchesEachListedNoticeIntoWelcomeFile()
        {
            TestEnv.InTempRoot(dir =>
            {
                tradeBizUnity.initWelcomeFileName();
                Assert.Equal(new[] { "type4/WELCOME.HTM", "notice/20261201.HTM" }, tradeBizUnity.welcomeFileNameList);
                foreach (string name in tradeBizUnity.welcomeFileNameList)
                    Assert.True(File.Exists(GlobalData.getWelcomeFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, name, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, (uint)tradeBizUnity.getFileCRC(name))), name);
            });
        }
    }
}
