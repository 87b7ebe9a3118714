/*
 * Checks what FrmMain shows when it opens. With two themes stored, the test checks the grid rows,
 * the region name of each row, the count label and both alert labels. With an empty store, the
 * grid is empty and a list-loading failure is logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelmeniaReference;
using Xunit;

namespace TimeRankManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsThemesWithRegionsCountAndAlerts()
        {
            Store.Reset();
            // Theme 1 carries CheckError "1", which raises the failed-theme alert. Theme 2's
            // schedule date two days ago raises the next-date alert.
            Store.AddTheme(1, "PREF13", "ランチ", "http://example.test/a-s-new", "1", 12, DateTime.Today.AddDays(3), DateTime.Today);
            Store.AddTheme(2, "PREF27", "居酒屋", "http://example.test/b-s-new", "", 12, DateTime.Today.AddDays(-2), DateTime.Today);

            FrmMain main = Ui.ShowMain();
            try
            {
                DataGridView grid = main.DgvThemeList;
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("東京都", grid.Rows[0].Cells["Districts"].Value);
                Assert.Equal("大阪府", grid.Rows[1].Cells["Districts"].Value);
                Assert.Equal("2件", Ui.Get<Label>(main, "LblListNum").Text);
                Assert.Equal("オチているテーマがあります", Ui.Get<Label>(main, "LblFailThemeAlert").Text);
                Assert.Equal("次回更新日がすでに過ぎているテーマがあります", Ui.Get<Label>(main, "LblNextDateAlert").Text);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void EmptyStoreListsNothingAndLogsFailure()
        {
            // With the store emptied, loading the theme list fails and the failure is written to
            // the current log.
            Store.Reset();

            FrmMain main = Ui.ShowMain();
            try
            {
                Assert.Equal(0, main.DgvThemeList.Rows.Count);
                Assert.Contains("テーマ一覧取得失敗", Store.LogTitles());
            }
            finally
            {
                Ui.Close(main);
            }
        }
    }
}
