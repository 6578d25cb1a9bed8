// Shared helpers for the AddIns_Global_View tests. Its code keeps its state in static
// fields (GlobalData, tradeBizUnity, UpdateData), so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AddIns_Global_View.Tests
{
    internal static class TestEnv
    {
        /// <summary>The test output folder, where the build puts AddIns_Global_View's data files (config.xml, ...).</summary>
        public static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;

        public static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "agv-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the test with tradeBizUnity.rootDirectory in a new temporary folder, then puts the old one back.</summary>
        public static void InTempRoot(Action<string> test)
        {
            string root = tradeBizUnity.rootDirectory, dir = NewTempDir();
            tradeBizUnity.rootDirectory = dir;
            try { test(dir); }
            finally
            {
                tradeBizUnity.rootDirectory = root;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Some AddIns_Global_View readers take their file from Application.StartupPath, which under the xunit console
        /// is the runner's folder, not this one. Puts the shipped copies of the named data files there
        /// for the duration of a test and puts back whatever was there before.
        /// </summary>
        public static IDisposable BesideExecutable(params string[] names)
        {
            return new StartupFiles(names);
        }

        private sealed class StartupFiles : IDisposable
        {
            private readonly List<KeyValuePair<string, byte[]>> saved = new List<KeyValuePair<string, byte[]>>();

            public StartupFiles(string[] names)
            {
                string startup = System.Windows.Forms.Application.StartupPath;
                foreach (string name in names)
                {
                    string target = Path.Combine(startup, name);
                    string source = Path.Combine(BinDir, name);
                    if (string.Equals(Path.GetFullPath(target), Path.GetFullPath(source), StringComparison.Ordinal))
                        continue;
                    saved.Add(new KeyValuePair<string, byte[]>(target, File.Exists(target) ? File.ReadAllBytes(target) : null));
                    File.Copy(source, target, true);
                }
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, byte[]> f in saved)
                {
                    if (f.Value == null) File.Delete(f.Key);
                    else File.WriteAllBytes(f.Key, f.Value);
                }
            }
        }
    }
}
