using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 铝型材优化原始工单表
    /// </summary>
    public class OptimizerOPExcelData
    {
        /// <summary>
        /// 原料长度
        /// </summary>
        [Description("原料长度")]
        public double Length { get; set; }


        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        public int Count { get; set; }


        /// <summary>
        /// 利用率
        /// </summary>
        [Description("利用率")]
        public string UsageRatio { get; set; }


        /// <summary>
        /// 余长
        /// </summary>
        [Description("余长")]
        public double LeftLength { get; set; }


        /// <summary>
        /// 编码
        /// </summary>
        [Description("编码")]
        public string Code { get; set; }


        /// <summary>
        /// 名称
        /// </summary>
        [Description("名称")]
        public string Name { get; set; }


        /// <summary>
        /// 颜色
        /// </summary>
        [Description("颜色")]
        public string Color { get; set; }


        /// <summary>
        /// 出料格式
        /// </summary>
        [Description("下料组合-切角")]
        public string ContentWithCutAngle { get; set; }




    }
}
