/*
 * Main window for managing listed themes and their update schedules. Main_Load creates the needed
 * directories, runs the version-up check, fills the server-ID and interval combos, defines the
 * column schema of the master table ThemeListDt and binds the grid to its copy themeListSearchDt.
 * ReloadThemeList refills the master and the PrefDic, scheduleDic and ThemeDic dictionaries
 * through PhpAccess. It then filters the master into the bound table with SearchTheme and recolors
 * rows, sets the alert labels and shows the count, all from the grid rows. Add, edit, delete and
 * schedule changes write through PhpAccess or a confirm dialog and then call ReloadThemeList, so
 * the grid always reflects the server after a change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using BelmeniaReference;

namespace TimeRankManager
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 掲載テーマ一覧マスタ
        /// </summary>
        public DataTable ThemeListDt = new DataTable();

        /// <summary>
        /// 掲載テーマ一覧(表示用・検索結果)
        /// </summary>
        private DataTable themeListSearchDt = new DataTable();

        /// <summary>
        /// 掲載テーマ一覧辞書
        /// </summary>
        public Dictionary<long, ThemeMasterEntity> ThemeDic = new Dictionary<long, ThemeMasterEntity>();

        /// <summary>
        /// 都道府県辞書
        /// </summary>
        public Dictionary<string, string> PrefDic = new Dictionary<string, string>();

        /// <summary>
        /// スケジュール辞書
        /// </summary>
        private Dictionary<long, TimeRankScheduleEntity> scheduleDic = new Dictionary<long, TimeRankScheduleEntity>();

        /// <summary>
        /// Only builds the controls. All data loading waits for the Load event, which Main_Load
        /// handles.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// フォーム読み込み時
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // ファイルのディレクトリ存在チェック
            foreach (var dirName in Define.DirList)
            {
                // Creates each missing directory in Define.DirList, parents included, before any
                // later step reads or writes files in them.
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
            }
            // The same file-version string is compared textually with the downloaded schedule in
            // VersionUp.
            LblVersion.Text = GetFileVersion();
            // バージョン更新スケジュールダウンロード
            DownloadUpScheduleFile();

            // バージョンアップチェック
            VersionUp(DateTime.Now);

            // サーバID一覧を取得してコンボボックス作成
            SetCmbServerId();

            // 更新間隔
            SetCmbInterval();

            // 掲載テーマ一覧のデータテーブル作成
            ThemeListDt = new DataTable();
            // Column order is a contract. Rows.Add calls in this file pass values by position in
            // exactly this order, and the grid setup below addresses columns by index 0 to 8, so
            // any added or reordered column must be changed in all of those places.
            ThemeListDt.Columns.Add("No", Type.GetType("System.Int64"));
            ThemeListDt.Columns.Add("Districts", Type.GetType("System.String"));
            ThemeListDt.Columns.Add("Theme", Type.GetType("System.String"));
            ThemeListDt.Columns.Add("URL", Type.GetType("System.String"));
            ThemeListDt.Columns.Add("Err", Type.GetType("System.String"));
            ThemeListDt.Columns.Add("ServerID", Type.GetType("System.String"));
            ThemeListDt.Columns.Add("WorkDate", Type.GetType("System.DateTime"));
            ThemeListDt.Columns.Add("LastUpdate", Type.GetType("System.DateTime"));
            ThemeListDt.Columns.Add("Interval", Type.GetType("System.Int32"));
            // At this point ThemeListDt has no rows, so this copies only the schema. The grid is
            // bound to the copy, so searches can clear and refill it without touching the master.
            themeListSearchDt = ThemeListDt.Copy();

            // 一覧設定
            DgvThemeList.DataSource = themeListSearchDt;
            // The indexes follow the schema order above: 0 No, 1 Districts, 2 Theme, 3 URL, 4 Err,
            // 5 ServerID, 6 WorkDate, 7 LastUpdate, 8 Interval.
            DgvThemeList.RowHeadersVisible = false;
            DgvThemeList.ColumnHeadersVisible = true;
            DgvThemeList.Columns[0].Width = 25;
            DgvThemeList.Columns[0].HeaderText = "No";
            DgvThemeList.Columns[1].Width = 55;
            DgvThemeList.Columns[1].HeaderText = "地域";
            DgvThemeList.Columns[2].Width = 200;
            DgvThemeList.Columns[2].HeaderText = "掲載テーマ";
            DgvThemeList.Columns[3].Width = 380;
            DgvThemeList.Columns[3].HeaderText = "URL";
            DgvThemeList.Columns[4].Width = 100;
            DgvThemeList.Columns[4].HeaderText = "エラー";
            // Err is only hidden, not removed, because ChangeCellColor and ErrorCheck still read
            // it by column name.
            DgvThemeList.Columns[4].Visible = false; // 内部情報は非表示
            DgvThemeList.Columns[5].Width = 70;
            DgvThemeList.Columns[5].HeaderText = "サーバID";
            DgvThemeList.Columns[6].Width = 100;
            DgvThemeList.Columns[6].HeaderText = "次回更新日";
            DgvThemeList.Columns[7].Width = 100;
            DgvThemeList.Columns[7].HeaderText = "最終更新日";
            DgvThemeList.Columns[8].Width = 50;
            DgvThemeList.Columns[8].HeaderText = "更新間隔";

            // データベースから最新情報取得
            ReloadThemeList();
        }


        /// <summary>
        /// 画面の掲載テーマ一覧を更新
        /// </summary>
        private void ReloadThemeList()
        {
            // The form stays disabled while the server lookups run, so handlers cannot fire
            // against a half-filled master table.
            this.Enabled = false;
            // 初期化
            if (ThemeListDt.Rows.Count > 0)
            {
                // Clearing the master leaves the bound search table untouched, so the grid keeps
                // its old rows until SearchTheme runs below.
                ThemeListDt.Clear();
            }

            // 都道府県一覧作成
            PrefDic.Clear();
            // PrefDic maps prefecture ID to name and must be filled before the theme rows, because
            // each row resolves its Districts name through it. Add throws on a duplicate PrefID.
            List<PrefMasterEntity> PrefMasterList = PhpAccess.FindPrefMaster();
            foreach (PrefMasterEntity item in PrefMasterList)
            {
                PrefDic.Add(item.PrefID, item.PrefName);
            }
            // Rebuilds the prefecture combo from the freshly loaded PrefDic.
            SetCmbPref();

            // スケジュールマスター取得
            scheduleDic.Clear();
            List<TimeRankScheduleEntity> TimeRankScheduleList = PhpAccess.FindTimeRankSchedule();
            foreach (TimeRankScheduleEntity item in TimeRankScheduleList)
            {
                // Keyed by ThemeID. A duplicate ThemeID from the server makes Add throw.
                scheduleDic.Add(item.ThemeID, item);
            }
            ThemeDic.Clear();
            // 掲載テーマ一覧取得
            List<ThemeMasterEntity> ThemeMasterList = PhpAccess.FindThemeMaster();
            foreach (ThemeMasterEntity item in ThemeMasterList)
            {
                // ThemeDic is keyed the same way, so a repeated ThemeID in the theme list also
                // throws here.
                ThemeDic.Add(item.ThemeID, item);
                // Every theme needs a schedule entry, and its PrefID must be in PrefDic. Either
                // indexer throws KeyNotFoundException otherwise, which aborts the reload.
                TimeRankScheduleEntity scheduleEntity = scheduleDic[item.ThemeID];
                // Districts stores the prefecture name, not the ID. ServerID becomes a string so
                // that the LIKE filter in SearchTheme and the string comparison in
                // GetSettingDayList both work.
                ThemeListDt.Rows.Add(item.ThemeID
                                   , PrefDic[item.PrefID]
                                   , item.ThemeName
                                   , item.ThemeUrl
                                   , item.CheckError
                                   , scheduleEntity.ServerID.ToString()
                                   , scheduleEntity.ScheduleDate
                                   , scheduleEntity.LastScheduleDate
                                   , scheduleEntity.BetweenDay);
            }

            // 通信できない場合はログ出力
            if (!(ThemeListDt.Rows.Count > 0))
            {
                // ログ出力
                Log.Output(Log.LogKindError, "テーマ一覧取得失敗");
            }

            // The steps after this depend on their order. SearchTheme refills the bound table, and
            // only then can ChangeCellColor and ErrorCheck read grid rows. DispListNum finally
            // overwrites the filtered count that SearchTheme wrote with the master total, so a
            // search matching 3 of 40 rows still shows "40件" after a reload.
            this.Enabled = true;

            // 検索
            SearchTheme(null, null);
            // 文字色変更
            ChangeCellColor();
            // エラーチェック
            ErrorCheck();
            // カウント
            DispListNum(ThemeListDt.Rows.Count);
        }

        /// <summary>
        /// 一覧の文字色変更
        /// </summary>
        private void ChangeCellColor()
        {
            // The ignore list of URLs is re-read from XML on every call, including each selection
            // change.
            List<string> ignoreList = IgnoreFileAccess.GetIgnoreListFromXml();
            int rowIndex = 0;
            // rowIndex advances in step with the loop, so Rows[rowIndex] is the same row as row.
            foreach (DataGridViewRow row in DgvThemeList.Rows)
            {
                // エラーありは赤
                if (row.Cells["Err"].Value?.ToString() == "1")
                {
                    // An Err value of "1" marks the row red. A missing value becomes an empty
                    // string through ?. and is left alone.
                    DgvThemeList.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
                }
                // 除外リストに含まれるURLはグレー
                if (ignoreList.Contains(row.Cells["URL"].Value?.ToString()))
                {
                    // This test runs after the error test, so a row that is both errored and in
                    // the ignore list ends up gray.
                    DgvThemeList.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Gray;
                }
                rowIndex++;
            }

            // 選択行も通常と同じ色で表示
            foreach (DataGridViewRow row in DgvThemeList.SelectedRows)
            {
                // Copying the normal colors into the selection colors makes selected rows look
                // unselected, which keeps the red and gray markers visible. This affects only the
                // rows selected at the moment of the call.
                row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
                row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
            }
        }

        /// <summary>
        /// 列ヘッダークリック時
        /// </summary>
        private void DgvThemeList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reapplies the row colors after a header click, which sorts the bound grid.
            ChangeCellColor();
        }

        /// <summary>
        /// テーブルエラーチェック
        /// </summary>
        private void ErrorCheck()
        {
            // Empty text serves as the "not yet set" flag, so each alert label is written at most
            // once, by the first row that meets its condition.
            LblFailThemeAlert.Text = "";
            LblLastUpdateAlert.Text = "";
            LblNextDateAlert.Text = "";
            foreach (DataGridViewRow row in DgvThemeList.Rows)
            {
                // エラー
                if (row.Cells["Err"].Value.ToString() == "1")
                {
                    if (string.IsNullOrEmpty(LblFailThemeAlert.Text))
                    {
                        LblFailThemeAlert.Text = "オチているテーマがあります";
                    }
                }

                //最終更新日
                DateTime lastUpdate = (DateTime)row.Cells["LastUpdate"].Value;
                // Each row needs non-null LastUpdate, Interval and WorkDate values, because these
                // casts fail on DBNull.
                int interval = (int)row.Cells["Interval"].Value;
                // The round trip through the short date string drops the time of day and gives
                // today at midnight in the current culture.
                DateTime todayDate = DateTime.Parse(DateTime.Now.ToShortDateString());
                // The alert fires when today minus the interval is later than the last update.
                // With interval 4 and today at day D, a last update earlier than midnight of D−4
                // triggers it, while exactly midnight of D−4 does not.
                if (DateTime.Compare(todayDate.AddDays(-interval), lastUpdate) > 0)
                {
                    if (string.IsNullOrEmpty(LblLastUpdateAlert.Text))
                    {
                        LblLastUpdateAlert.Text = "最終更新日が前すぎるテーマがあります";
                    }
                }
                //次回更新日
                DateTime workDate = (DateTime)row.Cells["WorkDate"].Value;
                // The alert fires only when the next date is strictly before midnight today. A
                // date of today at 00:00 passes, but any earlier moment, such as 23:00 yesterday,
                // triggers it.
                if (DateTime.Compare(todayDate, workDate) > 0)
                {
                    if (string.IsNullOrEmpty(LblNextDateAlert.Text))
                    {
                        LblNextDateAlert.Text = "次回更新日がすでに過ぎているテーマがあります";
                    }
                }
            }
        }

        /// <summary>
        /// 掲載テーマ一覧件数表示
        /// </summary>
        /// <param name="prmNum"></param>
        private void DispListNum(int prmNum)
        {
            // For example, 12 shows as "12件".
            LblListNum.Text = prmNum.ToString() + "件";
        }

        /// <summary>
        /// 選択件数表示
        /// </summary>
        private void DgvThemeList_SelectionChanged(object sender, EventArgs e)
        {
            // After updating the count it recolors the grid, so newly selected rows get the
            // selection-color override.
            LblSelectedNum.Text = DgvThemeList.SelectedRows.Count.ToString() + "件選択";
            ChangeCellColor();
        }

        /// <summary>
        /// サーバーIDコンボボックスを作成
        /// </summary>
        private void SetCmbServerId()
        {
            // Key and value are both the server ID. The empty first row means "no filter" in the
            // search combo and "no change" in the schedule combo.
            DataTable dtServerId = new DataTable();
            dtServerId.Columns.Add("key", Type.GetType("System.String"));
            dtServerId.Columns.Add("value", Type.GetType("System.String"));
            dtServerId.Rows.Add("", "");

            // ファイルから取得
            List<string> lstServerId = SettingsFileAccess.GetServerIdSettingFromXml();
            foreach (string serverId in lstServerId)
            {
                // Each configured ID is shown and returned as the same string.
                dtServerId.Rows.Add(serverId, serverId);
            }
            
            // 検索用コンボボックス
            DataTable dtSearchCmbServerId = dtServerId.Copy();
            // Each combo gets its own copy of the table. Two combos bound to one DataTable would
            // share one CurrencyManager from the form's BindingContext and would change selection
            // together.
            CmbServerIdSearch.DataSource = dtSearchCmbServerId;
            CmbServerIdSearch.DisplayMember = "key";
            CmbServerIdSearch.ValueMember = "value";
            // Selecting the empty row means SearchTheme applies no server filter at first.
            CmbServerIdSearch.SelectedIndex = 0;

            // スケジュール変更用
            CmbServerId.DataSource = dtServerId;
            CmbServerId.DisplayMember = "key";
            CmbServerId.ValueMember = "value";
            // Starting on the empty row means a schedule change skips ServerID unless the user
            // picks an ID.
            CmbServerId.SelectedIndex = 0;
        }

        /// <summary>
        /// 都道府県コンボボックスを作成
        /// </summary>
        private void SetCmbPref()
        {
            // The key is the PrefID and the value is the name.
            DataTable dtPref = new DataTable();
            dtPref.Columns.Add("key", Type.GetType("System.String"));
            dtPref.Columns.Add("value", Type.GetType("System.String"));
            dtPref.Rows.Add("", "");

            // Rows appear in PrefDic's enumeration order, after the empty row.
            foreach (KeyValuePair<string, string> item in PrefDic)
            {
                dtPref.Rows.Add(item.Key, item.Value);
            }

            // Unlike the other combos, ValueMember is "key". SelectedValue therefore returns the
            // PrefID, which BtnAdd_Click passes as Districts, while Text shows the name that
            // SearchTheme matches against master Districts.
            CmbPref.DataSource = dtPref;
            CmbPref.ValueMember = "key";
            CmbPref.DisplayMember = "value";
        }

        /// <summary>
        /// 更新間隔コンボボックスを作成
        /// </summary>
        private void SetCmbInterval()
        {
            // This has the same two-column layout, filled from Define.IntervalList.
            DataTable dtInterval = new DataTable();
            dtInterval.Columns.Add("key", Type.GetType("System.String"));
            dtInterval.Columns.Add("value", Type.GetType("System.String"));
            dtInterval.Rows.Add("", "");

            foreach (string item in Define.IntervalList)
            {
                dtInterval.Rows.Add(item, item);
            }

            CmbInterval.DataSource = dtInterval;
            CmbInterval.DisplayMember = "key";
            CmbInterval.ValueMember = "value";
            // Preselects the entry whose value is "4" among the interval strings.
            CmbInterval.SelectedValue = "4";
        }

        /// <summary>
        /// 追加ボタン押下時
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Copy followed by Clear yields an empty table with the master schema, used here as a
            // one-row input for EditTheme.
            DataTable newDt = ThemeListDt.Copy();
            newDt.Clear();
            // No 0 stands for a new theme. Districts carries the PrefID, the server ID comes from
            // the search combo, and the null Err becomes DBNull. The dates start as
            // CommonDefine.NullDate and the interval as 0.
            newDt.Rows.Add(0                            // No
                         , CmbPref.SelectedValue.ToString()   // 地域
                         , TxtTheme.Text                // 掲載テーマ
                         , TxtUrl.Text                  // URL
                         , null                         // エラー
                         , CmbServerIdSearch.SelectedValue.ToString()    // サーバID
                         , CommonDefine.NullDate        // 次回更新日
                         , CommonDefine.NullDate        // 最終更新日
                         , 0                            // 更新間隔
                         );
            // Passes this form as the context and marks the input as new.
            EditTheme(this, newDt, true);
        }

        /// <summary>
        /// 掲載テーマ編集メソッド
        /// </summary>
        /// <param name="prmContext"></param>
        /// <param name="prmInputDataDt"></param>
        /// <param name="prmIsNew"></param>
        public void EditTheme(FrmMain prmContext, DataTable prmInputDataDt, bool prmIsNew = false)
        {
            // Only the first row is read. Its Districts must be a PrefID that is a key in PrefDic,
            // unlike master rows, where Districts is the name.
            long themeId = (long)prmInputDataDt.Rows[0]["No"];
            string prefID = prmInputDataDt.Rows[0]["Districts"].ToString();
            string themeName = prmInputDataDt.Rows[0]["Theme"].ToString();
            string themeUrl = prmInputDataDt.Rows[0]["URL"].ToString();
            string serverId = prmInputDataDt.Rows[0]["ServerID"].ToString();

            // The checks run in the order prefecture, theme, URL. Each failure shows a message and
            // returns with nothing changed.
            if (string.IsNullOrEmpty(prefID))
            {
                MessageBox.Show("都道府県を選択してください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (string.IsNullOrEmpty(themeName))
            {
                MessageBox.Show("掲載テーマを入力してください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (string.IsNullOrEmpty(themeUrl))
            {
                MessageBox.Show("URLを入力してください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            //新着順以外で登録されていないかチェック
            if (themeUrl.IndexOf("s-new") < 0)
            {
                // Asks for confirmation when the URL lacks the substring "s-new". The IndexOf call
                // is case- and culture-sensitive, and Cancel aborts the edit.
                DialogResult confirmResult = MessageBox.Show("入力されたURLは、「新着順」ではない可能性があります。\nこのURLで登録しますか。", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (confirmResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // 「&」と「,」は登録できないのでチェック
            if (themeName.IndexOf("&") >= 0)
            {
                // After each confirmation the half-width characters are replaced with full-width
                // ones, so "A&B,C" becomes "A＆B，C". The duplicate check below uses the converted
                // name.
                DialogResult confirmResult = MessageBox.Show("半角「&」は全角「＆」に変換されます\nこの掲載テーマで登録しますか。", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (confirmResult == DialogResult.Cancel)
                {
                    return;
                }
                themeName = themeName.Replace("&", "＆");
            }
            if (themeName.IndexOf(",") >= 0)
            {
                DialogResult confirmResult = MessageBox.Show("半角「,」は全角「，」に変換されます\nこの掲載テーマで登録しますか。", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (confirmResult == DialogResult.Cancel)
                {
                    return;
                }
                themeName = themeName.Replace(",", "，");
            }

            // すでに同じ地域、掲載テーマが存在しないかチェック
            DataRow[] findRowsTheme = prmContext.ThemeListDt.Select("Districts = '" + EscapeFilterValue(prmContext.PrefDic[prefID]) + "'" + " AND Theme = '" + EscapeFilterValue(themeName) + "'" + " AND No <> '" + themeId.ToString() + "'");
            // The lookup matches the prefecture name (via PrefDic) and the theme name, and
            // excludes the row with the same No, so editing a theme does not clash with itself.
            // For example, editing No 5 to a name already used by No 9 in the same prefecture
            // finds No 9.
            if (findRowsTheme.Count() > 0)
            {
                MessageBox.Show("一つの都道府県に、同じ掲載テーマは登録できません", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // On a clash, the bound table is replaced by the clashing rows so the user can see
                // them. The master and the count label stay unchanged.
                prmContext.themeListSearchDt.Clear();
                foreach (DataRow row in findRowsTheme)
                {
                    prmContext.themeListSearchDt.Rows.Add(row["No"], row["Districts"], row["Theme"], row["URL"], row["Err"], row["ServerID"], row["WorkDate"], row["LastUpdate"], row["Interval"]);
                }
                return;
            }

            // すでに同じ地域、URLが存在しないかチェック
            DataRow[] findRowsUrl = prmContext.ThemeListDt.Select("URL = '" + EscapeFilterValue(themeUrl) + "'" + " AND No <> '" + themeId.ToString() + "'");
            // Only the URL is compared, across all prefectures, again excluding the row being
            // edited.
            if (findRowsUrl.Count() > 0)
            {
                MessageBox.Show("同じURLは登録できません", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                prmContext.themeListSearchDt.Clear();
                foreach (DataRow row in findRowsUrl)
                {
                    prmContext.themeListSearchDt.Rows.Add(row["No"], row["Districts"], row["Theme"], row["URL"], row["Err"], row["ServerID"], row["WorkDate"], row["LastUpdate"], row["Interval"]);
                }
                return;
            }

            // 登録
            DialogResult result = MessageBox.Show("登録を行います\nよろしいですか", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Nothing is written until the user confirms.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // Builds a fresh row with the converted theme name and a null Err. The dates and
            // interval are carried over from the input, so a new theme keeps NullDate and 0.
            DataTable newDt = ThemeListDt.Copy();
            newDt.Clear();
            newDt.Rows.Add(themeId
                         , prefID
                         , themeName
                         , themeUrl
                         , null
                         , serverId
                         , prmInputDataDt.Rows[0]["WorkDate"]
                         , prmInputDataDt.Rows[0]["LastUpdate"]
                         , prmInputDataDt.Rows[0]["Interval"]
                         );

            // The dialog receives this form rather than prmContext, and the reload below also runs
            // on this instance.
            FrmConfirmDialog cnfrm = new FrmConfirmDialog(this, newDt, prmIsNew);
            cnfrm.ShowDialog();
            cnfrm.Dispose();

            // DialogResult stays readable after Dispose. The list reloads only when the dialog
            // ended with OK.
            if (cnfrm.DialogResult == DialogResult.OK)
            {
                ReloadThemeList();
            }
        }

        /// <summary>
        /// 削除ボタン押下時
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = DgvThemeList.SelectedRows;
            // Deletion needs at least one selected row.
            if (selectedRows.Count > 0)
            {
                DeleteRow(selectedRows);
            }
            else
            {
                MessageBox.Show("削除する掲載テーマを選択してください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="prmSelectedRows"></param>
        private void DeleteRow(DataGridViewSelectedRowCollection prmSelectedRows)
        {
            // Lists each row as "No:Districts Theme(URL)" so the user sees exactly what will go.
            StringBuilder sbMsg = new StringBuilder();
            foreach (DataGridViewRow row in prmSelectedRows)
            {
                sbMsg.Append(row.Cells["No"].Value.ToString() + ":" + row.Cells["Districts"].Value?.ToString() + " " + row.Cells["Theme"].Value?.ToString() + "(" + row.Cells["URL"].Value?.ToString() + ")\r\n");
            }

            sbMsg.Append("\r\n選択行を削除します。よろしいですか?");
            DialogResult result = MessageBox.Show(sbMsg.ToString(), "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            foreach (DataGridViewRow row in prmSelectedRows)
            {
                // For each row this deletes the theme, its schedule, every shop-theme link found
                // for it and its time ranks, one after another. The reload afterwards shows what
                // the server now holds.
                long themeNo = (long)row.Cells["No"].Value;
                PhpAccess.DeleteThemeMaster(themeNo);
                PhpAccess.DeleteTimeRankSchedule(themeNo);

                // 紐づく設定を全削除
                List<ShopThemeEntity> ShopThemeList = PhpAccess.SelectShopThemeByThemeId(themeNo);
                foreach (var item in ShopThemeList)
                {
                    PhpAccess.DeleteShopTheme(item.ShopID, item.ThemeID);
                }
                PhpAccess.DeleteTimeRank(themeNo);
            }

            // データベースから最新情報取得
            ReloadThemeList();
        }

        /// <summary>
        /// 追加削除チェックボックスチェック状態変更
        /// </summary>
        private void CkbAddDelete_CheckedChanged(object sender, EventArgs e)
        {
            // The Add and Delete buttons sit in GrpAddDelete, so this check box gates both.
            CheckBox chk = (CheckBox)sender;
            if(chk.Checked)
            {
                GrpAddDelete.Enabled = true;
            }
            else
            {
                GrpAddDelete.Enabled = false;
            }
        }

        /// <summary>
        /// スケジュール変更実行
        /// </summary>
        private void BtnScheduleCommit_Click(object sender, EventArgs e)
        {
            // A change needs a selection and at least one ticked check box.
            DataGridViewSelectedRowCollection selectedRows = DgvThemeList.SelectedRows;
            if (selectedRows.Count > 0)
            {
                if(chkServerId.Checked == false && ChkNextDate.Checked == false && ChkInterval.Checked == false)
                {
                    MessageBox.Show("変更内容を設定し、チェックボックスをONにしてください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // 表示文章作成
                StringBuilder changeMsg = new StringBuilder();
                if (chkServerId.Checked)
                {
                    // A ticked ServerID with an empty value adds nothing to the message. If every
                    // ticked item is empty, changeMsg stays empty and the else branch below shows
                    // the prompt again.
                    if (!string.IsNullOrEmpty(CmbServerId.SelectedValue.ToString()))
                    {
                        changeMsg.Append("サーバID:" + CmbServerId.SelectedValue.ToString() + "\r\n");
                    }
                }
                if (ChkNextDate.Checked)
                {
                    // The date is shown with an invariant yyyy/MM/dd pattern, so the message is
                    // the same in every culture.
                    changeMsg.Append("次回更新日:" + DtpNextDate.Value.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "\r\n");
                }
                if (ChkInterval.Checked)
                {
                    if (!string.IsNullOrEmpty(CmbInterval.SelectedValue.ToString()))
                    {
                        changeMsg.Append("更新間隔:" + CmbInterval.SelectedValue.ToString());
                    }
                }

                // An empty message means nothing would change, so no update is sent.
                if (!string.IsNullOrEmpty(changeMsg.ToString()))
                {
                    StringBuilder sbMsg = new StringBuilder();
                    sbMsg.Append("\r\n以下の内容で一括変更します。よろしいですか?\r\n\r\n");
                    sbMsg.Append(changeMsg.ToString());
                    
                    DialogResult result = MessageBox.Show(sbMsg.ToString(), "変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    // 変更
                    foreach (DataGridViewRow row in selectedRows)
                    {
                        long themeNo = (long)row.Cells["No"].Value;
                        // Each row's schedule is re-fetched. Only fields whose box is ticked and
                        // whose value is non-empty are overwritten, and every other stored field
                        // is written back unchanged.
                        TimeRankScheduleEntity scheduleEntity = PhpAccess.SelectTimeRankSchedule(themeNo);
                        if (chkServerId.Checked && !string.IsNullOrEmpty(CmbServerId.SelectedValue.ToString()))
                        {
                            // Server IDs from the settings file must be integers, or int.Parse
                            // throws.
                            scheduleEntity.ServerID = int.Parse(CmbServerId.SelectedValue.ToString());
                        }
                        if (ChkNextDate.Checked)
                        {
                            // The short-date round trip stores the chosen day at midnight.
                            scheduleEntity.ScheduleDate = DateTime.Parse(DtpNextDate.Value.ToShortDateString());
                        }
                        if (ChkInterval.Checked && !string.IsNullOrEmpty(CmbInterval.SelectedValue.ToString()))
                        {
                            scheduleEntity.BetweenDay = int.Parse(CmbInterval.SelectedValue.ToString());
                        }
                        PhpAccess.UpdateTimeRankSchedule(scheduleEntity);
                    }
                    
                    // Reloads once after all updates.
                    ReloadThemeList();
                }
                else
                {
                    MessageBox.Show("変更内容を設定し、チェックボックスをONにしてください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("変更する掲載テーマを選択してください", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }



        /// <summary>
        /// 最新情報取得ボタン押下時
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the master and dictionaries from the server and reapplies the current
            // filters.
            ReloadThemeList();
        }

        /// <summary>
        /// ログ表示ボタン押下時
        /// </summary>
        private void BtnLog_Click(object sender, EventArgs e)
        {
            // Shows the current log entries in a modal dialog.
            FrmLogDialog frm = new FrmLogDialog(Log.GetLogList());
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// タイムランクプレビューボタン押下
        /// </summary>
        private void BtnTimeRankPreview_Click(object sender, EventArgs e)
        {
            // Passes the full master table, not the filtered view.
            FrmTimeRankPreview frm = new FrmTimeRankPreview(this.ThemeListDt);
            frm.ShowDialog();
            frm.Dispose();
        }
       
        /// <summary>
        /// サーバID追加
        /// </summary>
        private void BtnAddServerId_Click(object sender, EventArgs e)
        {
            // Runs modally, so the combos are rebuilt only after the dialog closes.
            FrmAddServerIdDialog frm = new FrmAddServerIdDialog();
            frm.ShowDialog();
            frm.Dispose();
            
            // Rebinding shows any newly added ID and resets both server combos to the empty row.
            SetCmbServerId();
        }

        /// <summary>
        /// 登録数確認
        /// </summary>
        private void BtnConfirmNum_Click(object sender, EventArgs e)
        {
            // The dialog gets the text built by GetSettingDayList.
            FrmSettingDayListDialog frm = new FrmSettingDayListDialog(GetSettingDayList());
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// サーバIDごとの更新日集計結果を取得
        /// </summary>
        /// <returns></returns>
        public string GetSettingDayList()
        {
            // For each configured server ID this lists the distinct WorkDate values of master rows
            // with that ID, with a row count for each. Rows dated D1, D1, D2 for server "3" give
            // "[D1]:2" and "[D2]:1" under "【サーバID】3", with dates in order of first appearance.
            // Rows whose server is not configured are not counted.
            StringBuilder sbResult = new StringBuilder();
            List<string> lstServerId = SettingsFileAccess.GetServerIdSettingFromXml();
            foreach (var item in lstServerId)
            {
                sbResult.Append("【サーバID】" + item.ToString() + "\r\n");
                List<DateTime> lstDt = new List<DateTime>();
                foreach (DataRow row in ThemeListDt.Rows)
                {
                    if (item == row["ServerID"].ToString())
                    {
                        lstDt.Add((DateTime)row["WorkDate"]);
                    }
                }
                // Distinct compares the full DateTime, so equal days with different times are
                // listed separately.
                lstDt = lstDt.Distinct().ToList();
                foreach (var date in lstDt)
                {
                    int cnt = 0; //件数初期化
                    foreach (DataRow row in ThemeListDt.Rows)
                    {
                        if (item == row["ServerID"].ToString())
                        {
                            if (DateTime.Compare(date, (DateTime)row["WorkDate"]) == 0)
                            {
                                cnt++;
                            }
                        }
                    }

                    // The date uses the current culture's short format.
                    sbResult.Append("  [" + date.ToShortDateString() + "]:" + cnt.ToString() + "\r\n");
                }
            }
            return sbResult.ToString();
        }

        /// <summary>
        /// 検索ボタン押下時
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Recoloring follows the search because the grid rows have been rebuilt.
            SearchTheme(null, null);
            ChangeCellColor();
        }

        /// <summary>
        /// 掲載テーマ検索
        /// </summary>
        private void SearchTheme(object sender, KeyEventArgs e)
        {
            // This also handles KeyDown on TxtTheme and TxtUrl, so it runs on every key press. It
            // never reads its arguments, which is why the null calls work.
            if (ThemeListDt != null && ThemeListDt.Rows.Count > 0)
            {
                StringBuilder strWhere = new StringBuilder();
                //サーバID
                if(CmbServerIdSearch.Text != "")
                {
                    // Wrapping the value in % makes each condition a substring match, and the
                    // conditions are joined with AND.
                    strWhere.Append("ServerID Like '%" + EscapeLikeValue(CmbServerIdSearch.Text) + "%' ");
                }

                //地域
                if (CmbPref.Text != "")
                {
                    if (strWhere.Length > 0)
                    {
                        strWhere.Append("AND ");
                    }
                    // CmbPref.Text is the prefecture name, which matches the names stored in
                    // master Districts.
                    strWhere.Append("Districts Like '%" + EscapeLikeValue(CmbPref.Text) + "%' ");
                }

                //掲載テーマ
                if (TxtTheme.Text != "")
                {
                    if (strWhere.Length > 0)
                    {
                        strWhere.Append("AND ");
                    }
                    strWhere.Append("Theme Like '%" + EscapeLikeValue(TxtTheme.Text) + "%' ");
                }

                //URL
                if (TxtUrl.Text != "")
                {
                    if (strWhere.Length > 0)
                    {
                        strWhere.Append("AND ");
                    }
                    strWhere.Append("URL Like '%" + EscapeLikeValue(TxtUrl.Text) + "%' ");
                }

                //エラーあり
                if (ChkError.Checked)
                {
                    if (strWhere.Length > 0)
                    {
                        strWhere.Append("AND ");
                    }
                    // Without wildcards this LIKE is an exact match on "1".
                    strWhere.Append("Err Like '1'");
                }

                // When no condition is set the filter is empty and Select returns every row.
                DataRow[] rows = ThemeListDt.Select(strWhere.ToString());
                // 一覧表示
                themeListSearchDt.Clear();
                foreach (DataRow dataRow in rows)
                {
                    // ImportRow copies the values into the bound table, which has the same schema.
                    themeListSearchDt.ImportRow(dataRow);
                }
                // Shows the filtered count. ReloadThemeList later overwrites it with the total.
                DispListNum(themeListSearchDt.Rows.Count);
            }
            else
            {
                // When the master is empty, the grid is emptied and the count label is left as it
                // was.
                themeListSearchDt.Clear();
            }
        }

        /// <summary>
        /// 絞り込み条件の値をエスケープ
        /// </summary>
        private static string EscapeFilterValue(string prmValue)
        {
            // Doubles single quotes for a quoted filter literal, and null becomes empty. O'Neil
            // becomes O''Neil.
            return (prmValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Like条件の値をエスケープ
        /// </summary>
        private static string EscapeLikeValue(string prmValue)
        {
            // Inside LIKE, [ ] * and % are wrapped in brackets to make them literal, and quotes
            // are doubled. "50%" becomes "50[%]" and "a]" becomes "a[]]".
            StringBuilder sb = new StringBuilder();
            foreach (char c in prmValue ?? "")
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// バージョン更新スケジュールファイルダウンロード
        /// </summary>
        private void DownloadUpScheduleFile()
        {
            // Failures are only logged. VersionUp then reads whatever file is already at the save
            // path.
            try
            {
                //ファイル作成
                string downloadFileName = Define.UpScheduleFileName;
                // バージョンアップスケジュールＵＲＬ
                string downloadUrl = FtpAccess.FtpAppTimeRankManagerPath + downloadFileName;

                // 保存するファイルパス
                string saveFilePath = Define.UpScheduleSavePath;

                // The using block disposes the FtpAccess instance even if the download throws.
                using (FtpAccess ftp = new FtpAccess())
                {
                    ftp.DownloadFileFromFtp(saveFilePath, downloadUrl);
                }
            }
            catch (Exception e)
            {
                Log.Output(Log.LogKindError, "バージョンアップスケジュールファイルダウンロード時にエラー発生", e.ToString());
            }
        }

        /// <summary>
        /// .exeファイルダウンロード
        /// </summary>
        /// <returns></returns>
        private bool DownloadExeFile()
        {
            // 異常フラグ
            bool isSuccess = true;

            // Returns false on any exception so that VersionUp can restore the backup. The file is
            // saved to the running assembly's location.
            try
            {
                // ファイル作成
                string downloadFileName = Define.ApplicationFileName;
                // ダウンロードするファイルパス
                string downloadUrl = FtpAccess.FtpAppTimeRankManagerPath + downloadFileName;
                // 保存するファイルパス
                string saveFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

                using (FtpAccess ftp = new FtpAccess())
                {
                    ftp.DownloadFileFromFtp(saveFilePath, downloadUrl);
                }
            }
            catch (Exception e)
            {
                Log.Output(Log.LogKindError, ".exeファイルダウンロード時にエラー発生", e.ToString());
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <param name="prmDate">現在時刻</param>
        private void VersionUp(DateTime prmDate)
        {
            // Builds the backup name, so "App.exe" becomes "App.old". Replace changes every ".exe"
            // in the name.
            string renameFileName = Define.ApplicationFileName.Replace(".exe", ".old");

            // An upgrade needs four things: a non-empty scheduled version, a version string that
            // differs from the current one (textually, so an older version also qualifies), an
            // execution date that has been reached, and the user's OK.
            UpSchedule upSchedule = UpScheduleFileAccess.GetUpScheduleFromXml(Define.UpScheduleSavePath);
            if (!string.IsNullOrEmpty(upSchedule.Version))
            {
                if (upSchedule.Version != GetFileVersion())
                {
                    if (DateTime.Compare(upSchedule.ExecutionDate, prmDate) <= 0)
                    {
                        DialogResult result = MessageBox.Show("新しいバージョンがあります\r\nバージョンアップしますか?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (result != DialogResult.OK) { return; }
                        //バージョンアップ
                        bool isSuccess = true;
                        // The steps run in order: delete the old backup, rename the current file
                        // to the backup name, download the new file, then restart and close. The
                        // finally block restores the backup whenever a step threw or the download
                        // returned false.
                        try
                        {
                            //old拡張子のファイルが存在したら削除
                            BelmeniaReference.FileAccess.DeleteFileSync(renameFileName);

                            //リネーム
                            File.Move(Define.ApplicationFileName, renameFileName);
                            //ファイルダウンロード
                            isSuccess = DownloadExeFile();
                            if (isSuccess)
                            {
                                // アプリケーション再起動
                                Log.Output(Log.LogKindInfo, "アプリケーション再起動");
                                // Starts the application with "/up" followed by the current
                                // process ID, for example "/up 1234", and then closes this form.
                                Process.Start(Define.ApplicationFileName, "/up " + Process.GetCurrentProcess().Id.ToString());
                                this.Close();
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Output(Log.LogKindError, "バージョンアップ処理時にエラー発生", e.ToString());
                            isSuccess = false;
                        }
                        finally
                        {
                            // バージョンアップが失敗したらバックアップに戻す
                            if (!isSuccess)
                            {
                                // The backup is moved back only if it exists.
                                if (File.Exists(renameFileName))
                                {
                                    File.Move(renameFileName, Define.ApplicationFileName);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ファイルバージョン取得
        /// </summary>
        /// <returns></returns>
        private string GetFileVersion()
        {
            // Reads the FileVersion of the running assembly file.
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            return ver.FileVersion;
        }

        /// <summary>
        /// 右クリックメニュー表示前イベント
        /// </summary>
        private void DgvThemeList_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Every row gets the same context menu.
            e.ContextMenuStrip = CmsRightClick;
        }

        /// <summary>
        /// 右クリックした行を選択にする
        /// </summary>
        private void DgvThemeList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects only the clicked row, so menu actions reading SelectedRows act
            // on that row. Header clicks have RowIndex −1 and are ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    DgvThemeList.ClearSelection();
                    DgvThemeList.Rows[e.RowIndex].Selected = true;
                    // Mono では RowContextMenuStripNeeded が発生しないので、ここで呼んでメニューを表示する
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        // Type.GetType("Mono.Runtime") is non-null only on Mono. There the menu is
                        // fetched through the same handler and shown at the cursor.
                        DataGridViewRowContextMenuStripNeededEventArgs args = new DataGridViewRowContextMenuStripNeededEventArgs(e.RowIndex);
                        DgvThemeList_RowContextMenuStripNeeded(DgvThemeList, args);
                        args.ContextMenuStrip.Show(Cursor.Position);
                    }
                }
            }
        }

        /// <summary>
        /// 右クリックメニュー「ページ確認」
        /// </summary>
        private void SmiJumpToUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first selected row. Any exception here or below, including a missing
                // selection or value, lands in the catch and shows the browser message.
                string url = DgvThemeList.SelectedRows[0].Cells["URL"].Value.ToString();
                if (string.IsNullOrEmpty(url))
                {
                    MessageBox.Show("URLが未設定です", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // PCの既定で設定されたブラウザのパスを取得する
                string defaultBrowserPath = Browser.GetDefaultBrowserExePath();

                Process p = new Process();
                // The URL is passed as the only argument to the browser executable.
                p.StartInfo.FileName = defaultBrowserPath;
                p.StartInfo.Arguments = url;
                p.Start();

            }
            catch
            {
                MessageBox.Show("規定のブラウザを設定してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 右クリックメニュー「登録内容変更」
        /// </summary>
        private void SmiEdit_Click(object sender, EventArgs e)
        {
            // Passes this form to the edit dialog, which runs modally.
            FrmEditDialog frm = new FrmEditDialog(this);
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 右クリックメニュー「削除」
        /// </summary>
        private void SmiDelete_Click(object sender, EventArgs e)
        {
            // There is no empty-selection check here, unlike BtnDelete_Click. With no rows, the
            // confirmation shows only the question and deletes nothing.
            DeleteRow(DgvThemeList.SelectedRows);
        }
        

        /// <summary>
        /// タイムランクインポート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void BtnImportTimeRank_Click(object sender, EventArgs arg)
        {
            // タイムランクのエラーとなったファイルリストを保存
            StringBuilder sb = new StringBuilder();

            // カウント（n周目)
            int cnt = 0;

            // 掲載テーマ一覧取得個数とタイムランクのファイル数が異なるので逐次チェック
            List<long> themeList = new List<long>();
            // Theme IDs on the server decide which files are imported.
            List<ThemeMasterEntity> ThemeMasterList = PhpAccess.FindThemeMaster();
            foreach (ThemeMasterEntity item in ThemeMasterList)
            {
                themeList.Add(item.ThemeID);
            }

            // Takes every file in the folder, whatever its extension.
            string[] files = Directory.GetFiles(Define.TimeRankFolderPath);

            //復号化
            foreach (string fullFilePath in files)
            {
                // Each file is renamed to the _enc name and then decrypted back to its original
                // name. After this loop "123.xml" is plain text and "123_enc.xml" holds the
                // encrypted copy. Replace affects every ".xml" in the path.
                File.Move(fullFilePath, fullFilePath.Replace(".xml", "_enc.xml"));
                CryptFile.DecryptFile(fullFilePath.Replace(".xml", "_enc.xml"), fullFilePath);
            }

            // ファイルを１つずつ処理する
            foreach (string fullFilePath in files)
            {
                // The name is taken only from paths containing a backslash. It must be the theme
                // number followed by .xml, because the parse below runs outside the try.
                string fileName = "";
                if (!string.IsNullOrEmpty(fullFilePath))
                {
                    if (fullFilePath.Contains("\\"))
                    {
                        string[] splitFilePath = fullFilePath.Split('\\', '/');
                        if (splitFilePath != null)
                        {
                            if (splitFilePath.Length > 0)
                            {
                                fileName = splitFilePath[splitFilePath.Length - 1];
                            }
                        }
                    }
                }

                // ファイル名から掲載テーマNo.を取得
                long themeNo = long.Parse(fileName.Replace(".xml", ""));
                
                // 掲載テーマ一覧に無い場合はスキップ
                if (!themeList.Contains(themeNo))
                {
                    // Skipped files do not advance cnt, so the numbers in the error list count
                    // only processed files.
                    continue;
                }

                //現在時刻
                DateTime registDate = DateTime.Now;

                try
                {
                    //ファイル読込
                    DataSet timeRankDs = new DataSet();
                    // The file must contain "uptime", "uptimesp" and "state" tables. A missing one
                    // fails at its loop, and inserts already made for that file remain.
                    timeRankDs.ReadXml(fullFilePath);

                    // タイムランク用Table
                    DataTable tableUptime = timeRankDs.Tables["uptime"];

                    foreach (DataRow row in tableUptime.Rows)
                    {
                        // ThemeType "1" marks normal entries and "2" marks SP entries. Every
                        // record from one file shares one registDate.
                        DateTime writeDate = DateTime.Parse(row["Time"].ToString());

                        // タイムランク登録
                        TimeRankEntity entity = new TimeRankEntity();
                        entity.ThemeID = themeNo;
                        entity.WriteDate = writeDate;
                        entity.ThemeType = "1";
                        entity.RegistDate = registDate;
                        entity.UpdateDate = registDate;
                        PhpAccess.InsertTimeRank(entity);
                    }


                    // タイムランクSP
                    DataTable tableUptimesp = timeRankDs.Tables["uptimesp"];

                    foreach (DataRow row in tableUptimesp.Rows)
                    {
                        DateTime writeDateSp = DateTime.Parse(row["Time"].ToString());
                        TimeRankEntity entity = new TimeRankEntity();
                        entity.ThemeID = themeNo;
                        entity.WriteDate = writeDateSp;
                        entity.ThemeType = "2";
                        entity.RegistDate = registDate;
                        entity.UpdateDate = registDate;
                        PhpAccess.InsertTimeRank(entity);
                    }


                    // タイムランク店舗数表示
                    DataTable tableState = timeRankDs.Tables["state"];

                    // Each state row inserts two shop-count records, one from Num with type "1"
                    // and one from NumSp with type "2".
                    foreach (DataRow row in tableState.Rows)
                    {
                        //通常版
                        int shopNum = int.Parse(row["Num"].ToString());
                        TimeRankShopNumEntity shopNumEntity = new TimeRankShopNumEntity();
                        shopNumEntity.ThemeID = themeNo;
                        shopNumEntity.ThemeType = "1";
                        shopNumEntity.ShopNum = shopNum;
                        shopNumEntity.RegistDate = registDate;
                        shopNumEntity.UpdateDate = registDate;
                        PhpAccess.InsertTimeRankShopNum(shopNumEntity);

                        //SP版
                        int shopNumSp = int.Parse(row["NumSp"].ToString());
                        shopNumEntity = new TimeRankShopNumEntity();
                        shopNumEntity.ThemeID = themeNo;
                        shopNumEntity.ThemeType = "2";
                        shopNumEntity.ShopNum = shopNumSp;
                        shopNumEntity.RegistDate = registDate;
                        shopNumEntity.UpdateDate = registDate;
                        PhpAccess.InsertTimeRankShopNum(shopNumEntity);
                    }

                }
                catch (Exception e)
                {
                    // Logs the failure with its processed-file index and appends that index to the
                    // summary.
                    Log.Output(Log.LogKindError, cnt.ToString() + "周目エラー", e.ToString());
                    sb.Append(cnt.ToString() + ",");
                }
                // Counts this file as processed, including when the import above failed.
                cnt++;
            }

            // 復号したファイルを削除し、暗号化されたファイルを戻す
            foreach (string fullFilePath in files)
            {
                // Runs for every file, including skipped ones: deletes the decrypted copy and
                // moves the encrypted file back to the original name.
                BelmeniaReference.FileAccess.DeleteFileSync(fullFilePath);
                File.Move(fullFilePath.Replace(".xml", "_enc.xml"), fullFilePath);
            }
            // Lists the failed indexes, for example "0,3,". An empty list means every processed
            // file succeeded.
            MessageBox.Show("完了しました\r\nエラー：" + sb.ToString());
        }



        #endregion

        /// <summary>
        /// 掲載テーマ取得
        /// </summary>
        private void BtnGetTheme_Click(object sender, EventArgs e)
        {
            // Runs modally. The list is reloaded afterwards whatever the dialog returned.
            FrmGetThemeDialog frm = new FrmGetThemeDialog(this);
            frm.ShowDialog();
            frm.Dispose();

            // データベースから最新情報取得
            ReloadThemeList();
        }
    }
}
