using System;
using System.Collections.Generic;
using CydeTo.DataTools;
using System.ComponentModel;

namespace Canvas.UiTools
{
    /// <summary>
    /// Binary serialization of this type also needs OrderAttrData to be serializable, or
    /// serializing a non-empty orderAttrs list fails. Renaming an auto-property renames its hidden
    /// backing field, so data saved earlier no longer deserializes into it.
    /// </summary>
    [Serializable]
    public partial class OrderInfoControlData
    {
        /// <summary>
        /// 宽
        /// </summary>
        public double width { get; set; }

        /// <summary>
        /// 高
        /// </summary>
        public double height { get; set; }

        /// <summary>
        /// 外侧颜色
        /// </summary>
        public string outterColor { get; set; }

        /// <summary>
        /// 内侧颜色
        /// </summary>
        public string innerColor { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public string color { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int customerId { get; set; }

        /// <summary>
        /// 终端客户名称
        /// </summary>
        public string endUserName { get; set; }

        /// <summary>
        /// 终端客户地址
        /// </summary>
        public string endUserAddr { get; set; }

        /// <summary>
        /// 终端客户电话
        /// </summary>
        public string endUserPhone { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int count { get; set; }

        /// <summary>
        /// CC订单ID
        /// </summary>
        public int ccorderId { get; set; }

        /// <summary>
        /// SC订单ID
        /// </summary>
        public int orderId { get; set; }

        /// <summary>
        /// 脚本ID
        /// </summary>
        public int scriptId { get; set; }
        
        public string productName { get; set; }

        /// <summary>
        /// Project address, kept apart from endUserAddr.
        /// </summary>
        public string projectAddr { get; set; }
        
        /// <summary>
        /// 财务组ID
        /// </summary>
        public int financeGroupId { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string cc_code { get; set; }

        /// <summary>
        /// 订单属性
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OrderAttrData> orderAttrs { get; set; }
        /// <summary>
        /// 要求交货日期
        /// </summary>
        public DateTime? due_time { get; set; }

        /// <summary>
        /// 承诺交货日期
        /// </summary>
        public DateTime? handle_time { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public string order_type_note { get; set; }

        /// <summary>
        /// Brand name.
        /// </summary>
        public string brand_name { get; set; }

        /// <summary>
        /// Installation flag; false unless set.
        /// </summary>
        public bool erect { get; set; }

        /// <summary>
        /// Floor height; stays 0 when never set, so 0 cannot be told apart from a missing value.
        /// </summary>
        public double floorheight { get; set; }
    }
}
