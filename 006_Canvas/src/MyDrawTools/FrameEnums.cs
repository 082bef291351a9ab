/*
 * Option enums for frames and glass cells; each Description holds the label text of its value, and
 * LvShenPro has none.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 框对齐：与左右相拼的框上下对齐，架在另一框上的框左右对齐
    /// </summary>
    public enum FrameAlignment
    {
        [Description("顶对齐")] Top = 0,
        [Description("底对齐")] Bottom,
        [Description("左对齐")] Left,
        [Description("右对齐")] Right,
        [Description("居中")] Center,
        LvShenPro,
    }

    /// <summary>
    /// 框的安装位置
    /// </summary>
    public enum FrameInstall
    {
        [Description("内装")] Inner = 0,
        [Description("外装")] Outer,
        [Description("居中")] Center,
    }

    /// <summary>
    /// 缺角框缺掉的角
    /// </summary>
    public enum MissingCorner
    {
        /// <summary>
        /// None marks an empty corner slot, and FrameCorner never stores it through addCorner.
        /// </summary>
        None = 0,
        LeftTop,
        LeftBottom,
        RightTop,
        RightBottom,
    }

    /// <summary>
    /// 格子里装的是玻璃还是蜂窝板
    /// </summary>
    public enum GlassFillType
    {
        Glass = 0,
        HoneyComb,
    }
}
