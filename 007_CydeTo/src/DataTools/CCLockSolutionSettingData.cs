using Newtonsoft.Json;


namespace CydeTo.DataTools
{
    /// <summary>
    /// Settings for one lock and handle solution; the int fields hold addon type ids rather than
    /// addon ids.
    /// </summary>
    public class CCLockSolutionSettingData
    {
        /// <summary>
        /// These snake_case names are matched to the JSON fields, so renaming them breaks
        /// deserialization.
        /// </summary>
        public int series_id { get; set; }

        /// <summary>
        /// Kept as a string; no parsing or checking is applied to it here.
        /// </summary>
        public string openway { get; set; }

        /// <summary>
        /// 获得或设置锁体类型（附加件 type id)。
        /// </summary>
        public int leaf_type { get; set; }

        /// <summary>
        /// 获得或设置材质（附加件 type id)。
        /// </summary>
        public int leaf_fill_type { get; set; }

        /// <summary>
        /// 获得或设置门把手锚点（附加件 type id，不包括跑马牌）。
        /// </summary>
        public int handle_anchor { get; set; }

        /// <summary>
        /// 获得或设置门把手位置（附加件 type id）。
        /// </summary>
        public int handle_position { get; set; }
        /// <summary>
        /// 获得或设置当前锁体在门扇内的标识，左/右。
        /// </summary>
        public int leaf_index { get; set; }

        /// <summary>
        /// 获得或设置执手开孔位置（字符串形式）。
        /// </summary>
        public Addon.LockAndHandlePosition bar_position { get; set; }
        /// <summary>
        /// 获得或设置手挂示意图标识(1,2,3,4，4 表示对角线开启方向)。
        /// 计算其它附加件前需要确定此属性。
        /// </summary>
        public int trade_no { get; set; }
        /// <summary>
        /// 获得或设置默认的附加件 ID 。
        /// </summary>
        public int default_addon_id { get; set; }
        /// <summary>
        /// 获得或设置可选件附加件 ID，以逗号分隔。
        /// </summary>
        public string optional_addon_ids { get; set; }
    }
}
