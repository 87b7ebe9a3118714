// 共有ライブラリ BelmeniaReference の代替 (スタブ): ログ出力
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace BelmeniaReference {
    /// <summary>
    /// ログ1件
    /// </summary>
    public class LogData {
        public DateTime Date { get; set; }
        public string Kind { get; set; }
        public string Function { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
    }

    /// <summary>
    /// ログ出力クラス。ファイルには起動ごとのログを新しい順に4つまで保存する。
    /// </summary>
    public static class Log {
        public static string LogKindError = "エラー";
        public static string LogKindInfo = "情報";

        // 保存するログの数
        private const int LogCount = 4;

        // ログ保存場所
        private static string savePath;

        /// <summary>
        /// 保存場所を設定し、今回の起動のログを開始する。5つ目以降の古いログは削除する。
        /// </summary>
        public static void Start(string prmSavePath) {
            savePath = prmSavePath;
            Directory.CreateDirectory(prmSavePath.Substring(0, prmSavePath.LastIndexOfAny(new[] { '\\', '/' })));
            List<List<LogData>> logList = GetLogList();
            logList.Insert(0, new List<LogData>());
            Save(logList.GetRange(0, LogCount));
        }

        /// <summary>
        /// 今回の起動のログに1件追加する。
        /// </summary>
        public static void Output(string prmKind, string prmTitle, string prmDetail = "", [CallerMemberName] string prmFunction = "") {
            if (savePath == null) {
                return;
            }
            List<List<LogData>> logList = GetLogList();
            logList[0].Add(new LogData() { Date = DateTime.Now, Kind = prmKind, Function = prmFunction, Title = prmTitle, Detail = prmDetail });
            Save(logList);
        }

        /// <summary>
        /// 保存されたログを新しい順に返す。常に4つのリストを返す。
        /// </summary>
        public static List<List<LogData>> GetLogList() {
            var logList = new List<List<LogData>>();
            if (savePath != null && File.Exists(savePath)) {
                try {
                    using (var stream = new FileStream(savePath, FileMode.Open)) {
                        logList = (List<List<LogData>>)new XmlSerializer(typeof(List<List<LogData>>)).Deserialize(stream);
                    }
                } catch (InvalidOperationException) {
                }
            }
            while (logList.Count < LogCount) {
                logList.Add(new List<LogData>());
            }
            return logList;
        }

        private static void Save(List<List<LogData>> prmLogList) {
            using (var stream = new FileStream(savePath, FileMode.Create)) {
                new XmlSerializer(typeof(List<List<LogData>>)).Serialize(stream, prmLogList);
            }
        }
    }
}
