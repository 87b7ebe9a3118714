// 共有ライブラリ BelmeniaReference の代替 (スタブ): PHPサーバーのテーブルのエンティティ
using System;

namespace BelmeniaReference {
    /// <summary>
    /// 都道府県マスタ
    /// </summary>
    public class PrefMasterEntity {
        public string PrefID { get; set; }
        public string PrefName { get; set; }
    }

    /// <summary>
    /// 掲載テーママスタ
    /// </summary>
    public class ThemeMasterEntity {
        public long ThemeID { get; set; }
        public string PrefID { get; set; }
        public string ThemeName { get; set; }
        public string ThemeUrl { get; set; }
        public string CheckError { get; set; }
        public DateTime RegistDate { get; set; }
        public DateTime UpdateDate { get; set; }
    }

    /// <summary>
    /// タイムランク更新スケジュール
    /// </summary>
    public class TimeRankScheduleEntity {
        public long ThemeID { get; set; }
        public int ServerID { get; set; }
        public DateTime ScheduleDate { get; set; }
        public DateTime LastScheduleDate { get; set; }
        public int BetweenDay { get; set; }
        public DateTime RegistDate { get; set; }
        public DateTime UpdateDate { get; set; }
    }

    /// <summary>
    /// タイムランク (ThemeType 1:PC 2:SP)
    /// </summary>
    public class TimeRankEntity {
        public long ThemeID { get; set; }
        public DateTime WriteDate { get; set; }
        public string ThemeType { get; set; }
        public DateTime RegistDate { get; set; }
        public DateTime UpdateDate { get; set; }
    }

    /// <summary>
    /// タイムランク店舗数 (ThemeType 1:PC 2:SP)
    /// </summary>
    public class TimeRankShopNumEntity {
        public long ThemeID { get; set; }
        public string ThemeType { get; set; }
        public int ShopNum { get; set; }
        public DateTime RegistDate { get; set; }
        public DateTime UpdateDate { get; set; }
    }

    /// <summary>
    /// 店舗と掲載テーマの紐づけ
    /// </summary>
    public class ShopThemeEntity {
        public long ShopID { get; set; }
        public long ThemeID { get; set; }
    }
}
