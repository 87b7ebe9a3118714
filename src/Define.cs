using System;
using System.Collections.Generic;
using BelmeniaReference;

namespace TimeRankManager {

    /// <summary>
    /// 定数定義クラス
    /// </summary>
    public static class Define {
        // フォルダ名
        public static string BelmeNiaFolderPath = CommonDefine.MyDocumentPath + @"\BenleeTimeRankManager";
        /// <summary>
        /// These paths build on BelmeNiaFolderPath. Static fields initialize in declaration order,
        /// so it must stay declared above them or they would start from null.
        /// </summary>
        public static string TimeRankFolderPath = BelmeNiaFolderPath + @"\TimeRankData";
        public static string LogFolderPath = BelmeNiaFolderPath + @"\Log";
        public static string VersionFolderPath = BelmeNiaFolderPath + @"\Version";

        /// <summary>
        /// The root folder is listed first, so creating the folders in list order makes the parent
        /// before its subfolders.
        /// </summary>
        public static List<string> DirList = new List<string>() { BelmeNiaFolderPath, TimeRankFolderPath, LogFolderPath, VersionFolderPath };

        // サーバーID設定ファイル保存場所
        public static string SettingSavePath = BelmeNiaFolderPath + @"\settings.xml";
        // 除外リストファイル保存場所
        public static string IgnoreSavePath = BelmeNiaFolderPath + @"\ignore.xml";
        // ログ保存場所
        public static string LogSavePath = LogFolderPath + @"\log.xml";
        // バージョン情報保存場所
        public static string UpScheduleFileName = "upschedule.xml";
        /// <summary>
        /// UpScheduleFileName must stay declared above this line for the same initialization-order
        /// reason.
        /// </summary>
        public static string UpScheduleSavePath = VersionFolderPath + @"\" + UpScheduleFileName;

        // Applicationファイル名
        public static string ApplicationFileName = "TimeRankManager.exe";

        // ログインアウトの検知間隔リスト
        public static List<string> IntervalList = new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
    }
}
