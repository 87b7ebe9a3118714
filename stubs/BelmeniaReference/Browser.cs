// 共有ライブラリ BelmeniaReference の代替 (スタブ): 既定のブラウザの検索の代わりに、App.config の BrowserPath (既定 xdg-open) を返す
using System.Configuration;

namespace BelmeniaReference {
    /// <summary>
    /// ブラウザクラス
    /// </summary>
    public static class Browser {
        public static string GetDefaultBrowserExePath() {
            return ConfigurationManager.AppSettings["BrowserPath"] ?? "xdg-open";
        }
    }
}
