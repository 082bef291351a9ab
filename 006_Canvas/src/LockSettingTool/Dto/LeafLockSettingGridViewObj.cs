/*
 * Holds one row of the lock-setting grid: the addon's identity and display fields, its series,
 * fill and source type, default and optional addon ids, and an image. GetLockSolutionSettings
 * reads rows like this to build a saved setting.
 */
using Canvas.MyDrawTools;
using System.Drawing;

namespace Canvas.LockSettingTool.Dto
{
    /// <summary>
    /// 门锁系统设置界面body内容箱体；
    /// </summary>
    public class LeafLockSettingGridViewObj
    {
        public int addon_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string spec { get; set; }
        public string color { get; set; }
        public string direction { get; set; }
        /// <summary>
        /// GetLockSolutionSettings takes the first row with this flag as the default addon and puts
        /// every row without it into the optional id list.
        /// </summary>
        public bool is_default { get; set; }
        public string image_url { get; set; }
        public int series_id { get; set; }
        public LeafFillType leaf_fill_type { get; set; }
        public string openway { get; set; }
        public int default_addon_id { get; set; }
        /// <summary>
        /// 备用是按照逗号分隔字符串：1,2,3,4
        /// </summary>
        public string optionnal_addon_id { get; set; }
        public LeafSourceType leaf_type { get; set; }
        public Image image { get; set; }
    }
}
