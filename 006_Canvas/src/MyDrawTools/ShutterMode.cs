/*
 * Shutter modes converted through EnumDescConverter and labelled by Description; Default, value 0,
 * is the zero value.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 百叶窗模式
    /// </summary>
    [TypeConverter(typeof(EnumDescConverter))]
    public enum ShutterMode
    {
        [Description("百叶窗")]
        Default,

        [Description("护栏平开扇")]
        OpenAntiTheft
    }
}
