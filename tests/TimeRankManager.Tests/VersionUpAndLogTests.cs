/*
 * Tests the start-up update check and the log dialog. UpdateFolder builds a local folder holding
 * an update schedule and a small compiled exe that writes its arguments to started.txt.
 * StartInScratch copies the test binaries into a scratch folder, points the copied config at that
 * update folder and runs ScratchStart in a new application domain, so the update acts on the
 * scratch copy. Further tests start the program with /up against a sleeping process, point
 * FtpAccess at a future schedule or a missing folder, and read both views of the log dialog.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelmeniaReference;
using Microsoft.CSharp;
using Xunit;

namespace TimeRankManager.Tests
{
    /// <summary>
    /// Starts FrmMain in another application domain based in a scratch folder that holds a copy
    /// of the program, so that the program's own file is the scratch copy.
    /// </summary>
    public class ScratchStart : MarshalByRefObject
    {
        public void Start()
        {
            // Static state belongs to each application domain, so the log is started again inside
            // the scratch domain.
            Log.Start(Define.LogSavePath);
            var main = new FrmMain();
            // One OK answers the update question.
            Ui.Drive(() => { main.Show(); Application.DoEvents(); }, Ui.Answer("OK"));
            Ui.Close(main);
        }
    }

    public class VersionUpTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own update
        /// folder.
        /// </summary>
        private readonly string update = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));

        /// <summary>An update folder with upschedule.xml naming another version, and a new exe that records its arguments.</summary>
        private string UpdateFolder(DateTime executionDate)
        {
            Directory.CreateDirectory(update);
            File.WriteAllText(Path.Combine(update, "upschedule.xml"),
                "<UpSchedule><Version>9.9.9.9</Version><ExecutionDate>" + executionDate.ToString("s") + "</ExecutionDate></UpSchedule>");
            var options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(update, "TimeRankManager.exe") };
            CompilerResults result = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"/started.txt\", string.Join(\" \", a)); } }");
            Assert.Empty(result.Errors);
            // The trailing slash lets file names be appended to the URL.
            return new Uri(update).AbsoluteUri + "/";
        }

        /// <summary>Starts a copy of the program in a scratch folder, answering OK to the update; returns that folder.</summary>
        private string StartInScratch(string url)
        {
            string scratch = Path.Combine(update, "scratch");
            Directory.CreateDirectory(scratch);
            // Only top-level files are copied, so the scratch folder starts without subfolders.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(scratch, Path.GetFileName(file)));
            }
            string config = Path.Combine(scratch, "TimeRankManager.exe.config");
            // The configured update URL in the copied config is replaced with the local update
            // folder.
            File.WriteAllText(config, File.ReadAllText(config).Replace("ftp://localhost/TimeRankManager/", url));

            AppDomain domain = AppDomain.CreateDomain("scratch", null, new AppDomainSetup { ApplicationBase = scratch, ConfigurationFile = config });
            string cwd = Environment.CurrentDirectory;
            // The working directory is switched to the scratch folder for the run and is always
            // restored afterwards.
            Environment.CurrentDirectory = scratch;
            try
            {
                ((ScratchStart)domain.CreateInstanceAndUnwrap(typeof(ScratchStart).Assembly.FullName, typeof(ScratchStart).FullName)).Start();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            return scratch;
        }

        [Fact]
        public void UpdateReplacesTheProgramAndStartsTheNewOne()
        {
            Store.Reset();
            string scratch = StartInScratch(UpdateFolder(DateTime.Now.AddDays(-1)));

            string started = Path.Combine(scratch, "started.txt");
            for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
            // The new program receives "/up" and the id of the current process, which is the one
            // to wait for.
            Assert.Equal("/up " + Process.GetCurrentProcess().Id, File.ReadAllText(started));
            // The replaced program is kept as TimeRankManager.old beside the new exe.
            Assert.True(File.Exists(Path.Combine(scratch, "TimeRankManager.old")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(update, "TimeRankManager.exe")), File.ReadAllBytes(Path.Combine(scratch, "TimeRankManager.exe")));
        }

        [Fact]
        public void FailedDownloadPutsTheOldProgramBack()
        {
            Store.Reset();
            string url = UpdateFolder(DateTime.Now.AddDays(-1));
            // Without the exe on the update side, the download fails.
            File.Delete(Path.Combine(update, "TimeRankManager.exe"));
            string scratch = StartInScratch(url);

            // The scratch exe still matches the test's own exe and no .old file is left, showing
            // the old program was put back.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeRankManager.exe")), File.ReadAllBytes(Path.Combine(scratch, "TimeRankManager.exe")));
            Assert.False(File.Exists(Path.Combine(scratch, "TimeRankManager.old")));
            Assert.Contains(".exeファイルダウンロード時にエラー発生", Store.LogTitles());
        }

        [Fact]
        public void UpArgumentWaitsForTheOldProcessBeforeStarting()
        {
            string home = Path.Combine(update, "home");
            // HOME is redirected below, so the program's log file lands under this folder.
            string log = Path.Combine(home, "BenleeTimeRankManager", "Log", "log.xml");
            using (Process old = Process.Start(new ProcessStartInfo("sleep", "3") { UseShellExecute = false }))
            {
                var info = new ProcessStartInfo("mono", "TimeRankManager.exe /up " + old.Id) { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
                info.EnvironmentVariables["HOME"] = home;
                using (Process program = Process.Start(info))
                {
                    try
                    {
                        // At 1.5 seconds the 3-second sleep is still running, so a missing log
                        // shows the program is still waiting.
                        System.Threading.Thread.Sleep(1500);
                        Assert.False(File.Exists(log));
                        old.WaitForExit();
                        // The program is polled for up to 20 seconds after the old process ends.
                        for (int i = 0; i < 200 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                        Assert.True(File.Exists(log));
                    }
                    finally
                    {
                        program.Kill();
                    }
                }
            }
        }

        [Fact]
        public void FutureUpdateAsksNothingAndUnreachableFolderIsLogged()
        {
            Store.Reset();
            // The static update path is saved so the finally block can restore it for other tests.
            string saved = FtpAccess.FtpAppTimeRankManagerPath;
            FtpAccess.FtpAppTimeRankManagerPath = UpdateFolder(DateTime.Now.AddDays(1));
            FrmMain main = null;
            try
            {
                // A question would be left open and fail the test: nothing answers it.
                main = Ui.ShowMain();
                Assert.True(main.Visible);
                Assert.DoesNotContain("バージョンアップスケジュールファイルダウンロード時にエラー発生", Store.LogTitles());
                Ui.Close(main);

                // The missing folder makes the schedule download fail, and the form still opens
                // and logs the failure.
                FtpAccess.FtpAppTimeRankManagerPath = new Uri(update).AbsoluteUri + "/missing/";
                main = Ui.ShowMain();
                Assert.True(main.Visible);
                Assert.Contains("バージョンアップスケジュールファイルダウンロード時にエラー発生", Store.LogTitles());
            }
            finally
            {
                FtpAccess.FtpAppTimeRankManagerPath = saved;
                Ui.Close(main);
            }
        }
    }

    public class LogViewerTests
    {
        [Fact]
        public void LogButtonShowsThisStartsErrorsNewestFirstAndThePreviousStart()
        {
            Store.Reset();
            // This entry is written before Log.Start, so it belongs to the previous start and not
            // the current one.
            Log.Output(Log.LogKindInfo, "前回の起動");
            Log.Start(Define.LogSavePath);
            FrmMain main = Ui.ShowMain();
            try
            {
                string log1 = null, log2 = null;
                Ui.Drive(() => Ui.Get<Button>(main, "BtnLog").PerformClick(), Ui.On<FrmLogDialog>(f =>
                {
                    log1 = Ui.Get<RichTextBox>(f, "RtbLog").Text;
                    Ui.Get<RadioButton>(f, "RdoLog2").Checked = true;
                    log2 = Ui.Get<RichTextBox>(f, "RtbLog").Text;
                    f.Close();
                }));

                // The list failure appears before the download error in the text; since newest
                // entries come first, it was logged after the download error.
                int list = log1.IndexOf("【タイトル】\r\nテーマ一覧取得失敗");
                int download = log1.IndexOf("【タイトル】\r\nバージョンアップスケジュールファイルダウンロード時にエラー発生");
                Assert.True(list >= 0 && download > list, log1);
                // Each entry lists kind, function name and title, each on its own line.
                Assert.Contains("【種別】エラー\r\n【関数名】\r\nReloadThemeList\r\n", log1);
                Assert.Contains("【詳細】\r\nSystem.Net.WebException", log1);
                Assert.DoesNotContain("前回の起動", log1);
                // RdoLog2 switches the view to the previous start's log, where the earlier entry
                // appears.
                Assert.Contains("【タイトル】\r\n前回の起動", log2);
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
