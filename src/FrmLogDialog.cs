/*
 * Shows logs in a fixed-size dialog. The list of lists passed to the constructor is kept. Each of
 * the four radio buttons maps to index 0 to 3 of that outer list. Its CheckedChanged handler calls
 * DispLog, which turns the chosen inner list into one formatted text block in RtbLog. Load checks
 * RdoLog1, so log 1 is what appears when the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace TimeRankManager
{
    /// <summary>
    /// ログ表示ダイアログ。
    /// </summary>
    public class FrmLogDialog : Form
    {
        /// <summary>
        /// ログを格納する全体リスト。
        /// </summary>
        private List<List<BelmeniaReference.LogData>> wholeLogList = new List<List<BelmeniaReference.LogData>>();


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmLogDialog()
        {
            // This constructor leaves wholeLogList as an empty list, so DispLog never writes to
            // RtbLog and the box stays blank.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="prmWholeLogList">ログを格納する全体リスト。</param>
        public FrmLogDialog(List<List<BelmeniaReference.LogData>> prmWholeLogList)
        {
            // The caller's list is stored by reference, not copied. The outer list must hold at
            // least four inner lists, or the indexer throws when RdoLog4 (index 3) is chosen.
            InitializeComponent();

            // 引数を設定する。
            this.wholeLogList = prmWholeLogList;
        }

        private void LogDialog_Load(object sender, EventArgs e)
        {
            // RdoLog3 is checked in InitializeComponent before its handler is attached, so nothing
            // is shown until this line. It raises CheckedChanged and makes log 1 the first log
            // displayed.
            RdoLog1.Checked = true;
        }

        /// <summary>
        /// 指定したログをダイアログに表示する。
        /// </summary>
        /// <param name="prmLogNumber">表示したいログ番号</param>
        private void DispLog(int prmLogNumber)
        {
            // A builder is used because one block of text is built per entry and assigned to
            // RtbLog only once.
            var sbTemp = new StringBuilder();
            // With no logs this branch is skipped, and RtbLog keeps whatever text it already had.
            if (wholeLogList.Count > 0)
            {
                // 表示対象のログを選択する。
                List<BelmeniaReference.LogData> currentDispLogList = new List<BelmeniaReference.LogData>(wholeLogList[prmLogNumber]);
                // リストを反転させる。
                currentDispLogList.Reverse();

                // ログを連結する。
                foreach (BelmeniaReference.LogData temp in currentDispLogList)
                {
                    // Null entries add nothing to the output.
                    if (temp != null)
                    {
                        // InvariantInfo keeps the '/' and ':' separators fixed whatever the
                        // current culture is.
                        sbTemp.Append("------------- " + temp.Date.ToString("yyyy/MM/dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo) + " -------------\r\n");

                        sbTemp.Append("【種別】" + temp.Kind);
                        sbTemp.Append("\r\n");
                        sbTemp.Append("【関数名】");
                        sbTemp.Append("\r\n");
                        sbTemp.Append(temp.Function);
                        sbTemp.Append("\r\n");
                        sbTemp.Append("\r\n");
                        sbTemp.Append("【タイトル】");
                        sbTemp.Append("\r\n");
                        sbTemp.Append(temp.Title);
                        sbTemp.Append("\r\n");
                        sbTemp.Append("\r\n");
                        sbTemp.Append("【詳細】");
                        sbTemp.Append("\r\n");
                        sbTemp.Append(temp.Detail);
                        sbTemp.Append("\r\n");
                        sbTemp.Append("-----------------------------------------------\r\n\r\n");
                    }
                }
                // ログを表示する。
                RtbLog.Text = sbTemp.ToString();
            }
        }

        /// <summary>
        /// ログ1のラジオボタンを選択が変了したときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoLog1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is cleared, so switching buttons runs
            // DispLog for both the old index and the new one.
            DispLog(0);
        }
        /// <summary>
        /// ログ2のラジオボタンを選択が変了したときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoLog2_CheckedChanged(object sender, EventArgs e)
        {
            DispLog(1);
        }
        /// <summary>
        /// ログ3のラジオボタンを選択が変了したときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoLog3_CheckedChanged(object sender, EventArgs e)
        {
            DispLog(2);
        }
        /// <summary>
        /// ログ4のラジオボタンを選択が変了したときの処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoLog4_CheckedChanged(object sender, EventArgs e)
        {
            DispLog(3);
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
            // components stays null in the shown code, so only base.Dispose does any work.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogDialog));
            this.RtbLog = new System.Windows.Forms.RichTextBox();
            this.grpLogs = new System.Windows.Forms.GroupBox();
            this.RdoLog1 = new System.Windows.Forms.RadioButton();
            this.RdoLog2 = new System.Windows.Forms.RadioButton();
            this.RdoLog3 = new System.Windows.Forms.RadioButton();
            this.RdoLog4 = new System.Windows.Forms.RadioButton();
            this.BtnClose = new System.Windows.Forms.Button();
            this.grpLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // RtbLog
            // 
            this.RtbLog.Location = new System.Drawing.Point(12, 48);
            this.RtbLog.Name = "RtbLog";
            this.RtbLog.Size = new System.Drawing.Size(420, 553);
            this.RtbLog.TabIndex = 2;
            this.RtbLog.Text = "";
            // 
            // grpLogs
            // 
            this.grpLogs.Controls.Add(this.RdoLog1);
            this.grpLogs.Controls.Add(this.RdoLog2);
            this.grpLogs.Controls.Add(this.RdoLog3);
            this.grpLogs.Controls.Add(this.RdoLog4);
            this.grpLogs.Location = new System.Drawing.Point(12, 13);
            this.grpLogs.Name = "grpLogs";
            this.grpLogs.Size = new System.Drawing.Size(292, 29);
            this.grpLogs.TabIndex = 0;
            this.grpLogs.TabStop = false;
            // 
            // RdoLog1
            // 
            this.RdoLog1.AutoSize = true;
            this.RdoLog1.Location = new System.Drawing.Point(5, 9);
            this.RdoLog1.Name = "RdoLog1";
            this.RdoLog1.Size = new System.Drawing.Size(47, 16);
            this.RdoLog1.TabIndex = 0;
            this.RdoLog1.Text = "ログ1";
            this.RdoLog1.UseVisualStyleBackColor = true;
            this.RdoLog1.CheckedChanged += new System.EventHandler(this.RdoLog1_CheckedChanged);
            // 
            // RdoLog2
            // 
            this.RdoLog2.AutoSize = true;
            this.RdoLog2.Location = new System.Drawing.Point(76, 9);
            this.RdoLog2.Name = "RdoLog2";
            this.RdoLog2.Size = new System.Drawing.Size(47, 16);
            this.RdoLog2.TabIndex = 1;
            this.RdoLog2.Text = "ログ2";
            this.RdoLog2.UseVisualStyleBackColor = true;
            this.RdoLog2.CheckedChanged += new System.EventHandler(this.RdoLog2_CheckedChanged);
            // 
            // RdoLog3
            // 
            this.RdoLog3.AutoSize = true;
            this.RdoLog3.Checked = true;
            this.RdoLog3.Location = new System.Drawing.Point(149, 9);
            this.RdoLog3.Name = "RdoLog3";
            this.RdoLog3.Size = new System.Drawing.Size(47, 16);
            this.RdoLog3.TabIndex = 2;
            this.RdoLog3.TabStop = true;
            this.RdoLog3.Text = "ログ3";
            this.RdoLog3.UseVisualStyleBackColor = true;
            this.RdoLog3.CheckedChanged += new System.EventHandler(this.RdoLog3_CheckedChanged);
            // 
            // RdoLog4
            // 
            this.RdoLog4.AutoSize = true;
            this.RdoLog4.Location = new System.Drawing.Point(230, 9);
            this.RdoLog4.Name = "RdoLog4";
            this.RdoLog4.Size = new System.Drawing.Size(47, 16);
            this.RdoLog4.TabIndex = 3;
            this.RdoLog4.Text = "ログ4";
            this.RdoLog4.UseVisualStyleBackColor = true;
            this.RdoLog4.CheckedChanged += new System.EventHandler(this.RdoLog4_CheckedChanged);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(336, 10);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(96, 32);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmLogDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 613);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.grpLogs);
            this.Controls.Add(this.RtbLog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(460, 651);
            this.MinimumSize = new System.Drawing.Size(460, 651);
            this.Name = "LogDialog";
            this.Text = "ログ表示";
            this.Load += new System.EventHandler(this.LogDialog_Load);
            this.grpLogs.ResumeLayout(false);
            this.grpLogs.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created and laid out in InitializeComponent, which each constructor calls
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RichTextBox RtbLog;
        private GroupBox grpLogs;
        private RadioButton RdoLog1;
        private RadioButton RdoLog2;
        private RadioButton RdoLog3;
        private RadioButton RdoLog4;
        private Button BtnClose;

    }
}
