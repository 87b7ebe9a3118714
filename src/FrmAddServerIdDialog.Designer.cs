namespace TimeRankManager
{
    partial class FrmAddServerIdDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddServerIdDialog));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.LstServerId = new System.Windows.Forms.ListBox();
            this.LblServerId = new System.Windows.Forms.Label();
            this.TxtId = new System.Windows.Forms.TextBox();
            this.LblId = new System.Windows.Forms.Label();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(161, 164);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(96, 32);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(30, 164);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(96, 32);
            this.BtnSave.TabIndex = 3;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // LstServerId
            // 
            this.LstServerId.FormattingEnabled = true;
            this.LstServerId.ItemHeight = 12;
            this.LstServerId.Location = new System.Drawing.Point(153, 28);
            this.LstServerId.Name = "LstServerId";
            this.LstServerId.Size = new System.Drawing.Size(104, 100);
            this.LstServerId.TabIndex = 16;
            this.LstServerId.TabStop = false;
            // 
            // LblServerId
            // 
            this.LblServerId.AutoSize = true;
            this.LblServerId.Location = new System.Drawing.Point(151, 13);
            this.LblServerId.Name = "LblServerId";
            this.LblServerId.Size = new System.Drawing.Size(70, 12);
            this.LblServerId.TabIndex = 17;
            this.LblServerId.Text = "サーバID一覧";
            // 
            // TxtId
            // 
            this.TxtId.Location = new System.Drawing.Point(26, 28);
            this.TxtId.Name = "TxtId";
            this.TxtId.Size = new System.Drawing.Size(100, 19);
            this.TxtId.TabIndex = 0;
            // 
            // LblId
            // 
            this.LblId.AutoSize = true;
            this.LblId.Location = new System.Drawing.Point(24, 13);
            this.LblId.Name = "LblId";
            this.LblId.Size = new System.Drawing.Size(16, 12);
            this.LblId.TabIndex = 19;
            this.LblId.Text = "ID";
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(26, 63);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(100, 23);
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Text = "追加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(26, 102);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(100, 23);
            this.BtnDelete.TabIndex = 2;
            this.BtnDelete.Text = "削除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // FrmAddServerIdDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 208);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.LblId);
            this.Controls.Add(this.TxtId);
            this.Controls.Add(this.LblServerId);
            this.Controls.Add(this.LstServerId);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 246);
            this.MinimumSize = new System.Drawing.Size(300, 246);
            this.Name = "FrmAddServerIdDialog";
            this.Text = "サーバID追加";
            this.Load += new System.EventHandler(this.AddServerIdDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.ListBox LstServerId;
        private System.Windows.Forms.Label LblServerId;
        private System.Windows.Forms.TextBox TxtId;
        private System.Windows.Forms.Label LblId;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnDelete;
    }
}
