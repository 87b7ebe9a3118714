// System.Windows.Forms.WebBrowser の代替 (スタブ)。Mono の WebBrowser はページを読み込まないため、
// Windows 以外でビルドするときにだけ本体に組み込まれ、FrmConfirmDialog で使う部分だけを持つ。
// ページを WebClient で取得してそのテキストを表示し、DocumentCompleted を発生させる。
// 読み込めないページも、本物がエラーページで完了するのと同じく、空の本文で完了する。
using System;
using System.Net;
using System.Windows.Forms;

namespace TimeRankManager {
    public class WebBrowser : TextBox {
        public bool AllowNavigation { get; set; }
        public bool ScriptErrorsSuppressed { get; set; }
        public bool WebBrowserShortcutsEnabled { get; set; }
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        /// <summary>
        /// 読み込んだページ
        /// </summary>
        public HtmlPage Document { get; private set; }

        public WebBrowser() {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        /// <summary>
        /// ページを取得して表示し、DocumentCompleted を発生させる。
        /// </summary>
        public void Navigate(string prmUrl) {
            string html = "";
            try {
                using (var client = new WebClient()) {
                    html = client.DownloadString(prmUrl);
                }
            } catch (Exception) {
            }
            Document = new HtmlPage() { Body = new HtmlBody() { OuterHtml = html } };
            Text = html;
            // DocumentCompleted is raised here, before Navigate returns, unlike the .NET
            // WebBrowser, which loads the page asynchronously and raises the event later through
            // the message loop.
            DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(new Uri(prmUrl, UriKind.RelativeOrAbsolute)));
        }

        public class HtmlPage {
            public HtmlBody Body { get; set; }
        }

        public class HtmlBody {
            public string OuterHtml { get; set; }
        }
    }
}
