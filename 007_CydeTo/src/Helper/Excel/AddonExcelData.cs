using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 配件原始工单表
    /// </summary>
    public class AddonExcelData
    {
        /// <summary>
        /// 窗型代码
        /// </summary>
        [Description("窗型代码")]
        public string CCCode { get; set; }


        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        public double Count { get; set; }


        /// <summary>
        /// 玻璃编码
        /// </summary>
        [Description("玻璃编码")]
        public string Code { get; set; }


        /// <summary>
        /// 配件名称
        /// </summary>
        [Description("配件名称")]
        public string Name { get; set; }


        /// <summary>
        /// 单位
        /// </summary>
        [Description("配件单位")]
        public string Unit { get; set; }


        /// <summary>
        /// 规格
        /// </summary>
        [Description("配件规格")]
        public string Spec { get; set; }
        /// <summary>
        /// 项目订单号
        /// </summary>
        [Description("门窗订单项目号")]
        public string FOGCode { get; set; }

        /// <summary>
        /// 订单编码
        /// </summary>
        [Description("门窗订单号")]
        public string OrderCode { get; set; }
        /// <summary>
        /// 配件Id
        /// </summary>
        [Description("Id")]
        public string Id { get; set; }
    }
}
