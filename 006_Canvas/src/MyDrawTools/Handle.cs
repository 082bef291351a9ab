using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇上的一个执手或锁点：所在的边、内外位置、样式和选用的五金
    /// </summary>
    public class Handle
    {
        public HandleAnchor Anchor { get; set; }

        public HandlePosition Position { get; set; }

        public HandleShape Shape { get; set; }

        public bool Visible { get; set; } = true;

        public int? DefaultAddonId { get; set; }

        public int? ActualAddonId { get; set; }

        /// <summary>
        /// 可选的五金，以逗号分隔的编号
        /// </summary>
        public string OptionalAddonId { get; set; }
    }

    public enum HandleShape
    {
        NormalHandle = 0,
        LockHandle,
        PushHandle,
        LiftHandle,
    }

    /// <summary>
    /// 尺寸标注放在哪一边
    /// </summary>
    public enum DimPosition
    {
        [Description("无")] None = 0,
        [Description("左")] Left,
        [Description("右")] Right,
        [Description("上")] Top,
        [Description("下")] Bottom,
        [Description("居中")] Center,
    }
}
