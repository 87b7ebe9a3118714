/*
 * Drives the main form's theme-fetch dialog end to end against a local Shift-JIS page that links
 * three themes. The tests check which themes it lists, the ignore-list row menu, registering a
 * theme from the menu, and a root URL that cannot be read. Each constructor replaces the
 * process-wide default proxy, resets the store with theme 1 (the lunch page), writes the page to
 * the temp folder and opens the main form. Dispose closes that form and puts the saved proxy back,
 * so the proxy change lasts only for one test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BelmeniaReference;
using Xunit;

namespace TimeRankManager.Tests
{
    /// <summary>
    /// The guide site can't be reached here: a refusing local proxy keeps its URLs (the dialog's
    /// default root URL, the registered theme's page) from leaving the machine.
    /// </summary>
    public class GetThemeTests : IDisposable
    {
        private const string Theme = "http://r.gnavi.co.jp/sp/search/theme/z-";
        /// <summary>
        /// The proxy in place before the test is kept so that Dispose can restore it.
        /// </summary>
        private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        private readonly FrmMain main;
        private readonly string page;

        public GetThemeTests()
        {
            // The local page is passed as a file URI, which does not go through a web proxy, so
            // only the HTTP requests are affected.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            Store.Reset();
            Store.AddTheme(1, "PREF13", "ランチ", Theme + "PREF13/lunch-s-new", "", 12, DateTime.Today, DateTime.Today);
            page = Path.Combine(Path.GetTempPath(), "themes.html");
            // The links end in -s-rdm, while the expected URLs end in -s-new. After that change
            // the lunch link equals theme 1's stored URL, so only cafe and izakaya are expected in
            // the list.
            File.WriteAllText(page, "<html><body><ul>\n"
                + "<li><a href=\"" + Theme + "PREF13/lunch-s-rdm\">ランチ</a></li>\n"
                + "<li><a href=\"" + Theme + "PREF13/cafe-s-rdm\" class=\"t\">カフェ</a></li>\n"
                + "<li><a href=\"" + Theme + "PREF27/izakaya-s-rdm\">居酒屋</a></li>\n"
                + "</ul></body></html>", Encoding.GetEncoding("shift-jis"));
            main = Ui.ShowMain();
        }

        public void Dispose()
        {
            Ui.Close(main);
            WebRequest.DefaultWebProxy = proxy;
        }

        /// <summary>Opens the dialog (its load from the unreachable default URL fails) and runs the steps.</summary>
        private void OpenDialog(List<string> messages, params Func<Form, Action>[] steps)
        {
            Ui.Drive(() => Ui.Get<Button>(main, "BtnGetTheme").PerformClick(), new[] { Ui.Answer("OK", messages) }.Concat(steps).ToArray());
        }

        private static DataGridView Extract(FrmGetThemeDialog dialog, string url)
        {
            Ui.Get<TextBox>(dialog, "TxtRootUrl").Text = url;
            Ui.Click(dialog, "情報取得");
            return Ui.Get<DataGridView>(dialog, "DgvThemeList");
        }

        [Fact]
        public void ExtractListsUnregisteredThemesWithRegions()
        {
            List<object[]> rows = null;
            string count = null;
            OpenDialog(null, Ui.On<FrmGetThemeDialog>(f =>
            {
                DataGridView grid = Extract(f, new Uri(page).AbsoluteUri);
                rows = grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells["PrefName"].Value, r.Cells["Theme"].Value, r.Cells["URL"].Value }).ToList();
                count = Ui.Get<Label>(f, "LblListNum").Text;
                f.Close();
            }));

            // Rows are expected in page order, with PREF13 shown as 東京都 and PREF27 as 大阪府, and the
            // count label agreeing with the two rows.
            Assert.Equal(new[] { new object[] { "東京都", "カフェ", Theme + "PREF13/cafe-s-new" }, new object[] { "大阪府", "居酒屋", Theme + "PREF27/izakaya-s-new" } }, rows);
            Assert.Equal("2件", count);
        }

        [Fact]
        public void RowMenuAddsToAndRemovesFromTheIgnoreList()
        {
            var texts = new List<string>();
            List<string> ignored = null;
            Color grey = Color.Empty;
            OpenDialog(null, Ui.On<FrmGetThemeDialog>(f =>
            {
                DataGridView grid = Extract(f, new Uri(page).AbsoluteUri);
                ToolStripMenuItem ignore = Ui.Get<ToolStripMenuItem>(f, "SmiIgnore");
                // Row 1 is the izakaya theme, since cafe is row 0.
                Ui.RightClick(grid, 1);
                texts.Add(ignore.Text);
                ignore.PerformClick();
                ignored = IgnoreFileAccess.GetIgnoreListFromXml();
                // A grey background is what marks a row as ignored.
                grey = grid.Rows[1].DefaultCellStyle.BackColor;
                Ui.RightClick(grid, 1);
                texts.Add(ignore.Text);
                ignore.PerformClick();
                f.Close();
            }));

            // The menu text changes once the row is on the ignore list, and the second click is
            // expected to take it off again, leaving the list empty.
            Assert.Equal(new[] { "無視リストに追加", "無視リストから除外" }, texts);
            Assert.Equal(new[] { Theme + "PREF27/izakaya-s-new" }, ignored);
            Assert.Equal(Color.Gray, grey);
            Assert.Empty(IgnoreFileAccess.GetIgnoreListFromXml());
        }

        [Fact]
        public void RegisterFromRowMenuStoresThemeAndSchedule()
        {
            var messages = new List<string>();
            OpenDialog(messages,
                Ui.On<FrmGetThemeDialog>(f =>
                {
                    DataGridView grid = Extract(f, new Uri(page).AbsoluteUri);
                    // Row 0 is the cafe theme, which gets registered.
                    Ui.RightClick(grid, 0);
                    Ui.Get<ToolStripMenuItem>(f, "SmiRegist").PerformClick();
                }),
                Ui.Answer("OK"),
                Ui.On<FrmConfirmDialog>(f => Ui.Click(f, "登録"), f => Ui.Get<Button>(f, "BtnCommit").Enabled),
                Ui.Answer("OK"), Ui.Answer("OK", messages),
                Ui.On<FrmGetThemeDialog>(f => f.Close()));

            Assert.StartsWith("表示されているページは「新着順」ではない可能性があります。", messages.Last());
            // Theme ID 2 is expected, the first ID after the seeded theme 1, and its schedule is
            // expected to have a BetweenDay of 4.
            ThemeMasterEntity theme = PhpAccess.SelectThemeMaster(2);
            Assert.Equal(("PREF13", "カフェ", Theme + "PREF13/cafe-s-new"), (theme.PrefID, theme.ThemeName, theme.ThemeUrl));
            Assert.Equal(4, PhpAccess.SelectTimeRankSchedule(2).BetweenDay);
            // The main form's grid is expected to show the new theme once the dialog has finished.
            Assert.Contains(main.DgvThemeList.Rows.Cast<DataGridViewRow>(), r => (long)r.Cells["No"].Value == 2);
        }

        [Fact]
        public void UnreadableRootUrlGivesTheMessageAndAnEmptyList()
        {
            var messages = new List<string>();
            int rows = -1;
            OpenDialog(messages,
                Ui.On<FrmGetThemeDialog>(f => rows = Extract(f, new Uri(page + ".missing").AbsoluteUri).Rows.Count),
                Ui.Answer("OK", messages),
                Ui.On<FrmGetThemeDialog>(f => f.Close()));

            Assert.Equal(0, rows);
            // The failed load from the default URL when the dialog opens and the failed read of
            // the missing file each give one message, which makes two in total.
            Assert.Equal(2, messages.Count);
            Assert.All(messages, m => Assert.StartsWith("一覧の取得に失敗しました", m));
        }
    }
}
