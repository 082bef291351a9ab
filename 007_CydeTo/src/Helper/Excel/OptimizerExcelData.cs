using System;
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 铝型材优化原始工单表
    /// </summary>
    public class OptimizerExcelData
    {
        /// <summary>
        /// 支数
        /// </summary>
        [Description("支数")]
        public int Count { get; set; }


        /// <summary>
        /// 型材主型号
        /// </summary>
        [Description("型材主型号")]
        public string MainName { get; set; }


        /// <summary>
        /// 室内室外
        /// </summary>
        [Description("室内/室外")]
        public string IOColor { get; set; }


        /// <summary>
        /// 下料名称
        /// </summary>
        [Description("型材名称")]
        public string Name { get; set; }


        /// <summary>
        /// 下料长度
        /// </summary>
        [Description("长度[]")]
        public double Length { get; set; }

        /// <summary>
        /// 部件
        /// </summary>
        [Description("部件")]
        public string Type { get; set; }

        /// <summary>
        /// 型材型号
        /// </summary>
        [Description("型材型号")]
        public string Code { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [Description("颜色")]
        public string Color { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        public string Note { get; set; }


        /// <summary>
        /// 订单编码
        /// </summary>
        [Description("门窗订单号")]
        public string OrderCode { get; set; }

        /// <summary>
        /// Optimizer.Id
        /// </summary>
        [Description("ID")]
        public string ID { get; set; }
    }
}
