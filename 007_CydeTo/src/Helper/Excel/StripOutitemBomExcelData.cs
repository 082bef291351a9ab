using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 铝型材下料单中配置的额外型材数据
    /// </summary>
    public class StripOutitemBomExcelData
    {
        /// <summary>
        /// 材料类型
        /// </summary>
        [Description("材料类型")]
        public string profile_type { get; set; }

        /// <summary>
        /// 材料名称
        /// </summary>
        [Description("材料名称")]
        public string name { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [Description("长度")]
        public double length { get; set; }

        /// <summary>
        /// 支数
        /// </summary>
        [Description("支数")]
        public int count { get; set; }
    }
}
