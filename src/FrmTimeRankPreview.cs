/*
 * Shows a read-only preview dialog. The left grid lists themes copied from the caller's table, and
 * selecting one fills the two right-hand grids with that theme's time-rank write dates and shop
 * counts, each newest first. Those rows are read through PhpAccess by the selected row's "No"
 * value. The constructor fixes the column order No, Districts, Theme, and the Load handler depends
 * on that order because it sets widths and headers by column index. Each selection builds fresh
 * DataTables, so no state is kept between selections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BelmeniaReference;

namespace TimeRankManager
{
    /// <summary>
    /// タイムランク確認ダイアログ。選択した掲載テーマのタイムランクと店舗数を表示する。
    /// </summary>
    public class FrmTimeRankPreview : Form
    {
        /// <summary>
        /// 掲載テーマ一覧(No, 地域, 掲載テーマ)。
        /// </summary>
        private DataTable themeListDt;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="prmThemeListDt">掲載テーマ一覧</param>
        public FrmTimeRankPreview(DataTable prmThemeListDt)
        {
            InitializeComponent();

            // ToTable(false, ...) copies only these three columns, in this order. It takes the
            // rows as the caller's view currently filters and sorts them and keeps duplicate rows.
            // It throws if any of the three column names is missing from the source table.
            themeListDt = prmThemeListDt.DefaultView.ToTable(false, "No", "Districts", "Theme");
        }

        private void TimeRankPreview_Load(object sender, EventArgs e)
        {
            DgvThemeList.DataSource = themeListDt;
            // Indexes 0, 1 and 2 match the No, Districts and Theme columns fixed in the
            // constructor; reordering those names there would put the wrong header on each column.
            DgvThemeList.Columns[0].Width = 40;
            DgvThemeList.Columns[0].HeaderText = "No";
            DgvThemeList.Columns[1].Width = 70;
            DgvThemeList.Columns[1].HeaderText = "地域";
            DgvThemeList.Columns[2].Width = 200;
            DgvThemeList.Columns[2].HeaderText = "掲載テーマ";
        }

        /// <summary>
        /// 掲載テーマ選択時、そのタイムランクと店舗数を新しい順に表示する。
        /// </summary>
        private void DgvThemeList_SelectionChanged(object sender, EventArgs e)
        {
            // With no row selected, the handler returns and leaves both right-hand grids showing
            // whatever they held before.
            if (DgvThemeList.SelectedRows.Count == 0)
            {
                return;
            }
            // This is an unboxing cast, so the No column must hold Int64 values; an int, a string
            // or DBNull here throws InvalidCastException.
            long themeId = (long)DgvThemeList.SelectedRows[0].Cells["No"].Value;

            // タイムランク
            DataTable timeRankDt = new DataTable();
            timeRankDt.Columns.Add("日時", typeof(DateTime));
            timeRankDt.Columns.Add("種別", typeof(string));
            List<TimeRankEntity> timeRankList = PhpAccess.FindTimeRank(themeId);
            // Comparing b to a sorts newest first: for write dates of 10:00 and 12:00 on the same
            // day, the 12:00 row comes first. List.Sort is not stable, so rows with equal dates
            // may appear in either order.
            timeRankList.Sort((a, b) => b.WriteDate.CompareTo(a.WriteDate));
            foreach (TimeRankEntity item in timeRankList)
            {
                timeRankDt.Rows.Add(item.WriteDate, GetThemeTypeName(item.ThemeType));
            }
            // A new table is bound on every selection, which replaces the previous theme's rows
            // instead of adding to them.
            DgvTimeRank.DataSource = timeRankDt;

            // 店舗数
            DataTable shopNumDt = new DataTable();
            shopNumDt.Columns.Add("種別", typeof(string));
            shopNumDt.Columns.Add("店舗数", typeof(int));
            shopNumDt.Columns.Add("登録日", typeof(DateTime));
            List<TimeRankShopNumEntity> shopNumList = PhpAccess.FindTimeRankShopNum(themeId);
            shopNumList.Sort((a, b) => b.RegistDate.CompareTo(a.RegistDate));
            foreach (TimeRankShopNumEntity item in shopNumList)
            {
                shopNumDt.Rows.Add(GetThemeTypeName(item.ThemeType), item.ShopNum, item.RegistDate);
            }
            DgvShopNum.DataSource = shopNumDt;
        }

        /// <summary>
        /// 種別名 (1:PC 2:SP)
        /// </summary>
        private static string GetThemeTypeName(string prmThemeType)
        {
            // Only "2" gives "SP"; "1", null, an empty string or any unknown code all give "PC".
            return prmThemeType == "2" ? "SP" : "PC";
        }

        /// <summary>
        /// [閉じる]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォームデザイナで生成されたコード
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.DgvThemeList = new System.Windows.Forms.DataGridView();
            this.DgvTimeRank = new System.Windows.Forms.DataGridView();
            this.DgvShopNum = new System.Windows.Forms.DataGridView();
            this.BtnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvThemeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvTimeRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvShopNum)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvThemeList
            // 
            this.DgvThemeList.AllowUserToAddRows = false;
            this.DgvThemeList.Location = new System.Drawing.Point(12, 48);
            this.DgvThemeList.MultiSelect = false;
            this.DgvThemeList.Name = "DgvThemeList";
            this.DgvThemeList.ReadOnly = true;
            this.DgvThemeList.RowHeadersVisible = false;
            this.DgvThemeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvThemeList.Size = new System.Drawing.Size(330, 450);
            this.DgvThemeList.TabIndex = 1;
            this.DgvThemeList.SelectionChanged += new System.EventHandler(this.DgvThemeList_SelectionChanged);
            // 
            // DgvTimeRank
            // 
            this.DgvTimeRank.AllowUserToAddRows = false;
            this.DgvTimeRank.Location = new System.Drawing.Point(354, 48);
            this.DgvTimeRank.Name = "DgvTimeRank";
            this.DgvTimeRank.ReadOnly = true;
            this.DgvTimeRank.RowHeadersVisible = false;
            this.DgvTimeRank.Size = new System.Drawing.Size(260, 300);
            this.DgvTimeRank.TabIndex = 2;
            // 
            // DgvShopNum
            // 
            this.DgvShopNum.AllowUserToAddRows = false;
            this.DgvShopNum.Location = new System.Drawing.Point(354, 360);
            this.DgvShopNum.Name = "DgvShopNum";
            this.DgvShopNum.ReadOnly = true;
            this.DgvShopNum.RowHeadersVisible = false;
            this.DgvShopNum.Size = new System.Drawing.Size(260, 138);
            this.DgvShopNum.TabIndex = 3;
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(518, 10);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(96, 32);
            this.BtnClose.TabIndex = 0;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmTimeRankPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 510);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.DgvShopNum);
            this.Controls.Add(this.DgvTimeRank);
            this.Controls.Add(this.DgvThemeList);
            this.MaximizeBox = false;
            this.Name = "FrmTimeRankPreview";
            this.Text = "タイムランク確認";
            this.Load += new System.EventHandler(this.TimeRankPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvThemeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvTimeRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvShopNum)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DataGridView DgvThemeList;
        private DataGridView DgvTimeRank;
        private DataGridView DgvShopNum;
        private Button BtnClose;

    }
}
