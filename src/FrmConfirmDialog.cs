/*
 * Shows one theme row (prefecture, theme and URL) read-only beside a live preview of its URL and
 * the schedule settings. On commit it writes a theme master record and a time-rank schedule record
 * through BelmeniaReference.PhpAccess. The caller's DataTable is copied at construction, and only
 * its first row is read. Load fills the controls from that row and starts navigation; commit stays
 * disabled until the page has loaded, because commit reads the page's HTML. isNew chooses between
 * inserting new records and updating the records found by the row's "No" value.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TimeRankManager {
    public class FrmConfirmDialog : Form {
        private FrmMain context;
        private DataTable inputDataDt;
        private bool isNew;
        private WebBrowser BrwBrowser;
        private TextBox TxtPref;
        private Label LblArea;
        private TextBox TxtUrl;
        private Label LblUrl;
        private TextBox TxtTheme;
        private Label LblTheme;
        private Button BtnCancel;
        private Label LblAnotation;
        private Label LblTitle;
        private Button BtnCommit;
        private Label label3;
        private DateTimePicker DtpNextDate;
        private GroupBox GrpGroup;
        private Label LblInterval;
        private Label LblNextSchedule;
        private Label LblServerId;
        private Label LblScheduleAnotation;
        private ComboBox CmbInterval;
        private ComboBox CmbServerId;
        private Button BtnConfirmNum;
        private IContainer components = null;

        public FrmConfirmDialog() {
            this.InitializeComponent();
        }
        /// <summary>
        /// Copy gives the dialog its own table, so changes made through inputDataDt do not reach
        /// the caller's table. isNew defaults to false, which selects the update path on commit.
        /// </summary>
        public FrmConfirmDialog(FrmMain prmContext, DataTable prminputDataDt, bool prmIsNew = false) {
            this.InitializeComponent();
            this.context = prmContext;
            this.inputDataDt = prminputDataDt.Copy();
            this.isNew = prmIsNew;
        }

        private void ComfirmDialog_Load(object sender, System.EventArgs e) {
            // 都道府県設定
            TxtPref.Text = context.PrefDic[inputDataDt.Rows[0]["Districts"].ToString()];

            // 掲載テーマ
            TxtTheme.Text = inputDataDt.Rows[0]["Theme"].ToString();
            TxtUrl.Text = inputDataDt.Rows[0]["URL"].ToString();

            // Both combos need their data sources before SelectedValue is assigned below, or the
            // assignment has no item to match.
            SetCmbServerId();
            SetCmbInterval();
            CmbServerId.SelectedValue = inputDataDt.Rows[0]["ServerID"];
            var WorkDate = (System.DateTime)inputDataDt.Rows[0]["WorkDate"];
            // When the row holds NullDate, the picker keeps its initial value instead of showing
            // that placeholder.
            if (WorkDate != BelmeniaReference.CommonDefine.NullDate) {
                DtpNextDate.Value = WorkDate;
            }
            CmbInterval.SelectedValue = inputDataDt.Rows[0]["Interval"];

            // Navigation leads to BrwBrowser_DocumentCompleted, which enables the commit button.
            BrwBrowser.Navigate(TxtUrl.Text);
        }

        private void SetCmbServerId() {
            var dt = new DataTable();
            dt.Columns.Add("key", System.Type.GetType("System.String"));
            dt.Columns.Add("value", System.Type.GetType("System.String"));
            // The leading blank row lets the combo show no server; on commit an empty value
            // becomes ServerID 0.
            dt.Rows.Add("", "");
            var serverIdList = SettingsFileAccess.GetServerIdSettingFromXml();
            foreach (var serverId in serverIdList) {
                dt.Rows.Add(serverId, serverId);
            }
            CmbServerId.DataSource = dt;
            CmbServerId.DisplayMember = "key";
            CmbServerId.ValueMember = "value";
            CmbServerId.SelectedIndex = 0;
        }

        private void SetCmbInterval() {
            var dt = new DataTable();
            dt.Columns.Add("key", System.Type.GetType("System.String"));
            dt.Columns.Add("value", System.Type.GetType("System.String"));
            dt.Rows.Add("", "");
            foreach (var interval in Define.IntervalList) {
                dt.Rows.Add(interval, interval);
            }
            CmbInterval.DataSource = dt;
            CmbInterval.DisplayMember = "key";
            CmbInterval.ValueMember = "value";
            // Index 3 skips the blank row 0 and picks the third entry of Define.IntervalList, so
            // that list needs at least three entries. Load then overrides this with the row's
            // Interval value.
            CmbInterval.SelectedIndex = 3;
        }

        private void BtnCommit_Click(object sender, System.EventArgs e) {
            // 登録確認
            var messageRes = MessageBox.Show("登録します\nよろしいでしょうか", "",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (messageRes == DialogResult.Cancel) {
                return;
            }

            // 新着順かどうかページ内の文章で確認
            string html = BrwBrowser.Document.Body.OuterHtml;

            // 「新着順」で検索
            var searchRes = html.IndexOf("new>新着順");
            if (searchRes < 0) {
                messageRes = MessageBox.Show("表示されているページは「新着順」ではない可能性があります。\nこのまま登録作業を進めてもよろしいでしょうか。",
                        "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (messageRes == DialogResult.Cancel) {
                    return;
                }
            }

            var now = System.DateTime.Now;
            if (this.isNew) {
                // The new ID is the largest key in context.ThemeDic plus one: keys 3, 7 and 5 give
                // 8, and an empty dictionary gives 1. The theme and its schedule both get this ID.
                long theme_id = 0;
                foreach (long keyVal in context.ThemeDic.Keys) {
                    if (keyVal > theme_id) theme_id = keyVal;
                }

                // 新規掲載テーマ
                BelmeniaReference.ThemeMasterEntity theme = new BelmeniaReference.ThemeMasterEntity();
                theme.ThemeID = theme_id + 1;
                theme.PrefID = inputDataDt.Rows[0]["Districts"].ToString();
                theme.ThemeName = TxtTheme.Text;
                theme.ThemeUrl = TxtUrl.Text;
                theme.RegistDate = now;
                theme.UpdateDate = now;
                BelmeniaReference.PhpAccess.InsertThemeMaster(theme);

                // 新規スケジュール登録
                BelmeniaReference.TimeRankScheduleEntity entity = new BelmeniaReference.TimeRankScheduleEntity();
                entity.ThemeID = theme_id + 1;
                var serverID = CmbServerId.SelectedValue.ToString();
                // The blank first combo row gives an empty string, which is stored as ServerID 0;
                // any other value must parse as an int.
                if (!string.IsNullOrEmpty(serverID)) {
                    entity.ServerID = int.Parse(serverID);
                }
                else {
                    entity.ServerID = 0;
                }
                // The round trip through the short date string drops the time of day, so the
                // schedule date is midnight of the picked day.
                entity.ScheduleDate = System.DateTime.Parse(DtpNextDate.Value.ToShortDateString());
                entity.LastScheduleDate = BelmeniaReference.CommonDefine.NullDate;
                entity.BetweenDay = 4;
                entity.RegistDate = now;
                entity.UpdateDate = now;
                BelmeniaReference.PhpAccess.InsertTimeRankSchedule(entity);
            }
            else {
                // 既存掲載テーマ更新
                long themeID = (long)inputDataDt.Rows[0]["No"];
                BelmeniaReference.ThemeMasterEntity theme = BelmeniaReference.PhpAccess.SelectThemeMaster(themeID);
                theme.PrefID = inputDataDt.Rows[0]["Districts"].ToString();
                theme.ThemeName = TxtTheme.Text;
                theme.ThemeUrl = TxtUrl.Text;
                theme.UpdateDate = now;
                BelmeniaReference.PhpAccess.UpdateThemeMaster(theme);

                BelmeniaReference.TimeRankScheduleEntity entity = BelmeniaReference.PhpAccess.SelectTimeRankSchedule(themeID);
                var serverID = CmbServerId.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(serverID)) {
                    entity.ServerID = int.Parse(serverID);
                }
                else {
                    entity.ServerID = 0;
                }
                entity.ScheduleDate = System.DateTime.Parse(DtpNextDate.Value.ToShortDateString());
                entity.BetweenDay = 4;
                entity.UpdateDate = now;

                BelmeniaReference.PhpAccess.UpdateTimeRankSchedule(entity);
            }
            // Setting DialogResult ends a modal dialog and tells the caller the save ran. The
            // earlier Cancel returns leave the dialog open with nothing saved.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 日付ごとの登録件数確認ボタン
        /// </summary>
        private void BtnConfirmNum_Click(object sender, System.EventArgs e) {
            // Opens a modal list built from context.GetSettingDayList(); the using block disposes
            // it after it closes.
            using (FrmSettingDayListDialog frm = new FrmSettingDayListDialog(context.GetSettingDayList())) {
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        private void BtnCancel_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void BrwBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // Commit is disabled from construction until this fires, so the HTML check in
            // BtnCommit_Click runs against a loaded page.
            this.BtnCommit.Enabled = true;
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConfirmDialog));
            this.BrwBrowser = new WebBrowser();
            this.TxtPref = new TextBox();
            this.LblArea = new Label();
            this.TxtUrl = new TextBox();
            this.LblUrl = new Label();
            this.TxtTheme = new TextBox();
            this.LblTheme = new Label();
            this.BtnCancel = new Button();
            this.LblAnotation = new Label();
            this.LblTitle = new Label();
            this.BtnCommit = new Button();
            this.label3 = new Label();
            this.DtpNextDate = new DateTimePicker();
            this.GrpGroup = new GroupBox();
            this.CmbInterval = new ComboBox();
            this.CmbServerId = new ComboBox();
            this.LblInterval = new Label();
            this.LblNextSchedule = new Label();
            this.LblServerId = new Label();
            this.LblScheduleAnotation = new Label();
            this.BtnConfirmNum = new Button();
            this.GrpGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // BrwBrowser
            //
            this.BrwBrowser.AllowNavigation = false;
            this.BrwBrowser.Location = new Point(10, 261);
            this.BrwBrowser.MinimumSize = new Size(20, 20);
            this.BrwBrowser.Name = "BrwBrowser";
            this.BrwBrowser.ScriptErrorsSuppressed = true;
            this.BrwBrowser.Size = new Size(843, 388);
            this.BrwBrowser.TabIndex = 6;
            this.BrwBrowser.WebBrowserShortcutsEnabled = false;
            this.BrwBrowser.DocumentCompleted += this.BrwBrowser_DocumentCompleted;
            //
            // TxtPref
            //
            this.TxtPref.BackColor = Color.White;
            this.TxtPref.Location = new Point(432, 28);
            this.TxtPref.Name = "TxtPref";
            this.TxtPref.ReadOnly = true;
            this.TxtPref.Size = new Size(381, 19);
            this.TxtPref.TabIndex = 0;
            //
            // LblArea
            //
            this.LblArea.AutoSize = true;
            this.LblArea.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.LblArea.Location = new Point(399, 9);
            this.LblArea.Name = "LblArea";
            this.LblArea.Size = new Size(56, 16);
            this.LblArea.TabIndex = 22;
            this.LblArea.Text = "○地域";
            //
            // TxtUrl
            //
            this.TxtUrl.BackColor = Color.White;
            this.TxtUrl.Location = new Point(432, 122);
            this.TxtUrl.Name = "TxtUrl";
            this.TxtUrl.ReadOnly = true;
            this.TxtUrl.Size = new Size(381, 19);
            this.TxtUrl.TabIndex = 2;
            //
            // LblUrl
            //
            this.LblUrl.AutoSize = true;
            this.LblUrl.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.LblUrl.Location = new Point(399, 103);
            this.LblUrl.Name = "LblUrl";
            this.LblUrl.Size = new Size(53, 16);
            this.LblUrl.TabIndex = 20;
            this.LblUrl.Text = "○URL";
            //
            // TxtTheme
            //
            this.TxtTheme.BackColor = Color.White;
            this.TxtTheme.Location = new Point(432, 77);
            this.TxtTheme.Name = "TxtTheme";
            this.TxtTheme.ReadOnly = true;
            this.TxtTheme.Size = new Size(381, 19);
            this.TxtTheme.TabIndex = 1;
            //
            // LblTheme
            //
            this.LblTheme.AutoSize = true;
            this.LblTheme.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.LblTheme.Location = new Point(399, 58);
            this.LblTheme.Name = "LblTheme";
            this.LblTheme.Size = new Size(93, 16);
            this.LblTheme.TabIndex = 18;
            this.LblTheme.Text = "○掲載テーマ";
            //
            // BtnCancel
            //
            this.BtnCancel.Location = new Point(745, 666);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(104, 32);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += this.BtnCancel_Click;
            //
            // LblAnotation
            //
            this.LblAnotation.AutoSize = true;
            this.LblAnotation.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.LblAnotation.Location = new Point(39, 44);
            this.LblAnotation.Name = "LblAnotation";
            this.LblAnotation.Size = new Size(343, 48);
            this.LblAnotation.TabIndex = 16;
            this.LblAnotation.Text = "・掲載テーマは正しいか\r\n\r\n・URLは対象テーマの　　　　　　　　になっているか";
            //
            // LblTitle
            //
            this.LblTitle.AutoSize = true;
            this.LblTitle.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.LblTitle.Location = new Point(12, 11);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new Size(369, 16);
            this.LblTitle.TabIndex = 15;
            this.LblTitle.Text = "以下の内容を確認の上、問題なければ登録してください。";
            //
            // BtnCommit
            //
            this.BtnCommit.Enabled = false;
            this.BtnCommit.Location = new Point(613, 666);
            this.BtnCommit.Name = "BtnCommit";
            this.BtnCommit.Size = new Size(104, 32);
            this.BtnCommit.TabIndex = 7;
            this.BtnCommit.Text = "登録";
            this.BtnCommit.UseVisualStyleBackColor = true;
            this.BtnCommit.Click += this.BtnCommit_Click;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(188, 74);
            this.label3.Name = "label3";
            this.label3.Size = new Size(91, 19);
            this.label3.TabIndex = 24;
            this.label3.Text = "「新着順」";
            //
            // DtpNextDate
            //
            this.DtpNextDate.Location = new Point(126, 41);
            this.DtpNextDate.Name = "DtpNextDate";
            this.DtpNextDate.Size = new Size(200, 19);
            this.DtpNextDate.TabIndex = 4;
            //
            // GrpGroup
            //
            this.GrpGroup.Controls.Add(this.CmbInterval);
            this.GrpGroup.Controls.Add(this.CmbServerId);
            this.GrpGroup.Controls.Add(this.LblInterval);
            this.GrpGroup.Controls.Add(this.LblNextSchedule);
            this.GrpGroup.Controls.Add(this.LblServerId);
            this.GrpGroup.Controls.Add(this.DtpNextDate);
            this.GrpGroup.Location = new Point(402, 156);
            this.GrpGroup.Name = "GrpGroup";
            this.GrpGroup.Size = new Size(451, 70);
            this.GrpGroup.TabIndex = 52;
            this.GrpGroup.TabStop = false;
            this.GrpGroup.Text = "更新設定";
            //
            // CmbInterval
            //
            this.CmbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbInterval.FormattingEnabled = true;
            this.CmbInterval.Location = new Point(360, 40);
            this.CmbInterval.Name = "CmbInterval";
            this.CmbInterval.Size = new Size(79, 20);
            this.CmbInterval.TabIndex = 56;
            this.CmbInterval.Visible = false;
            //
            // CmbServerId
            //
            this.CmbServerId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbServerId.FormattingEnabled = true;
            this.CmbServerId.Location = new Point(11, 40);
            this.CmbServerId.Name = "CmbServerId";
            this.CmbServerId.Size = new Size(79, 20);
            this.CmbServerId.TabIndex = 55;
            //
            // LblInterval
            //
            this.LblInterval.AutoSize = true;
            this.LblInterval.Location = new Point(358, 25);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Size = new Size(53, 12);
            this.LblInterval.TabIndex = 54;
            this.LblInterval.Text = "更新間隔";
            this.LblInterval.Visible = false;
            //
            // LblNextSchedule
            //
            this.LblNextSchedule.AutoSize = true;
            this.LblNextSchedule.Location = new Point(124, 25);
            this.LblNextSchedule.Name = "LblNextSchedule";
            this.LblNextSchedule.Size = new Size(65, 12);
            this.LblNextSchedule.TabIndex = 53;
            this.LblNextSchedule.Text = "次回更新日";
            //
            // LblServerId
            //
            this.LblServerId.AutoSize = true;
            this.LblServerId.Location = new Point(10, 25);
            this.LblServerId.Name = "LblServerId";
            this.LblServerId.Size = new Size(46, 12);
            this.LblServerId.TabIndex = 52;
            this.LblServerId.Text = "サーバID";
            //
            // LblScheduleAnotation
            //
            this.LblScheduleAnotation.AutoSize = true;
            this.LblScheduleAnotation.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.LblScheduleAnotation.ForeColor = Color.Black;
            this.LblScheduleAnotation.Location = new Point(83, 193);
            this.LblScheduleAnotation.Name = "LblScheduleAnotation";
            this.LblScheduleAnotation.Size = new Size(313, 19);
            this.LblScheduleAnotation.TabIndex = 53;
            this.LblScheduleAnotation.Text = "※更新設定は後からでも設定できます";
            //
            // BtnConfirmNum
            //
            this.BtnConfirmNum.Location = new Point(528, 232);
            this.BtnConfirmNum.Name = "BtnConfirmNum";
            this.BtnConfirmNum.Size = new Size(200, 23);
            this.BtnConfirmNum.TabIndex = 63;
            this.BtnConfirmNum.Text = "日付ごとの登録件数を確認";
            this.BtnConfirmNum.UseVisualStyleBackColor = true;
            this.BtnConfirmNum.Click += this.BtnConfirmNum_Click;
            //
            // FrmConfirmDialog
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(865, 712);
            this.Controls.Add(this.BtnConfirmNum);
            this.Controls.Add(this.LblScheduleAnotation);
            this.Controls.Add(this.GrpGroup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtPref);
            this.Controls.Add(this.LblArea);
            this.Controls.Add(this.TxtUrl);
            this.Controls.Add(this.LblUrl);
            this.Controls.Add(this.TxtTheme);
            this.Controls.Add(this.LblTheme);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.LblAnotation);
            this.Controls.Add(this.LblTitle);
            this.Controls.Add(this.BtnCommit);
            this.Controls.Add(this.BrwBrowser);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(881, 750);
            this.MinimumSize = new Size(881, 750);
            this.Name = "FrmConfirmDialog";
            this.Text = "登録チェック";
            this.Load += this.ComfirmDialog_Load;
            this.GrpGroup.ResumeLayout(false);
            this.GrpGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
