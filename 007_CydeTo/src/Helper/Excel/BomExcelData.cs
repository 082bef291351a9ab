using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 铝型材原始工单表
    /// </summary>
    public class BomExcelData
    {
        /// <summary>
        /// 项目订单号
        /// </summary>
        [Description("项目号")]
        public string FOGCode { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [Description("订单号")]
        public string OrderCode { get; set; }
        /// <summary>
        /// 型材名称
        /// </summary>
        [Description("型材名称")]
        public string Name { get; set; }

        /// <summary>
        /// 窗型代码
        /// </summary>
        [Description("窗型代码")]
        public string CCCode { get; set; }

        /// <summary>
        /// 型材型号
        /// </summary>
        [Description("型材型号")]
        public string Code { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        [Description("长度")]
        public double Length { get; set; }
        /// <summary>
        /// 角度1
        /// </summary>
        [Description("角度1")]
        public string Angle1 { get; set; }
        /// <summary>
        /// 角度2
        /// </summary>
        [Description("角度2")]
        public string Angle2 { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        [Description("位置")]
        public string Location { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        public double Count { get; set; }
        /// <summary>
        /// AB
        /// <para>1 室内 2室外</para>
        /// </summary>
        [Description("AB")]
        public string AB { get; set; }
    }
}
