// 共有ライブラリ BelmeniaReference の代替 (スタブ): 会社のFTPサーバーからのダウンロード。
// 更新ファイルの置き場所は App.config の FtpAppTimeRankManagerPath (ftp://, http://, file:// のいずれも可)。
using System;
using System.Configuration;
using System.Net;

namespace BelmeniaReference {
    /// <summary>
    /// FTPアクセスクラス
    /// </summary>
    public class FtpAccess : IDisposable {
        // アプリケーションの更新ファイルを置くフォルダ
        public static string FtpAppTimeRankManagerPath = ConfigurationManager.AppSettings["FtpAppTimeRankManagerPath"] ?? "ftp://localhost/TimeRankManager/";

        private WebClient client = new WebClient();

        /// <summary>
        /// url を saveFilePath にダウンロードする。失敗時は例外を投げる。
        /// </summary>
        public void DownloadFileFromFtp(string prmSaveFilePath, string prmUrl) {
            client.DownloadFile(prmUrl, prmSaveFilePath);
        }

        public void Dispose() {
            client.Dispose();
        }
    }
}
