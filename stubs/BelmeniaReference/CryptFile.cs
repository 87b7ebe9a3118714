// 共有ライブラリ BelmeniaReference の代替 (スタブ): ファイルの復号 (AES-256-CBC、鍵と IV は App.config の CryptKey と CryptIV、16進数)
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;

namespace BelmeniaReference {
    /// <summary>
    /// ファイル暗号化クラス
    /// </summary>
    public static class CryptFile {
        /// <summary>
        /// 暗号化されたファイルを復号して plainPath に保存する。
        /// </summary>
        public static void DecryptFile(string prmEncryptedPath, string prmPlainPath) {
            using (Aes aes = Aes.Create()) {
                aes.Key = FromHex(ConfigurationManager.AppSettings["CryptKey"]);
                aes.IV = FromHex(ConfigurationManager.AppSettings["CryptIV"]);
                using (var input = new FileStream(prmEncryptedPath, FileMode.Open))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var output = new FileStream(prmPlainPath, FileMode.Create)) {
                    crypto.CopyTo(output);
                }
            }
        }

        private static byte[] FromHex(string prmHex) {
            byte[] bytes = new byte[prmHex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) {
                bytes[i] = Convert.ToByte(prmHex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
