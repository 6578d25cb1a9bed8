using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using H5Server;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    public class ForcedUpdateTests
    {
        // 强制更新: the program, started in a copy of its folder against an update server with a new first version number;
        // OK on 强制更新提示, then 取消 on 在线升级 ends it (it ends the processes named after its exe), and no file is replaced
        [Fact]
        public void CancelOnTheForcedUpdateFormEndsTheProgram()
        {
            string old = null;
            Run(prog => old = File.ReadAllText(Path.Combine(prog, "tradeBtn.xml")), (prog, program) =>
            {
                Click("OK");
                Click("取消");
                Assert.True(program.WaitForExit(15000));
                Assert.Equal(old, File.ReadAllText(Path.Combine(prog, "tradeBtn.xml")));
            });
        }

        // a download that 取消 cut short stays in UpdateTemp; 立即更新 of the next version, which doesn't list that file,
        // installs only what it downloaded, so the installed copy stays whole
        [Fact]
        public void AnUpdateInstallsNoPieceThatAnEarlierRunLeft()
        {
            Run(prog =>
            {
                File.WriteAllText(Path.Combine(prog, "big.bin"), "whole");
                Directory.CreateDirectory(Path.Combine(prog, "UpdateTemp"));
                File.WriteAllText(Path.Combine(prog, "UpdateTemp", "big.bin"), "pie");
            }, (prog, program) =>
            {
                Click("OK");
                Click("开始更新");
                Click("立即更新");
                Assert.True(program.WaitForExit(15000));
                Assert.Equal("whole", File.ReadAllText(Path.Combine(prog, "big.bin")));
                Assert.Equal("<new/>", File.ReadAllText(Path.Combine(prog, "tradeBtn.xml")));
            });
        }

        /// <summary>Starts the program in prog, a new copy of its folder, against an update server whose version 2.0.0.0 changes tradeBtn.xml.</summary>
        private static void Run(Action<string> prepare, Action<string, Process> drive)
        {
            string prog = Path.Combine(Path.GetTempPath(), "forced_" + Guid.NewGuid().ToString("N"));
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string served = Path.Combine(prog, "files"); // the stand-in's files, copied with the rest
            Copy(bin, prog);
            File.WriteAllText(Path.Combine(served, "Update", "Versioninfo.xml"), "<Update><Soft Name=\"Alnonex\"><Version num=\"1.0.0.0\"><Content text=\"1.0\" /></Version>"
                + "<Version num=\"2.0.0.0\"><Content text=\"2.0\" /></Version></Soft></Update>");
            File.WriteAllText(Path.Combine(served, "Update", "tradeBtn.xml"), "<new/>");
            prepare(prog);
            QuoteServer server = new QuoteServer(Market.Load(Path.Combine(bin, "market.xml")), served, 100);
            server.Start(0);
            string config = Path.Combine(prog, "config.xml");
            File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1:9101", "127.0.0.1:" + server.Port));
            ProcessStartInfo start = new ProcessStartInfo("mono", "Alnonex.Client.exe") { WorkingDirectory = prog, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process program = Process.Start(start);
            try
            {
                drive(prog, program);
            }
            finally
            {
                if (!program.HasExited) program.Kill();
                Process.Start("pkill", "-f " + prog).WaitForExit(); // 立即更新 starts the program again
                server.Stop();
                Directory.Delete(prog, true);
            }
        }

        private static void Copy(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = to + file.Substring(from.TrimEnd('/').Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        /// <summary>Waits up to a minute for the program's control showing text, then clicks it as a user does (xdotool).</summary>
        private static void Click(string text)
        {
            for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(500))
            {
                string window = Xdotool("search --name .").Split('\n').FirstOrDefault(w => w.Length > 0 && Xdotool("getwindowname " + w).Trim() == text);
                if (window == null) continue;
                Xdotool("mousemove --window " + window + " 10 10");
                Thread.Sleep(500);
                Xdotool("click 1");
                return;
            }
            throw new TimeoutException(text);
        }

        private static string Xdotool(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
