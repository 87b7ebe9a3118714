/*
 * Tests importing time-rank files from the main form and previewing them. ImportThreeFiles sets up
 * the shared state for both tests. It resets the store, adds themes 1 and 2, opens FrmMain and
 * writes three encrypted files into the time-rank folder: a good file for theme 1, a good file for
 * theme 99, which has no theme, and a file for theme 2 with no uptime element. It then presses the
 * import button through reflection and answers the completion message. The first test checks what
 * was stored and what was reported. The second opens the preview dialog and reads its grids.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelmeniaReference;
using Xunit;

namespace TimeRankManager.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Holds two uptime times, one uptimesp time and state counts of 30 and 12. The first test
        /// expects these as two ThemeType "1" rows, one "2" row, and shop counts 30 for "1" and 12
        /// for "2".
        /// </summary>
        private const string GoodXml = "<TimeRank><uptime><Time>2026/12/01 10:00:00</Time></uptime><uptime><Time>2026/12/02 09:30:00</Time></uptime>"
                                     + "<uptimesp><Time>2026/12/01 11:00:00</Time></uptimesp><state><Num>30</Num><NumSp>12</NumSp></state></TimeRank>";

        /// <summary>Writes a time-rank file encrypted with the README's openssl command.</summary>
        private static void WriteEncrypted(long themeNo, string xml)
        {
            // openssl reads its input from a path, so the plain XML goes to a temporary file
            // first.
            string plain = Path.GetTempFileName();
            File.WriteAllText(plain, xml);
            // The file is named by the theme number, so the import test can pick out "2.xml" and
            // "99.xml" by name.
            string target = Path.Combine(CommonDefine.MyDocumentPath, "BenleeTimeRankManager", "TimeRankData", themeNo + ".xml");
            // Key and IV come from the app settings, so the file is encrypted with the same values
            // the program reads from its configuration.
            string args = "enc -aes-256-cbc -K " + ConfigurationManager.AppSettings["CryptKey"] + " -iv " + ConfigurationManager.AppSettings["CryptIV"]
                        + " -in " + plain + " -out " + target;
            // With UseShellExecute off, openssl is started directly from PATH rather than through
            // a shell.
            using (Process p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false }))
            {
                // Waiting ensures the file is complete before the import reads it, and a nonzero
                // exit fails here instead of surfacing later as a bad import.
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>Themes 1 and 2 listed; files for 1 (good), 99 (not listed) and 2 (no uptime table).</summary>
        private static FrmMain ImportThreeFiles(List<string> messages)
        {
            // Reset also restarts the log, so LogTitles() with index 0 covers only what happens
            // from here on.
            Store.Reset();
            Store.AddTheme(1, "PREF13", "ランチ", "http://example.test/lunch-s-new", "", 12, DateTime.Today, DateTime.Today);
            Store.AddTheme(2, "PREF27", "居酒屋", "http://example.test/izakaya-s-new", "", 12, DateTime.Today, DateTime.Today);
            // The form is shown before the files exist, so only the import button press reads
            // them.
            FrmMain main = Ui.ShowMain();
            WriteEncrypted(1, GoodXml);
            WriteEncrypted(99, GoodXml);
            // Theme 2 has a file but no uptime element. This is the file the import reports as the
            // error turn.
            WriteEncrypted(2, "<TimeRank><uptimesp><Time>2026/12/01 11:00:00</Time></uptimesp><state><Num>5</Num><NumSp>1</NumSp></state></TimeRank>");

            // The click handler is private, so it is invoked by reflection. Drive answers the
            // single message box with OK and records its text in messages.
            Ui.Drive(() => Ui.Call(main, "BtnImportTimeRank_Click", null, EventArgs.Empty), Ui.Answer("OK", messages));
            return main;
        }

        [Fact]
        public void ImportStoresListedFilesSkipsOthersAndReportsTheBrokenOne()
        {
            var messages = new List<string>();
            FrmMain main = ImportThreeFiles(messages);
            try
            {
                // The turn number counts the listed files in the order the folder gives them.
                List<string> listed = Directory.GetFiles(Define.TimeRankFolderPath).Select(Path.GetFileName).Where(f => f != "99.xml").ToList();
                // Example: if the folder gives 99.xml, 1.xml, 2.xml, then listed is [1.xml,
                // 2.xml], brokenTurn is 1, and the expected message ends in "1,".
                int brokenTurn = listed.IndexOf("2.xml");
                // Exactly one message box appears; it carries each failing turn followed by a
                // comma.
                Assert.Equal("完了しました\r\nエラー：" + brokenTurn + ",", messages.Single());
                Assert.Contains(brokenTurn + "周目エラー", Store.LogTitles());

                // Sorting by WriteDate makes the check independent of storage order. uptime times
                // map to ThemeType "1" and uptimesp times to "2".
                List<TimeRankEntity> ranks = PhpAccess.FindTimeRank(1).OrderBy(r => r.WriteDate).ToList();
                Assert.Equal(new[] { (new DateTime(2026, 12, 1, 10, 0, 0), "1"), (new DateTime(2026, 12, 1, 11, 0, 0), "2"), (new DateTime(2026, 12, 2, 9, 30, 0), "1") },
                             ranks.Select(r => (r.WriteDate, r.ThemeType)));
                Assert.Equal(new[] { ("1", 30), ("2", 12) }, PhpAccess.FindTimeRankShopNum(1).Select(s => (s.ThemeType, s.ShopNum)));
                // Theme 99 is not listed and theme 2's file is broken, so neither stores any rows.
                Assert.Empty(PhpAccess.FindTimeRank(99));
                Assert.Empty(PhpAccess.FindTimeRank(2));

                // The files stay encrypted, so a second press reads them the same way.
                Ui.Drive(() => Ui.Call(main, "BtnImportTimeRank_Click", null, EventArgs.Empty), Ui.Answer("OK", messages));
                // Two equal messages show that the second press read the same files and hit the
                // same broken turn.
                Assert.Equal(messages[0], messages[1]);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void PreviewShowsTheChosenThemesTimesNewestFirstAndShopCounts()
        {
            FrmMain main = ImportThreeFiles(new List<string>());
            try
            {
                List<object[]> times = null, shops = null;
                // The preview button opens FrmTimeRankPreview modally, and the step runs inside
                // it.
                Ui.Drive(() => Ui.Get<Button>(main, "BtnTimeRankPreview").PerformClick(),
                    Ui.On<FrmTimeRankPreview>(f =>
                    {
                        DataGridView themes = Ui.Get<DataGridView>(f, "DgvThemeList");
                        themes.ClearSelection();
                        // Selecting theme 1's row is what fills the time and shop grids read just
                        // after.
                        themes.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells["No"].Value == 1).Selected = true;
                        times = Rows(Ui.Get<DataGridView>(f, "DgvTimeRank"));
                        shops = Rows(Ui.Get<DataGridView>(f, "DgvShopNum"));
                        // Closing the dialog ends its modal loop, so Drive can return.
                        f.Close();
                    }));

                // Times appear newest first, the reverse of the stored WriteDate order.
                Assert.Equal(new[] { new DateTime(2026, 12, 2, 9, 30, 0), new DateTime(2026, 12, 1, 11, 0, 0), new DateTime(2026, 12, 1, 10, 0, 0) }, times.Select(r => (DateTime)r[0]));
                // Stored type "1" is shown as PC and "2" as SP.
                Assert.Equal(new[] { "PC", "SP", "PC" }, times.Select(r => (string)r[1]));
                // Shop rows are sorted before comparing, so their grid order is not part of the
                // check.
                Assert.Equal(new[] { ("PC", 30), ("SP", 12) }, shops.Select(r => ((string)r[0], (int)r[1])).OrderBy(s => s.Item1));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        /// <summary>
        /// Flattens each grid row into an array of its cell values in column order.
        /// </summary>
        private static List<object[]> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToList();
        }
    }
}
