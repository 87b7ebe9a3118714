// 共有ライブラリ BelmeniaReference の代替 (スタブ): 会社のPHPサーバーとそのデータベースの代わり。
// 各テーブルをデータフォルダ (App.config の PhpDataFolder、未設定ならドキュメントフォルダ下) の XML ファイルに保存する。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;

namespace BelmeniaReference {
    /// <summary>
    /// PHPサーバーアクセスクラス
    /// </summary>
    public static class PhpAccess {

        /// <summary>
        /// データフォルダ
        /// </summary>
        private static string DataFolder {
            get {
                string folder = ConfigurationManager.AppSettings["PhpDataFolder"];
                return string.IsNullOrEmpty(folder) ? Path.Combine(CommonDefine.MyDocumentPath, "TimeRankManagerServer") : folder;
            }
        }

        #region 都道府県マスタ (読み取り専用)

        public static List<PrefMasterEntity> FindPrefMaster() {
            string path = Path.Combine(DataFolder, "PrefMaster.xml");
            if (!File.Exists(path)) {
                Directory.CreateDirectory(DataFolder);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrefMaster.xml"), path);
            }
            return Read<PrefMasterEntity>("PrefMaster");
        }

        #endregion

        #region 掲載テーママスタ

        public static List<ThemeMasterEntity> FindThemeMaster() {
            return Read<ThemeMasterEntity>("ThemeMaster");
        }

        public static ThemeMasterEntity SelectThemeMaster(long prmThemeId) {
            return FindThemeMaster().Find(x => x.ThemeID == prmThemeId);
        }

        public static void InsertThemeMaster(ThemeMasterEntity prmEntity) {
            Change<ThemeMasterEntity>("ThemeMaster", list => list.Add(prmEntity));
        }

        public static void UpdateThemeMaster(ThemeMasterEntity prmEntity) {
            Change<ThemeMasterEntity>("ThemeMaster", list => list[list.FindIndex(x => x.ThemeID == prmEntity.ThemeID)] = prmEntity);
        }

        public static void DeleteThemeMaster(long prmThemeId) {
            Change<ThemeMasterEntity>("ThemeMaster", list => list.RemoveAll(x => x.ThemeID == prmThemeId));
        }

        #endregion

        #region タイムランク更新スケジュール

        public static List<TimeRankScheduleEntity> FindTimeRankSchedule() {
            return Read<TimeRankScheduleEntity>("TimeRankSchedule");
        }

        public static TimeRankScheduleEntity SelectTimeRankSchedule(long prmThemeId) {
            return FindTimeRankSchedule().Find(x => x.ThemeID == prmThemeId);
        }

        public static void InsertTimeRankSchedule(TimeRankScheduleEntity prmEntity) {
            Change<TimeRankScheduleEntity>("TimeRankSchedule", list => list.Add(prmEntity));
        }

        public static void UpdateTimeRankSchedule(TimeRankScheduleEntity prmEntity) {
            Change<TimeRankScheduleEntity>("TimeRankSchedule", list => list[list.FindIndex(x => x.ThemeID == prmEntity.ThemeID)] = prmEntity);
        }

        public static void DeleteTimeRankSchedule(long prmThemeId) {
            Change<TimeRankScheduleEntity>("TimeRankSchedule", list => list.RemoveAll(x => x.ThemeID == prmThemeId));
        }

        #endregion

        #region タイムランク

        public static List<TimeRankEntity> FindTimeRank(long prmThemeId) {
            return Read<TimeRankEntity>("TimeRank").FindAll(x => x.ThemeID == prmThemeId);
        }

        public static void InsertTimeRank(TimeRankEntity prmEntity) {
            Change<TimeRankEntity>("TimeRank", list => list.Add(prmEntity));
        }

        public static void DeleteTimeRank(long prmThemeId) {
            Change<TimeRankEntity>("TimeRank", list => list.RemoveAll(x => x.ThemeID == prmThemeId));
        }

        public static List<TimeRankShopNumEntity> FindTimeRankShopNum(long prmThemeId) {
            return Read<TimeRankShopNumEntity>("TimeRankShopNum").FindAll(x => x.ThemeID == prmThemeId);
        }

        public static void InsertTimeRankShopNum(TimeRankShopNumEntity prmEntity) {
            Change<TimeRankShopNumEntity>("TimeRankShopNum", list => list.Add(prmEntity));
        }

        #endregion

        #region 店舗と掲載テーマの紐づけ

        public static List<ShopThemeEntity> SelectShopThemeByThemeId(long prmThemeId) {
            return Read<ShopThemeEntity>("ShopTheme").FindAll(x => x.ThemeID == prmThemeId);
        }

        public static void DeleteShopTheme(long prmShopId, long prmThemeId) {
            Change<ShopThemeEntity>("ShopTheme", list => list.RemoveAll(x => x.ShopID == prmShopId && x.ThemeID == prmThemeId));
        }

        #endregion

        /// <summary>
        /// テーブルの全行を読む。ファイルが無ければ空。
        /// </summary>
        private static List<T> Read<T>(string prmTable) {
            string path = Path.Combine(DataFolder, prmTable + ".xml");
            if (!File.Exists(path)) {
                return new List<T>();
            }
            using (var stream = new FileStream(path, FileMode.Open)) {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
            }
        }

        /// <summary>
        /// テーブルを読み、変更して書き戻す。
        /// </summary>
        private static void Change<T>(string prmTable, Action<List<T>> prmChange) {
            List<T> list = Read<T>(prmTable);
            prmChange(list);
            Directory.CreateDirectory(DataFolder);
            using (var stream = new FileStream(Path.Combine(DataFolder, prmTable + ".xml"), FileMode.Create)) {
                new XmlSerializer(typeof(List<T>)).Serialize(stream, list);
            }
        }
    }
}
