namespace TimeRankManager
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.LblTheme = new System.Windows.Forms.Label();
            this.TxtTheme = new System.Windows.Forms.TextBox();
            this.DgvThemeList = new System.Windows.Forms.DataGridView();
            this.BtnAddServerId = new System.Windows.Forms.Button();
            this.LblPref = new System.Windows.Forms.Label();
            this.CmbPref = new System.Windows.Forms.ComboBox();
            this.LblUrl = new System.Windows.Forms.Label();
            this.TxtUrl = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.GrpAddDelete = new System.Windows.Forms.GroupBox();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.ChkAddDelete = new System.Windows.Forms.CheckBox();
            this.CmbServerId = new System.Windows.Forms.ComboBox();
            this.chkServerId = new System.Windows.Forms.CheckBox();
            this.DtpNextDate = new System.Windows.Forms.DateTimePicker();
            this.ChkNextDate = new System.Windows.Forms.CheckBox();
            this.CmbInterval = new System.Windows.Forms.ComboBox();
            this.ChkInterval = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnScheduleCommit = new System.Windows.Forms.Button();
            this.LblScheduleTitle = new System.Windows.Forms.Label();
            this.CmbServerIdSearch = new System.Windows.Forms.ComboBox();
            this.BtnTimeRankPreview = new System.Windows.Forms.Button();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.BtnLog = new System.Windows.Forms.Button();
            this.LblServerId = new System.Windows.Forms.Label();
            this.ChkError = new System.Windows.Forms.CheckBox();
            this.LblNextDateAlert = new System.Windows.Forms.Label();
            this.LblLastUpdateAlert = new System.Windows.Forms.Label();
            this.LblFailThemeAlert = new System.Windows.Forms.Label();
            this.LblListNum = new System.Windows.Forms.Label();
            this.LblSelectedNum = new System.Windows.Forms.Label();
            this.CmsRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smiJumpToUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.SmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.SmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnConfirmNum = new System.Windows.Forms.Button();
            this.BtnImportTimeRank = new System.Windows.Forms.Button();
            this.BtnGetTheme = new System.Windows.Forms.Button();
            this.LblVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DgvThemeList)).BeginInit();
            this.GrpAddDelete.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.CmsRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblTheme
            // 
            this.LblTheme.AutoSize = true;
            this.LblTheme.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblTheme.Location = new System.Drawing.Point(117, 9);
            this.LblTheme.Name = "LblTheme";
            this.LblTheme.Size = new System.Drawing.Size(76, 15);
            this.LblTheme.TabIndex = 34;
            this.LblTheme.Text = "掲載テーマ";
            // 
            // TxtTheme
            // 
            this.TxtTheme.Location = new System.Drawing.Point(120, 27);
            this.TxtTheme.Name = "TxtTheme";
            this.TxtTheme.Size = new System.Drawing.Size(345, 19);
            this.TxtTheme.TabIndex = 1;
            this.TxtTheme.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTheme);
            // 
            // DgvThemeList
            // 
            this.DgvThemeList.AllowUserToAddRows = false;
            this.DgvThemeList.AllowUserToResizeColumns = false;
            this.DgvThemeList.AllowUserToResizeRows = false;
            this.DgvThemeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvThemeList.Location = new System.Drawing.Point(15, 229);
            this.DgvThemeList.Name = "DgvThemeList";
            this.DgvThemeList.ReadOnly = true;
            this.DgvThemeList.RowTemplate.Height = 21;
            this.DgvThemeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvThemeList.Size = new System.Drawing.Size(1000, 435);
            this.DgvThemeList.TabIndex = 31;
            this.DgvThemeList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvThemeList_CellMouseDown);
            this.DgvThemeList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvThemeList_ColumnHeaderMouseClick);
            this.DgvThemeList.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.DgvThemeList_RowContextMenuStripNeeded);
            this.DgvThemeList.SelectionChanged += new System.EventHandler(this.DgvThemeList_SelectionChanged);
            // 
            // BtnAddServerId
            // 
            this.BtnAddServerId.Location = new System.Drawing.Point(922, 12);
            this.BtnAddServerId.Name = "BtnAddServerId";
            this.BtnAddServerId.Size = new System.Drawing.Size(96, 32);
            this.BtnAddServerId.TabIndex = 11;
            this.BtnAddServerId.Text = "サーバID追加";
            this.BtnAddServerId.UseVisualStyleBackColor = true;
            this.BtnAddServerId.Click += new System.EventHandler(this.BtnAddServerId_Click);
            // 
            // LblPref
            // 
            this.LblPref.AutoSize = true;
            this.LblPref.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblPref.Location = new System.Drawing.Point(23, 51);
            this.LblPref.Name = "LblPref";
            this.LblPref.Size = new System.Drawing.Size(71, 15);
            this.LblPref.TabIndex = 37;
            this.LblPref.Text = "都道府県";
            // 
            // CmbPref
            // 
            this.CmbPref.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPref.FormattingEnabled = true;
            this.CmbPref.Items.AddRange(new object[] {
            "",
            "北海道",
            "青森県",
            "岩手県",
            "宮城県",
            "秋田県",
            "山形県",
            "福島県",
            "茨城県",
            "栃木県",
            "群馬県",
            "埼玉県",
            "千葉県",
            "東京都",
            "神奈川県",
            "新潟県",
            "富山県",
            "石川県",
            "福井県",
            "山梨県",
            "長野県",
            "岐阜県",
            "静岡県",
            "愛知県",
            "三重県",
            "滋賀県",
            "京都府",
            "大阪府",
            "兵庫県",
            "奈良県",
            "和歌山県",
            "鳥取県",
            "島根県",
            "岡山県",
            "広島県",
            "山口県",
            "徳島県",
            "香川県",
            "愛媛県",
            "高知県",
            "福岡県",
            "佐賀県",
            "長崎県",
            "熊本県",
            "大分県",
            "宮崎県",
            "鹿児島県",
            "沖縄県"});
            this.CmbPref.Location = new System.Drawing.Point(26, 69);
            this.CmbPref.Name = "CmbPref";
            this.CmbPref.Size = new System.Drawing.Size(79, 20);
            this.CmbPref.TabIndex = 3;
            // 
            // LblUrl
            // 
            this.LblUrl.AutoSize = true;
            this.LblUrl.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblUrl.Location = new System.Drawing.Point(117, 51);
            this.LblUrl.Name = "LblUrl";
            this.LblUrl.Size = new System.Drawing.Size(37, 15);
            this.LblUrl.TabIndex = 39;
            this.LblUrl.Text = "URL";
            // 
            // TxtUrl
            // 
            this.TxtUrl.Location = new System.Drawing.Point(120, 69);
            this.TxtUrl.Name = "TxtUrl";
            this.TxtUrl.Size = new System.Drawing.Size(442, 19);
            this.TxtUrl.TabIndex = 4;
            this.TxtUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTheme);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(26, 97);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(536, 22);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "絞り込み";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // GrpAddDelete
            // 
            this.GrpAddDelete.Controls.Add(this.BtnDelete);
            this.GrpAddDelete.Controls.Add(this.BtnAdd);
            this.GrpAddDelete.Enabled = false;
            this.GrpAddDelete.Location = new System.Drawing.Point(26, 128);
            this.GrpAddDelete.Name = "GrpAddDelete";
            this.GrpAddDelete.Size = new System.Drawing.Size(302, 67);
            this.GrpAddDelete.TabIndex = 7;
            this.GrpAddDelete.TabStop = false;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(156, 22);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(140, 32);
            this.BtnDelete.TabIndex = 1;
            this.BtnDelete.Text = "削除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(6, 22);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(140, 32);
            this.BtnAdd.TabIndex = 0;
            this.BtnAdd.Text = "追加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // ChkAddDelete
            // 
            this.ChkAddDelete.AutoSize = true;
            this.ChkAddDelete.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ChkAddDelete.Location = new System.Drawing.Point(26, 128);
            this.ChkAddDelete.Name = "ChkAddDelete";
            this.ChkAddDelete.Size = new System.Drawing.Size(99, 19);
            this.ChkAddDelete.TabIndex = 6;
            this.ChkAddDelete.Text = "追加/削除";
            this.ChkAddDelete.UseVisualStyleBackColor = true;
            this.ChkAddDelete.CheckedChanged += new System.EventHandler(this.CkbAddDelete_CheckedChanged);
            // 
            // CmbServerId
            // 
            this.CmbServerId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbServerId.FormattingEnabled = true;
            this.CmbServerId.Items.AddRange(new object[] {
            "",
            "北海道",
            "青森県",
            "岩手県",
            "宮城県",
            "秋田県",
            "山形県",
            "福島県",
            "茨城県",
            "栃木県",
            "群馬県",
            "埼玉県",
            "千葉県",
            "東京都",
            "神奈川県",
            "新潟県",
            "富山県",
            "石川県",
            "福井県",
            "山梨県",
            "長野県",
            "岐阜県",
            "静岡県",
            "愛知県",
            "三重県",
            "滋賀県",
            "京都府",
            "大阪府",
            "兵庫県",
            "奈良県",
            "和歌山県",
            "鳥取県",
            "島根県",
            "岡山県",
            "広島県",
            "山口県",
            "徳島県",
            "香川県",
            "愛媛県",
            "高知県",
            "福岡県",
            "佐賀県",
            "長崎県",
            "熊本県",
            "大分県",
            "宮崎県",
            "鹿児島県",
            "沖縄県"});
            this.CmbServerId.Location = new System.Drawing.Point(6, 38);
            this.CmbServerId.Name = "CmbServerId";
            this.CmbServerId.Size = new System.Drawing.Size(79, 20);
            this.CmbServerId.TabIndex = 1;
            // 
            // chkServerId
            // 
            this.chkServerId.AutoSize = true;
            this.chkServerId.Location = new System.Drawing.Point(6, 20);
            this.chkServerId.Name = "chkServerId";
            this.chkServerId.Size = new System.Drawing.Size(65, 16);
            this.chkServerId.TabIndex = 0;
            this.chkServerId.Text = "サーバID";
            this.chkServerId.UseVisualStyleBackColor = true;
            // 
            // DtpNextDate
            // 
            this.DtpNextDate.Location = new System.Drawing.Point(120, 39);
            this.DtpNextDate.Name = "DtpNextDate";
            this.DtpNextDate.Size = new System.Drawing.Size(200, 19);
            this.DtpNextDate.TabIndex = 3;
            // 
            // ChkNextDate
            // 
            this.ChkNextDate.AutoSize = true;
            this.ChkNextDate.Location = new System.Drawing.Point(120, 20);
            this.ChkNextDate.Name = "ChkNextDate";
            this.ChkNextDate.Size = new System.Drawing.Size(84, 16);
            this.ChkNextDate.TabIndex = 2;
            this.ChkNextDate.Text = "次回更新日";
            this.ChkNextDate.UseVisualStyleBackColor = true;
            // 
            // CmbInterval
            // 
            this.CmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbInterval.FormattingEnabled = true;
            this.CmbInterval.Items.AddRange(new object[] {
            "",
            "北海道",
            "青森県",
            "岩手県",
            "宮城県",
            "秋田県",
            "山形県",
            "福島県",
            "茨城県",
            "栃木県",
            "群馬県",
            "埼玉県",
            "千葉県",
            "東京都",
            "神奈川県",
            "新潟県",
            "富山県",
            "石川県",
            "福井県",
            "山梨県",
            "長野県",
            "岐阜県",
            "静岡県",
            "愛知県",
            "三重県",
            "滋賀県",
            "京都府",
            "大阪府",
            "兵庫県",
            "奈良県",
            "和歌山県",
            "鳥取県",
            "島根県",
            "岡山県",
            "広島県",
            "山口県",
            "徳島県",
            "香川県",
            "愛媛県",
            "高知県",
            "福岡県",
            "佐賀県",
            "長崎県",
            "熊本県",
            "大分県",
            "宮崎県",
            "鹿児島県",
            "沖縄県"});
            this.CmbInterval.Location = new System.Drawing.Point(354, 38);
            this.CmbInterval.Name = "CmbInterval";
            this.CmbInterval.Size = new System.Drawing.Size(79, 20);
            this.CmbInterval.TabIndex = 5;
            this.CmbInterval.Visible = false;
            // 
            // ChkInterval
            // 
            this.ChkInterval.AutoSize = true;
            this.ChkInterval.Location = new System.Drawing.Point(354, 20);
            this.ChkInterval.Name = "ChkInterval";
            this.ChkInterval.Size = new System.Drawing.Size(72, 16);
            this.ChkInterval.TabIndex = 4;
            this.ChkInterval.Text = "更新間隔";
            this.ChkInterval.UseVisualStyleBackColor = true;
            this.ChkInterval.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BtnScheduleCommit);
            this.groupBox2.Controls.Add(this.LblScheduleTitle);
            this.groupBox2.Controls.Add(this.chkServerId);
            this.groupBox2.Controls.Add(this.ChkInterval);
            this.groupBox2.Controls.Add(this.CmbServerId);
            this.groupBox2.Controls.Add(this.CmbInterval);
            this.groupBox2.Controls.Add(this.DtpNextDate);
            this.groupBox2.Controls.Add(this.ChkNextDate);
            this.groupBox2.Location = new System.Drawing.Point(444, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 67);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // BtnScheduleCommit
            // 
            this.BtnScheduleCommit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnScheduleCommit.Location = new System.Drawing.Point(459, 26);
            this.BtnScheduleCommit.Name = "BtnScheduleCommit";
            this.BtnScheduleCommit.Size = new System.Drawing.Size(96, 32);
            this.BtnScheduleCommit.TabIndex = 6;
            this.BtnScheduleCommit.Text = "変更する";
            this.BtnScheduleCommit.UseVisualStyleBackColor = true;
            this.BtnScheduleCommit.Click += new System.EventHandler(this.BtnScheduleCommit_Click);
            // 
            // LblScheduleTitle
            // 
            this.LblScheduleTitle.AutoSize = true;
            this.LblScheduleTitle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblScheduleTitle.Location = new System.Drawing.Point(-3, 0);
            this.LblScheduleTitle.Name = "LblScheduleTitle";
            this.LblScheduleTitle.Size = new System.Drawing.Size(346, 15);
            this.LblScheduleTitle.TabIndex = 43;
            this.LblScheduleTitle.Text = "スケジュール変更(選択行の内容を一括で変更します)";
            // 
            // CmbServerIdSearch
            // 
            this.CmbServerIdSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbServerIdSearch.FormattingEnabled = true;
            this.CmbServerIdSearch.Items.AddRange(new object[] {
            "",
            "北海道",
            "青森県",
            "岩手県",
            "宮城県",
            "秋田県",
            "山形県",
            "福島県",
            "茨城県",
            "栃木県",
            "群馬県",
            "埼玉県",
            "千葉県",
            "東京都",
            "神奈川県",
            "新潟県",
            "富山県",
            "石川県",
            "福井県",
            "山梨県",
            "長野県",
            "岐阜県",
            "静岡県",
            "愛知県",
            "三重県",
            "滋賀県",
            "京都府",
            "大阪府",
            "兵庫県",
            "奈良県",
            "和歌山県",
            "鳥取県",
            "島根県",
            "岡山県",
            "広島県",
            "山口県",
            "徳島県",
            "香川県",
            "愛媛県",
            "高知県",
            "福岡県",
            "佐賀県",
            "長崎県",
            "熊本県",
            "大分県",
            "宮崎県",
            "鹿児島県",
            "沖縄県"});
            this.CmbServerIdSearch.Location = new System.Drawing.Point(26, 26);
            this.CmbServerIdSearch.Name = "CmbServerIdSearch";
            this.CmbServerIdSearch.Size = new System.Drawing.Size(79, 20);
            this.CmbServerIdSearch.TabIndex = 0;
            // 
            // BtnTimeRankPreview
            // 
            this.BtnTimeRankPreview.Location = new System.Drawing.Point(811, 12);
            this.BtnTimeRankPreview.Name = "BtnTimeRankPreview";
            this.BtnTimeRankPreview.Size = new System.Drawing.Size(96, 32);
            this.BtnTimeRankPreview.TabIndex = 10;
            this.BtnTimeRankPreview.Text = "タイムランク確認";
            this.BtnTimeRankPreview.UseVisualStyleBackColor = true;
            this.BtnTimeRankPreview.Click += new System.EventHandler(this.BtnTimeRankPreview_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(698, 12);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(96, 32);
            this.BtnRefresh.TabIndex = 9;
            this.BtnRefresh.Text = "最新情報取得";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnLog
            // 
            this.BtnLog.Location = new System.Drawing.Point(596, 12);
            this.BtnLog.Name = "BtnLog";
            this.BtnLog.Size = new System.Drawing.Size(96, 32);
            this.BtnLog.TabIndex = 155;
            this.BtnLog.Text = "ログ表示";
            this.BtnLog.UseVisualStyleBackColor = true;
            this.BtnLog.Click += new System.EventHandler(this.BtnLog_Click);
            // 
            // LblServerId
            // 
            this.LblServerId.AutoSize = true;
            this.LblServerId.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblServerId.Location = new System.Drawing.Point(23, 9);
            this.LblServerId.Name = "LblServerId";
            this.LblServerId.Size = new System.Drawing.Size(63, 15);
            this.LblServerId.TabIndex = 58;
            this.LblServerId.Text = "サーバID";
            // 
            // ChkError
            // 
            this.ChkError.AutoSize = true;
            this.ChkError.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ChkError.Location = new System.Drawing.Point(484, 27);
            this.ChkError.Name = "ChkError";
            this.ChkError.Size = new System.Drawing.Size(85, 19);
            this.ChkError.TabIndex = 2;
            this.ChkError.Text = "エラーあり";
            this.ChkError.UseVisualStyleBackColor = true;
            // 
            // LblNextDateAlert
            // 
            this.LblNextDateAlert.AutoSize = true;
            this.LblNextDateAlert.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblNextDateAlert.ForeColor = System.Drawing.Color.Red;
            this.LblNextDateAlert.Location = new System.Drawing.Point(695, 104);
            this.LblNextDateAlert.Name = "LblNextDateAlert";
            this.LblNextDateAlert.Size = new System.Drawing.Size(135, 15);
            this.LblNextDateAlert.TabIndex = 55;
            this.LblNextDateAlert.Text = "次回予定日アラート";
            // 
            // LblLastUpdateAlert
            // 
            this.LblLastUpdateAlert.AutoSize = true;
            this.LblLastUpdateAlert.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblLastUpdateAlert.ForeColor = System.Drawing.Color.Red;
            this.LblLastUpdateAlert.Location = new System.Drawing.Point(695, 82);
            this.LblLastUpdateAlert.Name = "LblLastUpdateAlert";
            this.LblLastUpdateAlert.Size = new System.Drawing.Size(135, 15);
            this.LblLastUpdateAlert.TabIndex = 54;
            this.LblLastUpdateAlert.Text = "最終更新日アラート";
            // 
            // LblFailThemeAlert
            // 
            this.LblFailThemeAlert.AutoSize = true;
            this.LblFailThemeAlert.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblFailThemeAlert.ForeColor = System.Drawing.Color.Red;
            this.LblFailThemeAlert.Location = new System.Drawing.Point(695, 60);
            this.LblFailThemeAlert.Name = "LblFailThemeAlert";
            this.LblFailThemeAlert.Size = new System.Drawing.Size(117, 15);
            this.LblFailThemeAlert.TabIndex = 59;
            this.LblFailThemeAlert.Text = "オチテーマアラート";
            // 
            // LblListNum
            // 
            this.LblListNum.AutoSize = true;
            this.LblListNum.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblListNum.ForeColor = System.Drawing.Color.Blue;
            this.LblListNum.Location = new System.Drawing.Point(12, 209);
            this.LblListNum.Name = "LblListNum";
            this.LblListNum.Size = new System.Drawing.Size(39, 15);
            this.LblListNum.TabIndex = 60;
            this.LblListNum.Text = "件数";
            // 
            // LblSelectedNum
            // 
            this.LblSelectedNum.AutoSize = true;
            this.LblSelectedNum.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblSelectedNum.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.LblSelectedNum.Location = new System.Drawing.Point(134, 209);
            this.LblSelectedNum.Name = "LblSelectedNum";
            this.LblSelectedNum.Size = new System.Drawing.Size(71, 15);
            this.LblSelectedNum.TabIndex = 61;
            this.LblSelectedNum.Text = "選択件数";
            // 
            // CmsRightClick
            // 
            this.CmsRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smiJumpToUrl,
            this.SmiEdit,
            this.SmiDelete});
            this.CmsRightClick.Name = "cmsRowRightClick";
            this.CmsRightClick.Size = new System.Drawing.Size(149, 70);
            // 
            // smiJumpToUrl
            // 
            this.smiJumpToUrl.Name = "smiJumpToUrl";
            this.smiJumpToUrl.Size = new System.Drawing.Size(148, 22);
            this.smiJumpToUrl.Text = "ページ確認";
            this.smiJumpToUrl.Click += new System.EventHandler(this.SmiJumpToUrl_Click);
            // 
            // SmiEdit
            // 
            this.SmiEdit.Name = "SmiEdit";
            this.SmiEdit.Size = new System.Drawing.Size(148, 22);
            this.SmiEdit.Text = "登録内容変更";
            this.SmiEdit.Click += new System.EventHandler(this.SmiEdit_Click);
            // 
            // SmiDelete
            // 
            this.SmiDelete.Name = "SmiDelete";
            this.SmiDelete.Size = new System.Drawing.Size(148, 22);
            this.SmiDelete.Text = "削除";
            this.SmiDelete.Click += new System.EventHandler(this.SmiDelete_Click);
            // 
            // BtnConfirmNum
            // 
            this.BtnConfirmNum.Location = new System.Drawing.Point(564, 200);
            this.BtnConfirmNum.Name = "BtnConfirmNum";
            this.BtnConfirmNum.Size = new System.Drawing.Size(200, 23);
            this.BtnConfirmNum.TabIndex = 62;
            this.BtnConfirmNum.Text = "日付ごとの登録件数を確認";
            this.BtnConfirmNum.UseVisualStyleBackColor = true;
            this.BtnConfirmNum.Click += new System.EventHandler(this.BtnConfirmNum_Click);
            // 
            // BtnImportTimeRank
            // 
            this.BtnImportTimeRank.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnImportTimeRank.Location = new System.Drawing.Point(798, 195);
            this.BtnImportTimeRank.Name = "BtnImportTimeRank";
            this.BtnImportTimeRank.Size = new System.Drawing.Size(145, 32);
            this.BtnImportTimeRank.TabIndex = 63;
            this.BtnImportTimeRank.Text = "インストール版のタイムランクをインポート";
            this.BtnImportTimeRank.UseVisualStyleBackColor = true;
            this.BtnImportTimeRank.Visible = false;
            this.BtnImportTimeRank.Click += new System.EventHandler(this.BtnImportTimeRank_Click);
            // 
            // BtnGetTheme
            // 
            this.BtnGetTheme.Location = new System.Drawing.Point(226, 195);
            this.BtnGetTheme.Name = "BtnGetTheme";
            this.BtnGetTheme.Size = new System.Drawing.Size(102, 32);
            this.BtnGetTheme.TabIndex = 64;
            this.BtnGetTheme.Text = "未登録テーマ抽出";
            this.BtnGetTheme.UseVisualStyleBackColor = true;
            this.BtnGetTheme.Click += new System.EventHandler(this.BtnGetTheme_Click);
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblVersion.Location = new System.Drawing.Point(947, 209);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(68, 16);
            this.LblVersion.TabIndex = 154;
            this.LblVersion.Text = "バージョン";
            this.LblVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 676);
            this.Controls.Add(this.BtnGetTheme);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.BtnConfirmNum);
            this.Controls.Add(this.BtnImportTimeRank);
            this.Controls.Add(this.LblSelectedNum);
            this.Controls.Add(this.LblListNum);
            this.Controls.Add(this.LblFailThemeAlert);
            this.Controls.Add(this.ChkError);
            this.Controls.Add(this.LblServerId);
            this.Controls.Add(this.BtnRefresh);
            this.Controls.Add(this.BtnLog);
            this.Controls.Add(this.BtnTimeRankPreview);
            this.Controls.Add(this.LblNextDateAlert);
            this.Controls.Add(this.LblLastUpdateAlert);
            this.Controls.Add(this.CmbServerIdSearch);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ChkAddDelete);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.LblUrl);
            this.Controls.Add(this.TxtUrl);
            this.Controls.Add(this.LblPref);
            this.Controls.Add(this.CmbPref);
            this.Controls.Add(this.BtnAddServerId);
            this.Controls.Add(this.LblTheme);
            this.Controls.Add(this.TxtTheme);
            this.Controls.Add(this.DgvThemeList);
            this.Controls.Add(this.GrpAddDelete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1046, 714);
            this.MinimumSize = new System.Drawing.Size(1046, 714);
            this.Name = "FrmMain";
            this.Text = "タイムランクマネージャ";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvThemeList)).EndInit();
            this.GrpAddDelete.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.CmsRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblTheme;
        public System.Windows.Forms.TextBox TxtTheme;
        public System.Windows.Forms.DataGridView DgvThemeList;
        private System.Windows.Forms.Button BtnAddServerId;
        private System.Windows.Forms.Label LblPref;
        public System.Windows.Forms.ComboBox CmbPref;
        private System.Windows.Forms.Label LblUrl;
        public System.Windows.Forms.TextBox TxtUrl;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox GrpAddDelete;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.CheckBox ChkAddDelete;
        private System.Windows.Forms.ComboBox CmbServerId;
        private System.Windows.Forms.CheckBox chkServerId;
        private System.Windows.Forms.DateTimePicker DtpNextDate;
        private System.Windows.Forms.CheckBox ChkNextDate;
        public System.Windows.Forms.ComboBox CmbInterval;
        private System.Windows.Forms.CheckBox ChkInterval;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label LblScheduleTitle;
        private System.Windows.Forms.Button BtnScheduleCommit;
        public System.Windows.Forms.ComboBox CmbServerIdSearch;
        private System.Windows.Forms.Button BtnTimeRankPreview;
        private System.Windows.Forms.Button BtnRefresh;
        private System.Windows.Forms.Button BtnLog;
        private System.Windows.Forms.Label LblServerId;
        private System.Windows.Forms.CheckBox ChkError;
        private System.Windows.Forms.Label LblNextDateAlert;
        private System.Windows.Forms.Label LblLastUpdateAlert;
        private System.Windows.Forms.Label LblFailThemeAlert;
        private System.Windows.Forms.Label LblListNum;
        private System.Windows.Forms.Label LblSelectedNum;
        private System.Windows.Forms.ContextMenuStrip CmsRightClick;
        private System.Windows.Forms.ToolStripMenuItem smiJumpToUrl;
        private System.Windows.Forms.ToolStripMenuItem SmiEdit;
        private System.Windows.Forms.ToolStripMenuItem SmiDelete;
        private System.Windows.Forms.Button BtnConfirmNum;
        private System.Windows.Forms.Button BtnImportTimeRank;
        private System.Windows.Forms.Button BtnGetTheme;
        private System.Windows.Forms.Label LblVersion;
    }
}
