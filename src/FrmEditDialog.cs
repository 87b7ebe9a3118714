/*
 * Lets the user change the prefecture, theme text and URL of the theme selected in the main form's
 * grid. Load fills the prefecture combo box from the main form's dictionary and copies the first
 * selected row into the controls. Commit re-reads that theme's stored data by its number. It then
 * builds a one-row table in the main form's theme table layout, merging the edited fields with the
 * stored ones, and hands it to the main form's EditTheme.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BelmeniaReference;

namespace TimeRankManager
{
    public partial class FrmEditDialog : Form
    {
        /// <summary>
        /// Main form whose PrefDic, DgvThemeList, ThemeListDt and EditTheme are used by load and
        /// commit. The dialog therefore needs the constructor that sets this field.
        /// </summary>
        FrmMain context;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmEditDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        public FrmEditDialog(FrmMain context)
        {
            InitializeComponent();
            this.context = context;
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditDialog_Load(object sender, EventArgs e)
        {
            //セレクトボックスを作成
            DataTable dt = new DataTable();
            dt.Columns.Add("key", System.Type.GetType("System.String"));
            dt.Columns.Add("value", System.Type.GetType("System.String"));
            // The leading blank row is the default choice, picked by the SelectedIndex 0 below.
            dt.Rows.Add(new object[] { "", "" });
            foreach (KeyValuePair<String, String> kvp in context.PrefDic)
            {
                dt.Rows.Add(new object[] { kvp.Key, kvp.Value });
            }

            CmbPref.DataSource = dt;
            CmbPref.ValueMember = "key";
            CmbPref.DisplayMember = "value";
            CmbPref.SelectedIndex = 0;

            //テーマ一覧から選択行の情報を取得
            DataGridViewSelectedRowCollection rows = context.DgvThemeList.SelectedRows;
            foreach (DataGridViewRow row in rows)
            {
                //タイトルをセット
                Text = "テーマID[" + row.Cells["No"].Value.ToString() + "]の編集";
                // Selects by display text, so the grid's Districts cell must hold the name shown
                // in the list, not its key.
                CmbPref.Text = row.Cells["Districts"].Value.ToString();
                TxtTheme.Text = (String)row.Cells["Theme"].Value;
                TxtUrl.Text = (String)row.Cells["URL"].Value;
                // Only the first selected row is used.
                break;
            }

        }

        private void BtnCommit_Click(object sender, EventArgs e)
        {
            //ID取得
            long lLngId = 0;
            DataGridViewSelectedRowCollection lObjRows = context.DgvThemeList.SelectedRows;
            foreach (DataGridViewRow lObjRow in lObjRows)
            {
                // The cast needs the cell to hold a boxed long; any other numeric type would throw
                // here.
                lLngId = (long)lObjRow.Cells["No"].Value;
                break;
            }

            //必須情報取得
            ThemeMasterEntity lObjThemeEntity = PhpAccess.SelectThemeMaster(lLngId);
            // Stored data is fetched by the same number, so the fields this dialog does not edit
            // keep their saved values.
            TimeRankScheduleEntity lObjScheduleEntity = PhpAccess.SelectTimeRankSchedule(lLngId);

            //登録済みリスト編集用Table作成
            DataTable lObjCloneDt = context.ThemeListDt.Copy();
            // Copy then Clear yields an empty table with the main table's columns, so the values
            // below must follow its column order.
            lObjCloneDt.Clear();

            // SelectedValue is the key column of the chosen row, not the name shown.
            object[] lObjParameters = { 
                                              lLngId
                                            , CmbPref.SelectedValue.ToString()
                                            , TxtTheme.Text
                                            , TxtUrl.Text
                                            , lObjThemeEntity.CheckError
                                            , lObjScheduleEntity.ServerID
                                            , lObjScheduleEntity.ScheduleDate
                                            , lObjScheduleEntity.LastScheduleDate
                                            , lObjScheduleEntity.BetweenDay
                                      };

            lObjCloneDt.Rows.Add(lObjParameters);

            //登録済みリスト編集処理
            context.EditTheme(context, lObjCloneDt, false);

            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
