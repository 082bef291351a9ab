/*
 * Loads order attributes and customer fields into the compiler's variables, so formulas can refer
 * to them by name.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    // 订单属性与客户资料作为公式变量
    public partial class Compiler
    {
        /// <summary>
        /// 每个订单属性以它的标签为名称、以它的值为变量
        /// </summary>
        public void InitOrderAttr(IEnumerable<OrderAttrData> orderAttrs)
        {
            if (orderAttrs == null)
                return;
            foreach (var attr in orderAttrs)
            {
                // Attributes without a label are skipped, and a null value becomes an empty
                // string.
                if (attr != null && !string.IsNullOrEmpty(attr.label))
                    Produce(attr.label, attr.value ?? "");
            }
        }

        public void InitCustomerData(CustomerData customer)
        {
            Produce("客户名称", customer == null ? "" : customer.name ?? "");
            Produce("客户品牌", customer == null ? "" : customer.pinpai ?? "");
        }
    }
}
