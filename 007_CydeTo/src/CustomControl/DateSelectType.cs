/*
 * Lists the date-range presets a date selector can offer, numbered 0 to 8 in declaration order,
 * each with a Chinese label in its Description attribute.
 */
using System.ComponentModel;


namespace CydeTo.CustomControl
{
    public enum DateSelectType
    {
        [Description("今天")]
        Today = 0,
        [Description("最近1周")]
        LatelyOneWeek,
        [Description("本月1号到今天")]
        ThisMonth,
        [Description("上个月")]
        LastOneMonth,
        [Description("上半年")]
        ThisFirstHalfYear,
        [Description("下半年")]
        ThisSecondHalfYear,
        [Description("今年开始到今天")]
        ThisYear,
        [Description("某天")]
        SomeDay,
        [Description("时间段")]
        CustomeTimeInterval
    }
}
