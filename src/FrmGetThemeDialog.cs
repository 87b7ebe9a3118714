/*
 * Scrapes a listing page for theme links, shows the ones not yet registered in the main form, and
 * lets each row be registered or marked as ignored. Load builds ThemeListDt, binds it to the grid
 * and calls ReloadThemeList, which clears the table, runs GetThemeList, grays ignored rows and
 * updates the count label. A right click selects the row under the cursor, and the menu text is
 * set to show whether that row's URL is on the ignore list. In SmiIgnore_Click that same text
 * decides whether the URL is added or removed, and another reload follows. Registering passes a
 * one-row table to the main form's EditTheme.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using BelmeniaReference;

namespace TimeRankManager
{
    public partial class FrmGetThemeDialog : Form
    {
        /// <summary>
        /// Source of PrefDic, ThemeDic, ThemeListDt and EditTheme. Only the constructor taking the
        /// main form sets it, and loading depends on it.
        /// </summary>
        FrmMain mainForm;
        /// <summary>
        /// Holds the scraped rows. Load replaces it with a fresh table having the four string
        /// columns the grid shows.
        /// </summary>
        public DataTable ThemeListDt = new DataTable();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmGetThemeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prmMainForm"></param>
        public FrmGetThemeDialog(FrmMain prmMainForm)
        {
            InitializeComponent();
            mainForm = prmMainForm;
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmGetThemeDialog_Load(object sender, EventArgs e)
        {
            //取得情報テーブルを作成
            ThemeListDt = new DataTable();
            ThemeListDt.Columns.Add("PrefId", System.Type.GetType("System.String"));
            ThemeListDt.Columns.Add("PrefName", System.Type.GetType("System.String"));
            ThemeListDt.Columns.Add("Theme", System.Type.GetType("System.String"));
            ThemeListDt.Columns.Add("URL", System.Type.GetType("System.String"));

            //取得データを一覧に表示
            DgvThemeList.DataSource = ThemeListDt;

            //テーブルの列幅を制御
            DgvThemeList.RowHeadersVisible = false;
            DgvThemeList.ColumnHeadersVisible = true;
            // Columns are addressed by index, so this block depends on the column order added
            // above. The prefecture key column stays hidden.
            DgvThemeList.Columns[0].Width = 55;
            DgvThemeList.Columns[0].HeaderText = "地域ID";
            DgvThemeList.Columns[0].Visible = false;
            DgvThemeList.Columns[1].Width = 55;
            DgvThemeList.Columns[1].HeaderText = "地域";
            DgvThemeList.Columns[2].Width = 200;
            DgvThemeList.Columns[2].HeaderText = "掲載テーマ";
            DgvThemeList.Columns[3].Width = 600;
            DgvThemeList.Columns[3].HeaderText = "URL";
            
            //リロード
            ReloadThemeList();
            
        }

        /// <summary>
        /// テーマ一覧をリロード
        /// </summary>
        private void ReloadThemeList()
        {
            //読込済みの場合、クリア
            if (ThemeListDt.Rows.Count > 0)
            {
                // Clearing first means each reload shows only the latest fetch.
                ThemeListDt.Clear();
            }

            //テーマ一覧取得
            GetThemeList();

            //無視リストに登録されていたら色をグレーにする
            ChangeCellColor();

            //件数をラベル表示
            DispListNum(ThemeListDt.Rows.Count);
        }

        /// <summary>
        /// 無視リストに登録されていたら色をグレーにする
        /// </summary>
        private void ChangeCellColor()
        {
            //無視リストを取得
            List<string> lLstIgnoreTheme = IgnoreFileAccess.GetIgnoreListFromXml();
            //無視リストに載っていたら色を変更
            int lIntRow = 0;
            foreach (DataGridViewRow row in DgvThemeList.Rows)
            {
                // Only adds gray; nothing here resets a row's color.
                if (lLstIgnoreTheme.Contains(row.Cells["URL"].Value.ToString()))
                {
                    DgvThemeList.Rows[lIntRow].DefaultCellStyle.BackColor = Color.Gray;
                }
                lIntRow++;
            }

            // 選択行の選択色を無視
            DataGridViewSelectedRowCollection rows = DgvThemeList.SelectedRows;
            foreach (DataGridViewRow row in rows)
            {
                // Selected rows use their normal colors as selection colors, so a gray row stays
                // gray while selected.
                row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
                row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
            }

        }

        /// <summary>
        /// A header click can reorder the grid's rows, so the coloring is run again.
        /// </summary>
        private void DgvThemeList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //無視リストに載っていたら色を変更
            ChangeCellColor();
        }

        /// <summary>
        /// 取得件数を表示
        /// </summary>
        /// <param name="prmNum"></param>
        private void DispListNum(int prmNum)
        {
            LblListNum.Text = prmNum.ToString() + "件";
        }

        /// <summary>
        /// 掲載しているテーマ一覧を抽出する
        /// </summary>
        private void GetThemeList()
        {
            //初期化
            string strHtml = "";

            //WEBアクセスクラスのインスタンスを作成
            CustomWebClient lObjWebClient = new CustomWebClient();

            //文字コードをセット
            lObjWebClient.Encoding = System.Text.Encoding.GetEncoding("shift-jis");

            //UA書き換え
            string strUserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/4.0; GTB6.3; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0)";

            // Any failure, including a network error or a prefecture key missing from PrefDic,
            // shows one message. Rows added before the failure stay in the table.
            try
            {

                //WEBのソースを取得する
                strHtml = lObjWebClient.DownloadStringEasy(TxtRootUrl.Text, strUserAgent);

                //取得したソースから情報を収集する
                string strRegPattern = "<li><a href=\"http://r.gnavi.co.jp/sp/search/theme/z-PREF(?<1>.+?)/(?<2>.+?)\".*?>(?<3>.+?)</a></li>";
                // Group 1 is the prefecture suffix, group 2 the path after it, and group 3 the
                // link text used as the theme name.
                Regex regex = new Regex(strRegPattern);
                MatchCollection matchColle = regex.Matches(strHtml);

                //検索した分ループ
                foreach (Match match in matchColle)
                {
                    // For example, a match with group 1 "01" and group 2 "x/s-rdm/" gives prefId
                    // "PREF01" and a URL ending in "z-PREF01/x/s-new/".
                    string prefId = "PREF" + match.Groups[1].Value;
                    // Throws when the key is not in PrefDic, which ends the whole loop through the
                    // catch below.
                    string prefArea = mainForm.PrefDic[prefId];
                    // This rewritten URL is both compared with the registered themes and stored in
                    // the row.
                    string themeUrl = "http://r.gnavi.co.jp/sp/search/theme/z-" + prefId
                                    + "/" + match.Groups[2].Value.Replace("s-rdm", "s-new");
                    string strTheme = match.Groups[3].Value;

                    //掲載済みのものでない場合、登録リストに入れる
                    bool lBlnHit = false;
                    // Every registered theme is scanned for each match, and only an exact string
                    // match counts as registered.
                    foreach (ThemeMasterEntity obj in mainForm.ThemeDic.Values)
                    {
                        if (themeUrl == obj.ThemeUrl)
                        {
                            lBlnHit = true;
                            break;
                        }
                    }
                    if (!lBlnHit)
                    {
                        ThemeListDt.Rows.Add(new object[] { prefId, prefArea, strTheme, themeUrl });
                    }

                }

            }
            catch
            {
                MessageBox.Show("一覧の取得に失敗しました\r\nURLをご確認ください", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether or not the download or parsing failed.
                lObjWebClient.Dispose();
            }

        }

        private void BtnGetInfo_Click(object sender, EventArgs e)
        {
            //リロード
            ReloadThemeList();
        }

        /// <summary>
        /// 行右クリック後のメニュー表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvThemeList_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            //送信元指定
            DataGridView lObjDgv = (DataGridView)sender;
            //表示メニュー指定
            e.ContextMenuStrip = CmsRightClick;

            //無視リストを取得
            List<string> lObjLstIgnoreTheme = IgnoreFileAccess.GetIgnoreListFromXml();

            // Reads SelectedRows[0], which CellMouseDown has just set to the row under the cursor.
            // The text set here is what SmiIgnore_Click compares later.
            if (lObjLstIgnoreTheme.Contains(lObjDgv.SelectedRows[0].Cells["URL"].Value.ToString()))
            {
                SmiIgnore.Text = "無視リストから除外";
            }
            else
            {
                SmiIgnore.Text = "無視リストに追加";
            }
        }

        /// <summary>
        /// 右クリック時の行選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvThemeList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Header clicks have a row index of -1 and are ignored.
                if (e.RowIndex < 0) return;
                //カーソルのある行のみ選択状態
                DgvThemeList.ClearSelection();
                // Selecting the row before the menu opens makes each menu handler act on the
                // clicked row.
                DgvThemeList.Rows[e.RowIndex].Selected = true;
                // Mono では RowContextMenuStripNeeded が発生しないので、ここで呼んでメニューを表示する
                if (Type.GetType("Mono.Runtime") != null)
                {
                    DataGridViewRowContextMenuStripNeededEventArgs args = new DataGridViewRowContextMenuStripNeededEventArgs(e.RowIndex);
                    DgvThemeList_RowContextMenuStripNeeded(DgvThemeList, args);
                    args.ContextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// 追加登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SmiRegist_Click(object sender, EventArgs e)
        {
            //どの行が選択されたか
            DataGridViewSelectedRowCollection rows = DgvThemeList.SelectedRows;

            //登録済みリスト編集用Table作成
            DataTable lObjCloneDt = mainForm.ThemeListDt.Copy();
            // Copy then Clear gives an empty table with the main form's columns, so the nine
            // values below must follow that order.
            lObjCloneDt.Clear();

            // Unregistered themes get number 0, empty check and server fields, null dates, and 4
            // in the last position, which the edit dialog fills with BetweenDay.
            object[] lObjParameters = { 
                                              0
                                            , rows[0].Cells["PrefId"].Value
                                            , rows[0].Cells["Theme"].Value
                                            , rows[0].Cells["URL"].Value
                                            , null
                                            , null
                                            , CommonDefine.NullDate
                                            , CommonDefine.NullDate
                                            , 4
                                      };
            // The new row is passed with true, where the edit dialog passes false.
            lObjCloneDt.Rows.Add(lObjParameters);

            //登録済みリスト編集処理
            mainForm.EditTheme(mainForm, lObjCloneDt, true);
        }

        /// <summary>
        /// 無視リストへの追加/除外処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SmiIgnore_Click(object sender, EventArgs e)
        {
            //どの行が選択されたか
            DataGridViewSelectedRowCollection rows = DgvThemeList.SelectedRows;
            // Only the first selected row is used.
            string lStrUrl = rows[0].Cells["URL"].Value.ToString();
            
            //追加/除外処理
            if (SmiIgnore.Text == "無視リストに追加")
            {
                // The action is chosen from the label set when the menu opened, so these strings
                // must match the ones in RowContextMenuStripNeeded exactly.
                AddToIgnoreList(lStrUrl);
            }
            else
            {
                RemoveFromIgnoreList(lStrUrl);
            }

            //リロード
            ReloadThemeList();

        }

        /// <summary>
        /// 無視リストに追加
        /// </summary>
        /// <param name="prmUrl"></param>
        private void AddToIgnoreList(string prmUrl)
        {
            // Reads the file afresh each time, so the change is merged into whatever is stored
            // now. Adding a URL that is already listed writes nothing.
            List<string> lLstIgnoreTheme = IgnoreFileAccess.GetIgnoreListFromXml();
            //すでに無視リストに存在しない場合のみ処理
            if (!lLstIgnoreTheme.Contains(prmUrl))
            {
                lLstIgnoreTheme.Add(prmUrl);
                IgnoreFileAccess.SetIgnoreListToXml(lLstIgnoreTheme);
            }
        }

        /// <summary>
        /// 無視リストから除外
        /// </summary>
        /// <param name="prmUrl"></param>
        private void RemoveFromIgnoreList(string prmUrl)
        {
            List<string> lLstIgnoreTheme = IgnoreFileAccess.GetIgnoreListFromXml();
            //無視リストに存在する場合のみ処理
            if (lLstIgnoreTheme.Contains(prmUrl))
            {
                // Remove drops only the first equal entry; AddToIgnoreList never adds a duplicate.
                lLstIgnoreTheme.Remove(prmUrl);
                IgnoreFileAccess.SetIgnoreListToXml(lLstIgnoreTheme);
            }
        }

        /// <summary>
        /// 閉じるのクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
