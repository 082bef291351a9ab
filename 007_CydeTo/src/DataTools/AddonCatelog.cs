/*
 * Classifies fittings into categories numbered from 1, so Unknown is 1 and CottonStick is 8. A
 * default zero value matches no member.
 */
using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 配件种类
    /// </summary>
    public enum AddonCatelog
    {
        [Description("未分类")]
        Unknown = 1,
        [Description("锁具类")]
        Lock ,
        [Description("滑轮类")]
        Pulley ,
        [Description("铰链合页类")]
        Hinge ,
        [Description("连杆类")]
        ConnectingBar ,
        [Description("螺钉类")]
        Screw ,
        [Description("角码类")]
        CornerConnector ,
        [Description("毛条类")]
        CottonStick
    }
}
