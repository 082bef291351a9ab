/*
 * A handle or lock point on a leaf, serialized with protobuf-net, together with enums for the
 * handle shape and for where a dimension sits.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇上的一个执手或锁点：所在的边、内外位置、样式和选用的五金
    /// </summary>
    [ProtoContract]
    public class Handle
    {
        /// <summary>
        /// CalcHandleVar matches the Description text of this value against a bar's position name.
        /// </summary>
        [ProtoMember(1)]
        public HandleAnchor Anchor { get; set; }

        [ProtoMember(2)]
        public HandlePosition Position { get; set; }

        [ProtoMember(3)]
        public HandleShape Shape { get; set; }

        /// <summary>
        /// Leaf.CalcHandleVar counts only visible handles.
        /// </summary>
        [ProtoMember(4)]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Both addon ids are nullable, so a handle can have neither.
        /// </summary>
        [ProtoMember(5)]
        public int? DefaultAddonId { get; set; }

        [ProtoMember(6)]
        public int? ActualAddonId { get; set; }

        /// <summary>
        /// 可选的五金，以逗号分隔的编号
        /// </summary>
        [ProtoMember(7)]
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
