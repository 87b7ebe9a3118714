namespace TimeRankManager
{
    partial class FrmEditDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDialog));
            this.TxtTheme = new System.Windows.Forms.TextBox();
            this.CmbPref = new System.Windows.Forms.ComboBox();
            this.TxtUrl = new System.Windows.Forms.TextBox();
            this.LblPref = new System.Windows.Forms.Label();
            this.LblTheme = new System.Windows.Forms.Label();
            this.LblUrl = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnCommit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TxtTheme
            // 
            this.TxtTheme.Location = new System.Drawing.Point(127, 33);
            this.TxtTheme.Name = "TxtTheme";
            this.TxtTheme.Size = new System.Drawing.Size(345, 19);
            this.TxtTheme.TabIndex = 2;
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
            this.CmbPref.Location = new System.Drawing.Point(30, 32);
            this.CmbPref.Name = "CmbPref";
            this.CmbPref.Size = new System.Drawing.Size(79, 20);
            this.CmbPref.TabIndex = 4;
            // 
            // TxtUrl
            // 
            this.TxtUrl.Location = new System.Drawing.Point(30, 84);
            this.TxtUrl.Name = "TxtUrl";
            this.TxtUrl.Size = new System.Drawing.Size(442, 19);
            this.TxtUrl.TabIndex = 5;
            // 
            // LblPref
            // 
            this.LblPref.AutoSize = true;
            this.LblPref.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblPref.Location = new System.Drawing.Point(27, 9);
            this.LblPref.Name = "LblPref";
            this.LblPref.Size = new System.Drawing.Size(71, 15);
            this.LblPref.TabIndex = 38;
            this.LblPref.Text = "都道府県";
            // 
            // LblTheme
            // 
            this.LblTheme.AutoSize = true;
            this.LblTheme.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblTheme.Location = new System.Drawing.Point(124, 9);
            this.LblTheme.Name = "LblTheme";
            this.LblTheme.Size = new System.Drawing.Size(76, 15);
            this.LblTheme.TabIndex = 39;
            this.LblTheme.Text = "掲載テーマ";
            // 
            // LblUrl
            // 
            this.LblUrl.AutoSize = true;
            this.LblUrl.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblUrl.Location = new System.Drawing.Point(27, 66);
            this.LblUrl.Name = "LblUrl";
            this.LblUrl.Size = new System.Drawing.Size(37, 15);
            this.LblUrl.TabIndex = 40;
            this.LblUrl.Text = "URL";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(258, 126);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(96, 32);
            this.BtnCancel.TabIndex = 42;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnCommit
            // 
            this.BtnCommit.Location = new System.Drawing.Point(127, 126);
            this.BtnCommit.Name = "BtnCommit";
            this.BtnCommit.Size = new System.Drawing.Size(96, 32);
            this.BtnCommit.TabIndex = 41;
            this.BtnCommit.Text = "変更する";
            this.BtnCommit.UseVisualStyleBackColor = true;
            this.BtnCommit.Click += new System.EventHandler(this.BtnCommit_Click);
            // 
            // FrmEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 170);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnCommit);
            this.Controls.Add(this.LblUrl);
            this.Controls.Add(this.LblTheme);
            this.Controls.Add(this.LblPref);
            this.Controls.Add(this.TxtUrl);
            this.Controls.Add(this.CmbPref);
            this.Controls.Add(this.TxtTheme);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditDialog";
            this.Text = "EditDialog";
            this.Load += new System.EventHandler(this.EditDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.TextBox TxtTheme;
        public System.Windows.Forms.ComboBox CmbPref;
        public System.Windows.Forms.TextBox TxtUrl;
        private System.Windows.Forms.Label LblPref;
        private System.Windows.Forms.Label LblTheme;
        private System.Windows.Forms.Label LblUrl;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnCommit;
    }
}
