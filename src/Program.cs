/*
 * Starts the application. When launched with "/up" and an old process id, it polls every 100 ms
 * until that process has exited, treating an id that is no longer found as already exited. Only
 * then does it start logging and run the main form.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BelmeniaReference;

namespace TimeRankManager
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        /// <param name="args">バージョンアップ後の起動時は「/up 旧プロセスID」</param>
        [STAThread]
        static void Main(string[] args)
        {
            // バージョンアップ後の起動時は旧プロセスの終了を待つ
            if (args.Length == 2 && args[0] == "/up")
            {
                try
                {
                    // Mono では他のプロセスの WaitForExit がすぐに戻るので、終了を確認しながら待つ
                    Process oldProcess = Process.GetProcessById(int.Parse(args[1]));
                    while (!oldProcess.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                }
                catch (ArgumentException)
                {
                    // すでに終了している
                }
            }

            // ログ保存場所を設定
            Log.Start(Define.LogSavePath);

            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws InvalidOperationException once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
