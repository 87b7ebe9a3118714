/*
 * Shows a string passed in by the caller in a read-only text box, under a fixed note asking that
 * the same date setting be used at most 50 times.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeRankManager
{
    public class FrmSettingDayListDialog : Form
    {
        /// <summary>
        /// 表示する文字列。
        /// </summary>
        private string text = "";


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmSettingDayListDialog()
        {
            // Here text stays "", so the box opens empty.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmSettingDayListDialog(string prmText)
        {
            InitializeComponent();

            // The text is only stored here and is copied into RtbText when the form loads.
            text = prmText;
        }

        private void SettingDayListDialog_Load(object sender, EventArgs e)
        {
            // The box is read-only, so this text is all that is shown and it cannot be edited.
            RtbText.Text = text;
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
            // components is never assigned in the shown code, so this check skips its disposal.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingDayListDialog));
            this.RtbText = new System.Windows.Forms.RichTextBox();
            this.BtnClose = new System.Windows.Forms.Button();
            this.LblAnotation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // RtbText
            // 
            this.RtbText.Location = new System.Drawing.Point(12, 48);
            this.RtbText.Name = "RtbText";
            this.RtbText.ReadOnly = true;
            this.RtbText.Size = new System.Drawing.Size(310, 306);
            this.RtbText.TabIndex = 1;
            this.RtbText.Text = "";
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(225, 10);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(96, 32);
            this.BtnClose.TabIndex = 0;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // LblAnotation
            // 
            this.LblAnotation.AutoSize = true;
            this.LblAnotation.Location = new System.Drawing.Point(12, 20);
            this.LblAnotation.Name = "LblAnotation";
            this.LblAnotation.Size = new System.Drawing.Size(207, 12);
            this.LblAnotation.TabIndex = 3;
            this.LblAnotation.Text = "※同じ日付設定は50件までにしてください。";
            // 
            // SettingDayListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 366);
            this.Controls.Add(this.LblAnotation);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.RtbText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 404);
            this.MinimumSize = new System.Drawing.Size(350, 404);
            this.Name = "FrmSettingDayListDialog";
            this.Text = "設定状態";
            this.Load += new System.EventHandler(this.SettingDayListDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Controls created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RichTextBox RtbText;
        private Button BtnClose;
        private Label LblAnotation;

    }
}
