// 共有ライブラリ BelmeniaReference の代替 (スタブ): ファイル操作
using System.IO;
using System.Threading;

namespace BelmeniaReference {
    /// <summary>
    /// ファイル操作クラス
    /// </summary>
    public static class FileAccess {
        /// <summary>
        /// ファイルがあれば削除し、消えるまで待つ。ファイルが無くてもエラーにしない。
        /// </summary>
        public static void DeleteFileSync(string prmPath) {
            if (!File.Exists(prmPath)) {
                return;
            }
            File.Delete(prmPath);
            while (File.Exists(prmPath)) {
                Thread.Sleep(10);
            }
        }
    }
}
