/*
 * Persists the server ID settings as an XML-serialized list of strings at Define.SettingSavePath,
 * with the same read and write pattern as the exclusion list file.
 */
using System.Collections.Generic;
using System.IO;

namespace TimeRankManager {
    /// <summary>
    /// 設定ファイル操作クラス
    /// </summary>
    public class SettingsFileAccess {

        /// <summary>
        /// サーバーID設定XMLからリストを逆シリアル化し、返却
        /// </summary>
        public static List<string> GetServerIdSettingFromXml() {
            List<string> resultList = new List<string>();

            // ファイルが存在してたら取得
            if (File.Exists(Define.SettingSavePath)) {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<string>));

                // Errors while opening or parsing are ignored and leave the empty list as the
                // result.
                try {
                    using (var readStream = new FileStream(Define.SettingSavePath, FileMode.Open)) {

                        resultList = (List<string>)serializer.Deserialize(readStream);
                        readStream.Close();
                    }
                } catch {
                }
            }

            return resultList;
        }

        /// <summary>
        /// サーバーID設定リストをシリアル化し、XMLに出力
        /// </summary>
        /// <param name="prmIdList">サーバーIDリスト</param>
        public static void SetServerIdSettingToXml(List<string> prmIdList) {
            // 古いXMLを削除
            BelmeniaReference.FileAccess.DeleteFileSync(Define.SettingSavePath);

            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<string>));
            // Unlike the read path, failures here are not caught and reach the caller;
            // OpenOrCreate writes over the start of any existing file without truncating it.
            var wr = new FileStream(Define.SettingSavePath, FileMode.OpenOrCreate);
            serializer.Serialize(wr, prmIdList);
            wr.Close();
        }
    }
}
