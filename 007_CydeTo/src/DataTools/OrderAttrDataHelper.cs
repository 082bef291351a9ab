/*
 * Fixed sets of order attribute labels, one set per role. Each role is a list, so one role can
 * match more than one label.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 订单属性里有特别用途的标签
    /// </summary>
    public static class OrderAttrDataHelper
    {
        /// <summary>
        /// readonly fixes only the reference. The list contents can still be changed by any caller,
        /// and every user sees the change.
        /// </summary>
        public static readonly List<string> ColorKeys = new List<string> { "颜色" };
        public static readonly List<string> InnerColorKeys = new List<string> { "室内颜色" };
        public static readonly List<string> OutterColorKeys = new List<string> { "室外颜色" };
        public static readonly List<string> FloorHeightKeys = new List<string> { "楼层高度" };
        public static readonly List<string> CountKeys = new List<string> { "数量" };

        /// <summary>
        /// 表单上另有控件的属性，不在属性表里重复
        /// </summary>
        public static readonly List<string> IgnorAttrKeys = new List<string> { "备注", "窗号" };
    }
}
