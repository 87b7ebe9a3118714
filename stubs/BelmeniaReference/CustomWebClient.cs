// 共有ライブラリ BelmeniaReference の代替 (スタブ): ページ取得用の WebClient
using System.Net;

namespace BelmeniaReference {
    /// <summary>
    /// WEBアクセスクラス
    /// </summary>
    public class CustomWebClient : WebClient {
        /// <summary>
        /// User-Agent を指定してページを取得し、Encoding の文字コードで返す。
        /// </summary>
        public string DownloadStringEasy(string prmUrl, string prmUserAgent) {
            Headers[HttpRequestHeader.UserAgent] = prmUserAgent;
            return DownloadString(prmUrl);
        }
    }
}
