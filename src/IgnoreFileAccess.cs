/*
 * Persists the exclusion list as an XML-serialized list of strings at Define.IgnoreSavePath.
 * Reading falls back to an empty list, and writing replaces the file with the given list.
 */
using System.Collections.Generic;
using System.IO;

namespace TimeRankManager {
    /// <summary>
    /// 除外リストファイル操作クラス
    /// </summary>
    public class IgnoreFileAccess {

        /// <summary>
        /// 除外リストXMLから除外リストを逆シリアル化し、返却
        /// </summary>
        public static List<string> GetIgnoreListFromXml() {
            List<string> resultList = new List<string>();

            // ファイルが存在してたら取得
            if (File.Exists(Define.IgnoreSavePath)) {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<string>));

                // Any read or deserialization error is swallowed, so a corrupt file gives the
                // empty list rather than an exception.
                try {
                    using (var readStream = new FileStream(Define.IgnoreSavePath, FileMode.Open)) {
                        resultList = (List<string>)serializer.Deserialize(readStream);
                        readStream.Close();
                    }
                } catch {
                }
            }

            return resultList;
        }

        /// <summary>
        /// 除外リストをシリアル化し、XMLに出力
        /// </summary>
        /// <param name="prmIgnoreList">除外List</param>
        public static void SetIgnoreListToXml(List<string> prmIgnoreList) {
            // 古いXMLを削除
            BelmeniaReference.FileAccess.DeleteFileSync(Define.IgnoreSavePath);

            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<string>));
            // OpenOrCreate does not truncate, so if the earlier file were still there, a shorter
            // new XML would leave old bytes after it.
            var wr = new FileStream(Define.IgnoreSavePath, FileMode.OpenOrCreate);
            serializer.Serialize(wr, prmIgnoreList);
            wr.Close();
        }
    }
}
