/*
 * Kinds of component, each with a Chinese label in its Description attribute.
 */
using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 构件分类
    /// </summary>
    public enum ComponentType
    {
        [DescriptionAttribute("窗")] Window = 0,
        [DescriptionAttribute("门")] Door
    }
}
