using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 玻璃原始工单表
    /// </summary>
    public class GlassExcelData
    {

        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        public int Count { get; set; }


        /// <summary>
        /// 玻璃名称
        /// </summary>
        [Description("玻璃名称")]
        public string Name { get; set; }


        /// <summary>
        /// 宽度
        /// </summary>
        [Description("宽度")]
        public double Width { get; set; }


        /// <summary>
        /// 高度
        /// </summary>
        [Description("高度")]
        public double Height { get; set; }


        /// <summary>
        /// 窗型代码
        /// </summary>
        [Description("窗型代码")]
        public string CCCode { get; set; }


        /// <summary>
        /// 面积
        /// </summary>
        [Description("面积")]
        public double Area { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        [Description("安装位置")]
        public string Location { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        public string Note { get; set; }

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
    }
}
