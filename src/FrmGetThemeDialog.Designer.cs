namespace TimeRankManager
{
    partial class FrmGetThemeDialog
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
            this.components = new System.ComponentModel.Container();
            this.DgvThemeList = new System.Windows.Forms.DataGridView();
            this.BtnClose = new System.Windows.Forms.Button();
            this.BtnGetInfo = new System.Windows.Forms.Button();
            this.TxtRootUrl = new System.Windows.Forms.TextBox();
            this.LblRootUrl = new System.Windows.Forms.Label();
            this.LblListNum = new System.Windows.Forms.Label();
            this.CmsRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SmiIgnore = new System.Windows.Forms.ToolStripMenuItem();
            this.SmiRegist = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.DgvThemeList)).BeginInit();
            this.CmsRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgvThemeList
            // 
            this.DgvThemeList.AllowUserToAddRows = false;
            this.DgvThemeList.AllowUserToResizeColumns = false;
            this.DgvThemeList.AllowUserToResizeRows = false;
            this.DgvThemeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvThemeList.Location = new System.Drawing.Point(12, 79);
            this.DgvThemeList.Name = "DgvThemeList";
            this.DgvThemeList.ReadOnly = true;
            this.DgvThemeList.RowTemplate.Height = 21;
            this.DgvThemeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvThemeList.Size = new System.Drawing.Size(875, 443);
            this.DgvThemeList.TabIndex = 32;
            this.DgvThemeList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvThemeList_CellMouseDown);
            this.DgvThemeList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvThemeList_ColumnHeaderMouseClick);
            this.DgvThemeList.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.DgvThemeList_RowContextMenuStripNeeded);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(791, 25);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(96, 32);
            this.BtnClose.TabIndex = 33;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // BtnGetInfo
            // 
            this.BtnGetInfo.Location = new System.Drawing.Point(353, 25);
            this.BtnGetInfo.Name = "BtnGetInfo";
            this.BtnGetInfo.Size = new System.Drawing.Size(96, 19);
            this.BtnGetInfo.TabIndex = 34;
            this.BtnGetInfo.Text = "情報取得";
            this.BtnGetInfo.UseVisualStyleBackColor = true;
            this.BtnGetInfo.Click += new System.EventHandler(this.BtnGetInfo_Click);
            // 
            // TxtRootUrl
            // 
            this.TxtRootUrl.Location = new System.Drawing.Point(15, 25);
            this.TxtRootUrl.Name = "TxtRootUrl";
            this.TxtRootUrl.Size = new System.Drawing.Size(332, 19);
            this.TxtRootUrl.TabIndex = 35;
            this.TxtRootUrl.Text = "http://r.gnavi.co.jp/sp/";
            // 
            // LblRootUrl
            // 
            this.LblRootUrl.AutoSize = true;
            this.LblRootUrl.Location = new System.Drawing.Point(13, 7);
            this.LblRootUrl.Name = "LblRootUrl";
            this.LblRootUrl.Size = new System.Drawing.Size(118, 12);
            this.LblRootUrl.TabIndex = 36;
            this.LblRootUrl.Text = "特集一覧のURLを入力";
            // 
            // LblListNum
            // 
            this.LblListNum.AutoSize = true;
            this.LblListNum.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblListNum.ForeColor = System.Drawing.Color.Blue;
            this.LblListNum.Location = new System.Drawing.Point(12, 61);
            this.LblListNum.Name = "LblListNum";
            this.LblListNum.Size = new System.Drawing.Size(39, 15);
            this.LblListNum.TabIndex = 61;
            this.LblListNum.Text = "件数";
            // 
            // CmsRightClick
            // 
            this.CmsRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SmiRegist,
            this.SmiIgnore});
            this.CmsRightClick.Name = "CmsRightClick";
            this.CmsRightClick.Size = new System.Drawing.Size(173, 70);
            // 
            // SmiIgnore
            // 
            this.SmiIgnore.Name = "SmiIgnore";
            this.SmiIgnore.Size = new System.Drawing.Size(172, 22);
            this.SmiIgnore.Text = "無視リストに追加";
            this.SmiIgnore.Click += new System.EventHandler(this.SmiIgnore_Click);
            // 
            // SmiRegist
            // 
            this.SmiRegist.Name = "SmiRegist";
            this.SmiRegist.Size = new System.Drawing.Size(172, 22);
            this.SmiRegist.Text = "追加登録";
            this.SmiRegist.Click += new System.EventHandler(this.SmiRegist_Click);
            // 
            // FrmGetThemeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 534);
            this.Controls.Add(this.LblListNum);
            this.Controls.Add(this.LblRootUrl);
            this.Controls.Add(this.TxtRootUrl);
            this.Controls.Add(this.BtnGetInfo);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.DgvThemeList);
            this.Name = "FrmGetThemeDialog";
            this.Text = "ぐるなびからテーマ一覧抽出";
            this.Load += new System.EventHandler(this.FrmGetThemeDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvThemeList)).EndInit();
            this.CmsRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.DataGridView DgvThemeList;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Button BtnGetInfo;
        private System.Windows.Forms.TextBox TxtRootUrl;
        private System.Windows.Forms.Label LblRootUrl;
        private System.Windows.Forms.Label LblListNum;
        private System.Windows.Forms.ContextMenuStrip CmsRightClick;
        private System.Windows.Forms.ToolStripMenuItem SmiRegist;
        private System.Windows.Forms.ToolStripMenuItem SmiIgnore;
    }
}
