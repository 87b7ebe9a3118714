// 共有ライブラリ BelmeniaReference の代替 (スタブ): バージョン更新スケジュール (upschedule.xml)
using System;
using System.IO;
using System.Xml.Serialization;

namespace BelmeniaReference {
    /// <summary>
    /// バージョン更新スケジュール
    /// </summary>
    public class UpSchedule {
        public string Version { get; set; }
        public DateTime ExecutionDate { get; set; }
    }

    /// <summary>
    /// バージョン更新スケジュールファイル操作クラス
    /// </summary>
    public static class UpScheduleFileAccess {
        /// <summary>
        /// XMLから読む。ファイルが無いか読めなければ Version の無いスケジュールを返す。
        /// </summary>
        public static UpSchedule GetUpScheduleFromXml(string prmPath) {
            try {
                using (var stream = new FileStream(prmPath, FileMode.Open)) {
                    return (UpSchedule)new XmlSerializer(typeof(UpSchedule)).Deserialize(stream);
                }
            } catch (Exception) {
                return new UpSchedule();
            }
        }
    }
}
