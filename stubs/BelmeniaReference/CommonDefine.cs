// 共有ライブラリ BelmeniaReference の代替 (スタブ): 共通定数
using System;

namespace BelmeniaReference {
    /// <summary>
    /// 共通定数定義クラス
    /// </summary>
    public static class CommonDefine {
        // ユーザーのドキュメントフォルダ
        public static string MyDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        // 日付未設定を表す日付
        public static readonly DateTime NullDate = new DateTime(1900, 1, 1);
    }
}
