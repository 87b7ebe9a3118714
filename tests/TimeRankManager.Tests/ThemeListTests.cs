/*
 * Exercises the theme list on FrmMain: adding, input checks, editing, deleting, batch schedule
 * changes, filtering, the server ID dialog, per-date counts and opening a row's page. Each test
 * starts from Seed, which resets the store, saves server IDs 12 and 3, adds themes 1 and 2 and
 * shows the form. Tests set controls directly or by reflection, and Ui.Drive answers each modal
 * dialog in the order the form opens them. A missing or extra dialog fails the step count. Results
 * are read back through PhpAccess and SettingsFileAccess, so each check covers what was stored and
 * not only what the grid shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelmeniaReference;
using Xunit;

namespace TimeRankManager.Tests
{
    public class ThemeListTests
    {
        /// <summary>Server IDs 12 and 3; themes 1 (東京都, server 12) and 2 (大阪府, error, server 3).</summary>
        private static FrmMain Seed()
        {
            Store.Reset();
            // Reset deleted this folder, so it is created again before the server ID settings are
            // saved.
            Directory.CreateDirectory(Define.BelmeNiaFolderPath);
            SettingsFileAccess.SetServerIdSettingToXml(new List<string> { "12", "3" });
            // Theme 1 is in region PREF13 on server 12 with no error flag. Its date one day ahead
            // is used by the counts test.
            Store.AddTheme(1, "PREF13", "ランチ", "http://example.test/lunch-s-new", "", 12, DateTime.Today.AddDays(1), DateTime.Today);
            // Theme 2 carries error flag "1" and is on server 3, two days ahead. The filter and
            // counts tests rely on these values.
            Store.AddTheme(2, "PREF27", "居酒屋", "http://example.test/izakaya-s-new", "1", 3, DateTime.Today.AddDays(2), DateTime.Today);
            return Ui.ShowMain();
        }

        /// <summary>A local page that reads as newest-first.</summary>
        private static string NewestFirstPage()
        {
            // The name contains "-s-new" like the other URLs. The fixed name means repeated calls
            // overwrite one file.
            string path = Path.Combine(Path.GetTempPath(), "page-s-new.html");
            // The page text is what the add check reads to decide whether the URL is newest-first.
            File.WriteAllText(path, "<html><body><span class=new>新着順</span></body></html>");
            // A file URI lets the form fetch the page without any network.
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>
        /// Sets the region, theme and URL fields, which serve both as add input and as search
        /// filters.
        /// </summary>
        private static void Fill(FrmMain main, string prefId, string theme, string url)
        {
            main.CmbPref.SelectedValue = prefId;
            main.TxtTheme.Text = theme;
            main.TxtUrl.Text = url;
        }

        /// <summary>
        /// The ready check holds the step until BtnCommit is enabled. An optional date replaces the
        /// next update date before the register button is pressed.
        /// </summary>
        private static Func<Form, Action> Commit(DateTime? nextDate = null)
        {
            return Ui.On<FrmConfirmDialog>(f =>
            {
                if (nextDate.HasValue) Ui.Get<DateTimePicker>(f, "DtpNextDate").Value = nextDate.Value;
                Ui.Click(f, "登録");
            }, f => Ui.Get<Button>(f, "BtnCommit").Enabled);
        }

        [Fact]
        public void AddByHandStoresThemeAndScheduleAndListsIt()
        {
            FrmMain main = Seed();
            try
            {
                string url = NewestFirstPage();
                Fill(main, "PREF13", "カフェ", url);
                // The server chosen in the search combo becomes the new schedule's ServerID, which
                // is checked as 12 below.
                main.CmbServerIdSearch.SelectedValue = "12";
                // Add and delete are used only after this box is checked, and every add and delete
                // test here checks it first.
                Ui.Get<CheckBox>(main, "ChkAddDelete").Checked = true;
                DateTime date = DateTime.Today.AddDays(5);

                // The form opens a message box, then the confirm dialog, then a closing message
                // box. Each must appear in that order for Drive's count to match.
                Ui.Drive(() => Ui.Get<Button>(main, "BtnAdd").PerformClick(), Ui.Answer("OK"), Commit(date), Ui.Answer("OK"));

                // The new theme gets ID 3, following the seeded IDs 1 and 2.
                ThemeMasterEntity theme = PhpAccess.SelectThemeMaster(3);
                Assert.Equal(("PREF13", "カフェ", url), (theme.PrefID, theme.ThemeName, theme.ThemeUrl));
                TimeRankScheduleEntity schedule = PhpAccess.SelectTimeRankSchedule(3);
                // The schedule keeps the date picked in the confirm dialog and gets an interval of
                // 4 days.
                Assert.Equal((12, date, 4), (schedule.ServerID, schedule.ScheduleDate, schedule.BetweenDay));
                // After the add, the grid holds the new row only.
                Assert.Equal(3L, main.DgvThemeList.Rows.Cast<DataGridViewRow>().Single().Cells["No"].Value);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AddRefusesEmptyThemeSameUrlAndSameRegionTheme()
        {
            FrmMain main = Seed();
            try
            {
                var messages = new List<string>();
                Ui.Get<CheckBox>(main, "ChkAddDelete").Checked = true;
                Button add = Ui.Get<Button>(main, "BtnAdd");

                // An empty theme name is refused first.
                Fill(main, "PREF13", "", "http://example.test/new-s-new");
                Ui.Drive(() => add.PerformClick(), Ui.Answer("OK", messages));
                // A different region with theme 1's exact URL is refused for the URL alone.
                Fill(main, "PREF01", "別テーマ", "http://example.test/lunch-s-new");
                Ui.Drive(() => add.PerformClick(), Ui.Answer("OK", messages));
                // Theme 1's name in its own region is refused even with a new URL. Each refusal
                // shows one message box and nothing else.
                Fill(main, "PREF13", "ランチ", "http://example.test/other-s-new");
                Ui.Drive(() => add.PerformClick(), Ui.Answer("OK", messages));

                Assert.Equal(new[] { "掲載テーマを入力してください", "同じURLは登録できません", "一つの都道府県に、同じ掲載テーマは登録できません" }, messages);
                // None of the three attempts adds a theme, so the seeded two remain.
                Assert.Equal(2, PhpAccess.FindThemeMaster().Count);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void AddAsksAboutNonNewestUrlAndConvertsAmpersandAndComma()
        {
            FrmMain main = Seed();
            try
            {
                // Swapping "-s-new" for "-s-rdm" makes the URL look like another sort order, so
                // the form warns about it.
                string url = NewestFirstPage().Replace("page-s-new", "page-s-rdm");
                // NewestFirstPage is called again to make sure the source page exists, then it is
                // copied so the "-s-rdm" URL points at a real file.
                File.Copy(new Uri(NewestFirstPage()).LocalPath, new Uri(url).LocalPath, true);
                var messages = new List<string>();
                // The name contains a half-width ampersand and comma, and each one triggers its
                // own conversion notice.
                Fill(main, "PREF13", "A&B,C", url);
                Ui.Get<CheckBox>(main, "ChkAddDelete").Checked = true;

                // The order is the URL warning, the ampersand notice, the comma notice, one more
                // OK, the confirm dialog and a final OK. The first three texts are recorded.
                Ui.Drive(() => Ui.Get<Button>(main, "BtnAdd").PerformClick(),
                    Ui.Answer("OK", messages), Ui.Answer("OK", messages), Ui.Answer("OK", messages), Ui.Answer("OK"), Commit(), Ui.Answer("OK"));

                Assert.StartsWith("入力されたURLは、「新着順」ではない可能性があります。", messages[0]);
                Assert.StartsWith("半角「&」は全角「＆」に変換されます", messages[1]);
                Assert.StartsWith("半角「,」は全角「，」に変換されます", messages[2]);
                // Both half-width characters are stored as their full-width forms.
                Assert.Equal("A＆B，C", PhpAccess.SelectThemeMaster(3).ThemeName);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void EditFromRowMenuChangesUrlAndKeepsServerId()
        {
            FrmMain main = Seed();
            try
            {
                string url = NewestFirstPage();
                // Row 0 is theme 1. The right-click must open the row menu before the edit item
                // can be clicked.
                Ui.RightClick(main.DgvThemeList, 0);
                Assert.True(Ui.Get<ContextMenuStrip>(main, "CmsRightClick").Visible);

                // In the edit dialog only the URL is replaced; then the same message box, confirm
                // and final OK follow as in an add.
                Ui.Drive(() => Ui.Get<ToolStripMenuItem>(main, "SmiEdit").PerformClick(),
                    Ui.On<FrmEditDialog>(f => { Ui.Get<TextBox>(f, "TxtUrl").Text = url; Ui.Click(f, "変更する"); }),
                    Ui.Answer("OK"), Commit(), Ui.Answer("OK"));

                Assert.Equal(url, PhpAccess.SelectThemeMaster(1).ThemeUrl);
                // Editing the URL leaves the schedule's server 12 unchanged.
                Assert.Equal(12, PhpAccess.SelectTimeRankSchedule(1).ServerID);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void EditKeepingTheNamePassesTheSameThemeCheck()
        {
            FrmMain main = Seed();
            try
            {
                // Copy keeps the list table's columns and Clear drops its rows. The single row
                // passed holds ID, region, name, URL, error flag, server ID text, two dates and
                // the interval.
                DataTable edit = main.ThemeListDt.Copy();
                edit.Clear();
                edit.Rows.Add(1L, "PREF13", "ランチ", NewestFirstPage(), "", "12", DateTime.Today, DateTime.Today, 4);

                // EditTheme is called directly with theme 1's own name and region. The same-theme
                // check must not count the theme being edited.
                Ui.Drive(() => main.EditTheme(main, edit), Ui.Answer("OK"), Commit(), Ui.Answer("OK"));

                Assert.Equal("ランチ", PhpAccess.SelectThemeMaster(1).ThemeName);
                Assert.EndsWith("page-s-new.html", PhpAccess.SelectThemeMaster(1).ThemeUrl);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void DeleteRemovesThemesWithSchedulesLinksAndTimeRanks()
        {
            FrmMain main = Seed();
            try
            {
                Store.AddTheme(4, "PREF01", "寿司", "http://example.test/sushi-s-new", "", 12, DateTime.Today, DateTime.Today);
                // Shop links are added for themes 1 and 4, and both should go when those themes
                // are deleted.
                var links = new List<ShopThemeEntity> { new ShopThemeEntity { ShopID = 7, ThemeID = 1 }, new ShopThemeEntity { ShopID = 8, ThemeID = 4 } };
                // The link list is serialized straight into the data folder's ShopTheme.xml, which
                // is where the links are then read back from.
                using (var stream = File.Create(Path.Combine(Store.DataFolder, "ShopTheme.xml")))
                {
                    new System.Xml.Serialization.XmlSerializer(typeof(List<ShopThemeEntity>)).Serialize(stream, links);
                }
                PhpAccess.InsertTimeRank(new TimeRankEntity { ThemeID = 1, ThemeType = "1", WriteDate = DateTime.Now });
                Ui.Get<CheckBox>(main, "ChkAddDelete").Checked = true;
                // Reloading brings theme 4 into the grid before rows are chosen.
                Ui.Call(main, "ReloadThemeList");
                var messages = new List<string>();

                // With no row selected, delete shows a message and removes nothing.
                main.DgvThemeList.ClearSelection();
                Ui.Drive(() => Ui.Get<Button>(main, "BtnDelete").PerformClick(), Ui.Answer("OK", messages));
                Assert.Equal("削除する掲載テーマを選択してください", messages.Single());
                Assert.Equal(3, PhpAccess.FindThemeMaster().Count);

                // Rows 0 and 2 are themes 1 and 4, leaving theme 2, which the checks below expect.
                main.DgvThemeList.Rows[0].Selected = true;
                main.DgvThemeList.Rows[2].Selected = true;
                Ui.Drive(() => Ui.Get<Button>(main, "BtnDelete").PerformClick(), Ui.Answer("OK"));

                Assert.Equal(new[] { 2L }, PhpAccess.FindThemeMaster().Select(t => t.ThemeID));
                Assert.Equal(new[] { 2L }, PhpAccess.FindTimeRankSchedule().Select(t => t.ThemeID));
                // Deleting a theme also removes its schedule, shop links and time-rank rows.
                Assert.Empty(PhpAccess.SelectShopThemeByThemeId(1).Concat(PhpAccess.SelectShopThemeByThemeId(4)));
                Assert.Empty(PhpAccess.FindTimeRank(1));
                Assert.Equal(1, main.DgvThemeList.Rows.Count);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ScheduleChangeSetsServerIdAndNextDateOfSelectedRows()
        {
            FrmMain main = Seed();
            try
            {
                var messages = new List<string>();
                // With no change box checked, the commit only shows a message, and theme 1 stays
                // on server 12.
                main.DgvThemeList.SelectAll();
                Ui.Drive(() => Ui.Get<Button>(main, "BtnScheduleCommit").PerformClick(), Ui.Answer("OK", messages));
                Assert.Equal("変更内容を設定し、チェックボックスをONにしてください", messages.Single());
                Assert.Equal(12, PhpAccess.SelectTimeRankSchedule(1).ServerID);

                // Theme 2's interval is set to 7 in the store so that keeping each row's own
                // interval can be told apart from overwriting it.
                TimeRankScheduleEntity seven = PhpAccess.SelectTimeRankSchedule(2);
                seven.BetweenDay = 7;
                PhpAccess.UpdateTimeRankSchedule(seven);
                DateTime date = DateTime.Today.AddDays(9);
                // The name chkServerId is used exactly as the form's field is spelt.
                Ui.Get<CheckBox>(main, "chkServerId").Checked = true;
                Ui.Get<ComboBox>(main, "CmbServerId").SelectedValue = "3";
                Ui.Get<CheckBox>(main, "ChkNextDate").Checked = true;
                Ui.Get<DateTimePicker>(main, "DtpNextDate").Value = date;
                main.DgvThemeList.SelectAll();
                Ui.Drive(() => Ui.Get<Button>(main, "BtnScheduleCommit").PerformClick(), Ui.Answer("OK"));

                // Both selected schedules take server 3 and the chosen date.
                foreach (TimeRankScheduleEntity schedule in PhpAccess.FindTimeRankSchedule())
                {
                    Assert.Equal((3, date), (schedule.ServerID, schedule.ScheduleDate));
                }
                // The interval box off keeps each interval; on, the chosen one is set.
                Assert.Equal(new[] { 4, 7 }, PhpAccess.FindTimeRankSchedule().Select(s => s.BetweenDay));
                // With the interval box on, 9 replaces both 4 and 7.
                Ui.Get<CheckBox>(main, "ChkInterval").Checked = true;
                Ui.Get<ComboBox>(main, "CmbInterval").SelectedValue = "9";
                main.DgvThemeList.SelectAll();
                Ui.Drive(() => Ui.Get<Button>(main, "BtnScheduleCommit").PerformClick(), Ui.Answer("OK"));
                Assert.Equal(new[] { 9, 9 }, PhpAccess.FindTimeRankSchedule().Select(s => s.BetweenDay));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void FilterByRegionThemeUrlAndErrors()
        {
            FrmMain main = Seed();
            try
            {
                // Theme 4 is added in region PREF13 with the error flag, next to theme 1 in that
                // region.
                Store.AddTheme(4, "PREF13", "寿司", "http://example.test/sushi-s-new", "1", 12, DateTime.Today, DateTime.Today);
                Ui.Call(main, "ReloadThemeList");
                Button search = Ui.Get<Button>(main, "btnSearch");
                Label count = Ui.Get<Label>(main, "LblListNum");

                // Filtering by region PREF13 alone matches themes 1 and 4.
                Fill(main, "PREF13", "", "");
                search.PerformClick();
                Assert.Equal("2件", count.Text);
                // The name fragment matches only theme 4.
                Fill(main, "", "寿", "");
                search.PerformClick();
                Assert.Equal(4L, main.DgvThemeList.Rows[0].Cells["No"].Value);
                // The URL fragment matches only theme 2.
                Fill(main, "", "", "izakaya");
                search.PerformClick();
                Assert.Equal(2L, main.DgvThemeList.Rows[0].Cells["No"].Value);
                // Region PREF13 with the error box on leaves theme 4 alone, since theme 1 has no
                // error flag.
                Fill(main, "PREF13", "", "");
                Ui.Get<CheckBox>(main, "ChkError").Checked = true;
                search.PerformClick();
                Assert.Equal("1件", count.Text);
                Assert.Equal(4L, main.DgvThemeList.Rows[0].Cells["No"].Value);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void ServerIdDialogChecksInputAndSavesTheList()
        {
            FrmMain main = Seed();
            try
            {
                // The saved list is cleared, so the dialog starts with no IDs.
                SettingsFileAccess.SetServerIdSettingToXml(new List<string>());
                var messages = new List<string>();
                Action<FrmAddServerIdDialog, string, string> enter = (f, id, button) =>
                {
                    Ui.Get<TextBox>(f, "TxtId").Text = id;
                    Ui.Click(f, button);
                };

                Ui.Drive(() => Ui.Get<Button>(main, "BtnAddServerId").PerformClick(),
                    Ui.On<FrmAddServerIdDialog>(f =>
                    {
                        // Trace: adding 12 and 3 gives [12, 3]; "ab" gets the numbers-only
                        // message; an empty entry gets the enter-an-ID message; a second 12 gets
                        // the already-registered message; deleting 3 leaves [12]; adding 7 gives
                        // [12, 7]. The three message boxes open from inside this step and are
                        // answered by the three Answer steps that follow.
                        enter(f, "12", "追加");
                        enter(f, "3", "追加");
                        enter(f, "ab", "追加");
                        enter(f, "", "追加");
                        enter(f, "12", "追加");
                        enter(f, "3", "削除");
                        enter(f, "7", "追加");
                        Ui.Click(f, "保存");
                    }),
                    Ui.Answer("OK", messages), Ui.Answer("OK", messages), Ui.Answer("OK", messages));

                Assert.Equal(new[] { "設定できるのは数値のみです", "IDを入力してください", "すでに登録済みです" }, messages);
                Assert.Equal(new[] { "12", "7" }, SettingsFileAccess.GetServerIdSettingFromXml());
                ComboBox combo = Ui.Get<ComboBox>(main, "CmbServerId");
                // The combo lists a blank first entry followed by the saved IDs.
                Assert.Equal(new[] { "", "12", "7" }, combo.Items.Cast<DataRowView>().Select(r => r["value"]));
                // The search combo is rebuilt with the same three entries.
                Assert.Equal(3, main.CmbServerIdSearch.Items.Count);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void CountsPerDateListEachServerIdWithItsDates()
        {
            FrmMain main = Seed();
            try
            {
                // Theme 4 is on server 12 with the same date as theme 1, so that date counts 2.
                Store.AddTheme(4, "PREF01", "寿司", "http://example.test/sushi-s-new", "", 12, DateTime.Today.AddDays(1), DateTime.Today);
                Ui.Call(main, "ReloadThemeList");
                string text = null;

                Ui.Drive(() => Ui.Get<Button>(main, "BtnConfirmNum").PerformClick(),
                    Ui.On<FrmSettingDayListDialog>(f => { text = Ui.Get<RichTextBox>(f, "RtbText").Text; f.Close(); }));

                // Each server gets a header line, followed by one indented line for each date with
                // its theme count.
                string expected = "【サーバID】12\r\n  [" + DateTime.Today.AddDays(1).ToShortDateString() + "]:2\r\n"
                                + "【サーバID】3\r\n  [" + DateTime.Today.AddDays(2).ToShortDateString() + "]:1\r\n";
                // Line endings are normalized because the rich text box may hold plain "\n".
                Assert.Equal(expected.Replace("\r\n", "\n"), text.Replace("\r\n", "\n"));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void OpenPageStartsTheBrowserWithTheRowUrl()
        {
            string bin = Path.Combine(Path.GetTempPath(), "browser-bin");
            string record = Path.Combine(bin, "opened.txt");
            Directory.CreateDirectory(bin);
            File.Delete(record);
            // The xdg-open script writes whatever URL it receives to the record file.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + record + "\n");
            // The script must be executable to be found and run through PATH.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The script's folder goes first in PATH, so the form's page opener finds this
            // xdg-open before any other.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            FrmMain main = Seed();
            try
            {
                // Row 1 is theme 2, whose URL is expected in the record.
                Ui.RightClick(main.DgvThemeList, 1);
                Ui.Get<ToolStripMenuItem>(main, "smiJumpToUrl").PerformClick();

                // The opener runs as its own process, so the test polls for up to five seconds for
                // the record file.
                for (int i = 0; i < 50 && !File.Exists(record); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("http://example.test/izakaya-s-new", File.ReadAllText(record).Trim());
            }
            finally
            {
                // PATH is restored even if the checks fail, so later tests start normally.
                Environment.SetEnvironmentVariable("PATH", path);
                Ui.Close(main);
            }
        }
    }
}
