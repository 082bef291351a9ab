/*
 * Holds one profile record with the same text fields as CCBarChildExcelData, plus three double
 * dimensions and a double meter weight.
 */
using System;
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 铝型材数据
    /// </summary>
    public class CCBarExcelData
    {
        [Description("名称")]
        public string name { get; set; }

        [Description("编号")]
        public string code { get; set; }

        [Description("类型")]
        public string material_type { get; set; }

        [Description("断桥类型")]
        public string BridgeCutType { get; set; }

		[Description("材料类型")]
		public string Type { get; set; }

		/// <summary>
		/// Only this caption states a unit (mm); the captions for depth and thick give none.
		/// </summary>
		[Description("型材大面(mm)")]
        public double width { get; set; }

        [Description("材料深度")]
        public double depth { get; set; }

        [Description("壁厚")]
        public double thick { get; set; }

        [Description("米重")]
        public double meter_weight { get; set; }
    }
}
