// AutoUpdate.JudgeVersion: the installed Versioninfo.xml against the update server's copy
// (downloaded to ./UpdateTemp/Versioninfo.xml); false means an update is due.
using System;
using System.IO;
using Xunit;

namespace AddIns_Global_View.Tests
{
    public class AutoUpdateTests
    {
        internal static string VersionFile(params string[] versions)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Update>\n  <Soft Name=\"Alnonex\">\n";
            foreach (string v in versions)
                xml += "    <Version num=\"" + v + "\">\n      <Content text=\"changes in " + v + "\" />\n    </Version>\n";
            return xml + "  </Soft>\n</Update>\n";
        }

        private static bool Judge(string installed, string onServer)
        {
            string dir = TestEnv.NewTempDir();
            string oldDir = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                File.WriteAllText(UpdateData.UPDATE_VERSIONINFO, installed);
                Directory.CreateDirectory("UpdateTemp");
                File.WriteAllText(Path.Combine("UpdateTemp", "Versioninfo.xml"), onServer);
                return new AutoUpdate().JudgeVersion();
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ComparesInstalledAndServerVersions()
        {
            // The shipped file against the same version: nothing to do.
            string shipped = File.ReadAllText(Path.Combine(TestEnv.BinDir, "Versioninfo.xml"));
            Assert.True(Judge(shipped, VersionFile("1.0.0.0")));
            Assert.Equal(new[] { "1.0.0.0" }, UpdateData.Versioninfo.ToArray());

            // Each of the four parts counts, the later versions listed last win.
            Assert.False(Judge(shipped, VersionFile("1.0.0.0", "1.0.0.1")));
            Assert.Equal("changes in 1.0.0.1", UpdateData.newVersion["1.0.0.1"]);
            Assert.False(Judge(shipped, VersionFile("1.0.0.0", "1.0.2.0")));
            Assert.False(Judge(shipped, VersionFile("2.0.0.0")));
            Assert.False(Judge(VersionFile("1.2.3.4"), VersionFile("1.3.0.0")));

            // An older or equal server version needs no update.
            Assert.True(Judge(VersionFile("1.0.0.0", "1.2.0.0"), VersionFile("1.1.9.9")));
            Assert.True(Judge(VersionFile("2.0.0.0"), VersionFile("1.9.9.9")));
        }

        // a server version file that does not load (here: not XML) means no update, not an exception that ends the start
        [Fact]
        public void UnreadableServerVersionFileMeansNoUpdate()
        {
            string shipped = File.ReadAllText(Path.Combine(TestEnv.BinDir, "Versioninfo.xml"));
            Assert.True(Judge(shipped, "not a version file"));
        }

        [Fact]
        public void UpdateContentListsTheNewerVersions()
        {
            Assert.False(Judge(VersionFile("1.0.0.0", "1.0.1.0"), VersionFile("1.0.0.0", "1.0.1.0", "1.0.2.0", "1.1.0.0")));
            AutoUpdate update = new AutoUpdate();
            update.GetContent();
            Assert.Contains("changes in 1.0.2.0", UpdateData.UpContent);
            Assert.Contains("changes in 1.1.0.0", UpdateData.UpContent);
            Assert.DoesNotContain("changes in 1.0.1.0", UpdateData.UpContent);
        }
    }
}
