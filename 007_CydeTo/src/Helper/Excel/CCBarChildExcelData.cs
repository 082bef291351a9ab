/*
 * Holds a reduced profile record: name, code, two type fields and meter weight, without the width,
 * depth and thickness that CCBarExcelData adds.
 */
using System;
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 铝型材数据
    /// </summary>
    public class CCBarChildExcelData
    {
        [Description("名称")]
        public string name { get; set; }

        [Description("编号")]
        public string code { get; set; }

        /// <summary>
        /// material_type and Type are separate fields, captioned "type" and "material type".
        /// </summary>
        [Description("类型")]
        public string material_type { get; set; }

        [Description("断桥类型")]
        public string BridgeCutType { get; set; }

		[Description("材料类型")]
		public string Type { get; set; }

		[Description("米重")]
        public double meter_weight { get; set; }
    }
}
