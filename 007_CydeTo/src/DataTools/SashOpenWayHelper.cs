/*
 * Keeps fixed open-way name lists by leaf count, built by splitting space-separated strings once
 * when the class is first used, and one static list of sash settings loaded from the server.
 * LoadOpenWayData fills that list the first time, or again when forced, and reports the end or an
 * exception through instance events instead of throwing. The static readers filter the settings by
 * series. UpdateOpenWayCacheDefault changes is_default on the loaded settings in memory only, so a
 * later forced load replaces the change with the server's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The sliding sashes' open ways: the canvas's open-way tables by leaf count, and the settings
    /// of the series (api/CCSashSetting/Getcc_sash_setting), shared by every helper.
    /// </summary>
    public partial class SashOpenWayHelper
    {
        /// <summary>
        /// Each list keeps the order of its string. Names are matched whole, and the text before
        /// the first underscore is what UpdateOpenWayCacheDefault compares as the leaf count.
        /// </summary>
        public static readonly List<string> OneLeaf = OpenWays("OneLeaf_00 OneLeaf_10");
        public static readonly List<string> TwoLeaf = OpenWays("TwoLeaf_00_11 TwoLeaf_00_11_220 TwoLeaf_01_12_201 TwoLeaf_00_11_221 TwoLeaf_01_12_200 TwoLeaf_00_12_211 TwoLeaf_01_10 TwoLeaf_02_11_200 TwoLeaf_01_10_221 TwoLeaf_02_11_201 TwoLeaf_01_10_220 TwoLeaf_02_10_210 TwoLeaf_10_20");
        public static readonly List<string> ThreeLeaf = OpenWays("ThreeLeaf_01_10_21 ThreeLeaf_01_10_21_320 ThreeLeaf_01_10_21_321 ThreeLeaf_01_10_21_322 ThreeLeaf_01_10_21_320_422 ThreeLeaf_02_11_22_300_402 ThreeLeaf_02_11_22_302 ThreeLeaf_00_11_20 ThreeLeaf_01_12_21_300 ThreeLeaf_01_12_21_301 ThreeLeaf_01_12_21_302 ThreeLeaf_00_11_20_320_422 ThreeLeaf_00_11_20_320 ThreeLeaf_00_11_20_322 ThreeLeaf_02_11_20 ThreeLeaf_02_11_20_300 ThreeLeaf_02_11_20_322 ThreeLeaf_02_11_20_300_422 ThreeLeaf_00_11_22 ThreeLeaf_00_11_22_320 ThreeLeaf_00_11_22_302 ThreeLeaf_00_11_22_302_420 ThreeLeaf_01_12_23_301_402 ThreeLeaf_00_11_22_340_431 ThreeLeaf_02_11_20_331_442 ThreeLeaf_03_12_21_300_401 ThreeLeaf_00_11_22_330_431 ThreeLeaf_02_13_24_311_402 ThreeLeaf_04_13_22_300_411 ThreeLeaf_01_11_20 ThreeLeaf_00_10_21 ThreeLeaf_00_11_21 ThreeLeaf_01_10_20 ThreeLeaf_01_11_20_322 ThreeLeaf_01_11_22_302 ThreeLeaf_00_11_21_320 ThreeLeaf_02_11_21_300 ThreeLeaf_00_11_21_301_402 ThreeLeaf_01_11_20_300_401 ThreeLeaf_01_12_22_301_402 ThreeLeaf_02_12_21_300_401 ThreeLeaf_01_10_20_321_422 ThreeLeaf_00_10_21_320_421");
        public static readonly List<string> FourLeaf = OpenWays("FourLeaf_00_11_21_30 FourLeaf_01_10_20_31 FourLeaf_01_12_22_31_401_502 FourLeaf_01_10_20_31_421_522 FourLeaf_00_11_21_30_421_522 FourLeaf_02_11_21_32_401_502 FourLeaf_02_10_20_32_411_512 FourLeaf_00_12_22_30_411_512 FourLeaf_02_11_21_32_400_503 FourLeaf_00_11_21_30_420_523 FourLeaf_00_11_20_31 FourLeaf_01_10_21_30 FourLeaf_02_10_20_32_410_513 FourLeaf_00_11_22_33 FourLeaf_03_12_21_30 FourLeaf_03_14_25_36_421_512_603 FourLeaf_00_10_21_31");
        public static readonly List<string> FiveLeaf = OpenWays("FiveLeaf_01_11_20_30_41_522_623 FiveLeaf_01_10_20_31_41_521_622 FiveLeaf_01_11_22_32_41_502_603 FiveLeaf_01_12_22_31_41_501_602 FiveLeaf_01_11_20_30_41 FiveLeaf_01_10_20_31_41 FiveLeaf_01_11_22_32_41 FiveLeaf_01_12_22_31_41 FiveLeaf_02_11_20_30_41 FiveLeaf_04_13_22_31_40 FiveLeaf_00_11_22_33_44");
        public static readonly List<string> SixLeaf = OpenWays("SixLeaf_01_11_20_30_41_51_622_723 SixLeaf_00_11_22_32_41_50 SixLeaf_00_11_23_33_41_50_622_723 SixLeaf_01_10_21_31_40_51 SixLeaf_01_11_22_32_41_51_602_703 SixLeaf_00_11_21_30_40_51_620_723_824 SixLeaf_02_11_21_32_42_51_600_703_804 SixLeaf_01_10_20_31_41_50_621_722_825 SixLeaf_01_12_22_31_41_52_601_702_805 SixLeaf_01_10_21_31_40_51_621_724 SixLeaf_00_11_22_32_41_50_602_703 SixLeaf_02_11_20_30_41_52_622_723 SixLeaf_02_11_20_30_41_52 SixLeaf_01_10_20_31_41_50 SixLeaf_02_11_21_32_42_51_601_702_805 SixLeaf_02_11_20_30_41_52_631_742_843_934 SixLeaf_01_11_20_30_41_51 SixLeaf_00_11_21_31_41_50 SixLeaf_00_11_20_30_41_50 SixLeaf_00_11_22_32_41_50_612_713 SixLeaf_00_10_21_31_40_50 SixLeaf_02_13_24_34_43_52_611_702_803_914 SixLeaf_01_11_21_30_40_50_623_724_825 SixLeaf_00_11_22_33_44_55 SixLeaf_05_14_23_32_41_50 SixLeaf_00_11_21_30_40_51_620_723_724 SixLeaf_01_10_20_31_41_50_621_722_725");
        public static readonly List<string> SevenLeaf = OpenWays("SevenLeaf_02_11_21_32_42_51_60");
        public static readonly List<string> EightLeaf = OpenWays("EightLeaf_00_11_20_31_41_50_61_70 EightLeaf_00_11_22_33_43_52_61_70 EightLeaf_00_11_20_31_41_50_61_70_821_922_1025_1126 EightLeaf_03_12_21_30_40_51_62_73");

        /// <summary>
        /// Every series' settings, once loaded; null before.
        /// </summary>
        public static List<CCSashSettingData> SashSettingCollection { get; private set; }

        /// <summary>
        /// Never null: before a load it returns a new empty list on every call, so items added to
        /// it are lost; once loaded it is the shared list itself.
        /// </summary>
        public static List<CCSashSettingData> AllEnableOpenWay
        {
            get { return SashSettingCollection ?? new List<CCSashSettingData>(); }
        }

        /// <summary>
        /// Raised on the instance that ran LoadOpenWayData, also when no fetch was needed because
        /// the data was already there.
        /// </summary>
        public event Action OnLoadDataCompleted;

        /// <summary>
        /// Gets the exception in place of the caller; with no handler attached nothing reports it,
        /// and SashSettingCollection keeps its old value.
        /// </summary>
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadOpenWayData(bool forceLoad)
        {
            try
            {
                // Unforced calls after a load reuse the shared list. A null reply is stored as an
                // empty list, which counts as loaded.
                if (SashSettingCollection == null || forceLoad)
                {
                    SashSettingCollection = await MyHttpClient.GetAsyncData2<List<CCSashSettingData>>("api/CCSashSetting/Getcc_sash_setting") ?? new List<CCSashSettingData>();
                }
                // Runs only after a fetch succeeds or is skipped, never after an exception,
                // because a failed await jumps straight to the catch.
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception e)
            {
                OnErrorOccurred?.Invoke(e);
            }
        }

        public static List<CCSashSettingData> AllEnableOpenWayBySeriesData(ProductSeriesData series)
        {
            // Matches category_id against the series id across all leaf counts; a null series
            // gives an empty list. Example: a series with id 5 gets every loaded setting whose
            // category_id is 5.
            return series == null ? new List<CCSashSettingData>() : AllEnableOpenWay.Where(p => p.category_id == series.id).ToList();
        }

        /// <summary>
        /// The key of the open way's picture among the canvas's resources (its menu item's glyph).
        /// </summary>
        public static string GetImageKey(string openWay)
        {
            // Example: TwoLeaf_01_10 gives bbi_TwoLeaf_01_10.Glyph.
            return "bbi_" + openWay + ".Glyph";
        }

        /// <summary>
        /// Makes the open way the series' default among the open ways of its leaf count.
        /// </summary>
        public static void UpdateOpenWayCacheDefault(int seriesId, string openWay)
        {
            // The leaf count is the text before the first underscore, for example TwoLeaf for
            // TwoLeaf_01_10_220.
            var leafCount = openWay.Split('_')[0];
            // Only settings of the same series and leaf count change: the one equal to openWay
            // becomes default and every other one becomes false, so at most one is default per
            // leaf count. If openWay is not among them, all of them become false, and settings of
            // other leaf counts keep their flag.
            foreach (var setting in AllEnableOpenWay.Where(p => p.category_id == seriesId && p.openway.Split('_')[0] == leafCount))
            {
                setting.is_default = setting.openway == openWay;
            }
        }

        private static List<string> OpenWays(string openWays)
        {
            // Splits on single spaces, so each list holds the names in the order they are written.
            return openWays.Split(' ').ToList();
        }
    }
}
