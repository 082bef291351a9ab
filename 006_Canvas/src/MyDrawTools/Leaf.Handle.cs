/*
 * Keeps a leaf's stored opening, bar-join, handle and dimension settings and derives handle
 * heights from them. The handle hole height is measured from the leaf bottom. It is
 * CustomHandleHeight when set and half the leaf height otherwise. HandleHeightToGround adds the
 * gap between the leaf bottom and the docking frame bottom, and its setter subtracts that gap
 * again, so reading and writing the same value leaves the hole height unchanged.
 * SetHorizontalBarCount builds its bars from the corner points as they stand when it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇的开启方式、执手和横档
    /// </summary>
    public partial class Leaf
    {
        private LeafOpenWay leafOpenWay;

        [ProtoMember(20)]
        public LeafOpenWay LeafOpenWay
        {
            get { return leafOpenWay; }
            set { leafOpenWay = value; }
        }

        [ProtoMember(21)]
        public BarJoinType BarJoinType { get; set; }

        [ProtoMember(22)]
        public BarJoinType BeadJoinType { get; set; }

        [ProtoMember(23)]
        public bool HideHandle { get; set; }

        [ProtoMember(24)]
        public HandleVisible HandlePosition { get; set; } = HandleVisible.Right;

        [ProtoMember(25)]
        public HandleAlignment HandleDirection { get; set; }

        [ProtoMember(26)]
        public HandleShape HandleShape { get; set; }

        [ProtoMember(27)]
        public DimType DimType { get; set; } = DimType.All;

        /// <summary>
        /// 用户定的执手孔高(从扇底量起)；没有时执手在扇高的一半
        /// </summary>
        [ProtoMember(28)]
        public double? CustomHandleHeight { get; set; }

        public Bead DockingBead { get; set; }

        /// <summary>
        /// 把扇分成上下几格的横档
        /// </summary>
        public List<Bar> HorizontalBars { get; } = new List<Bar>();

        /// <summary>
        /// 执手孔高：从扇底量起
        /// </summary>
        public double HandleHeight
        {
            // Negative heights come from leaves drawn downward, so the absolute value is halved.
            // For example, an ActualHeight of -1200 with no custom value gives 600.
            get { return CustomHandleHeight ?? Math.Abs(ActualHeight) / 2; }
        }

        /// <summary>
        /// 执手离地高度：孔高加上扇底离框底的高度；设定时换算成孔高
        /// </summary>
        public double HandleHeightToGround
        {
            get { return HandleHeight + LeafBottomToGround; }
            // For example, with the frame bottom at 0 and the leaf bottom at 50, setting 1050
            // stores a custom height of 1000.
            set { CustomHandleHeight = value - LeafBottomToGround; }
        }

        private double LeafBottomToGround
        {
            // Without a docking frame the gap is 0, so the height to the ground equals the hole
            // height.
            get { return DockingFrame == null ? 0 : Math.Min(m_p1.Y, m_p2.Y) - DockingFrame.BottomY; }
        }

        /// <summary>
        /// 同一框里与这一扇一样高的其他扇
        /// </summary>
        public IEnumerable<Leaf> SameHeightLeavs
        {
            get
            {
                if (DockingFrame == null) return Enumerable.Empty<Leaf>();
                var f = DockingFrame;
                // Gathers leaves from the frame's own list, its sashes, its double leaves and its
                // double screen leaves. It excludes this leaf and keeps those whose absolute
                // heights differ by less than 0.5.
                return f.LeafList.Concat(f.SashList.SelectMany(s => s.Leafs)).Concat(f.DoubleLeafList.SelectMany(d => d.Leafs)).Concat(f.DoubleScreenLeafList.SelectMany(d => d.Leafs))
                    .Where(l => l != this && Math.Abs(Math.Abs(l.ActualHeight) - Math.Abs(ActualHeight)) < 0.5);
            }
        }

        /// <summary>
        /// 横档把扇等分成 count + 1 格
        /// </summary>
        public void SetHorizontalBarCount(int count)
        {
            // Earlier bars are always dropped, so a count of 0 or less leaves the leaf with no
            // horizontal bars.
            HorizontalBars.Clear();
            double bottom = Math.Min(m_p1.Y, m_p2.Y), height = Math.Abs(m_p2.Y - m_p1.Y);
            for (int i = 1; i <= count; i++)
            {
                // The bars are evenly spaced. For example, with count 2, bottom 0 and height 900,
                // they sit at y 300 and 600.
                double y = bottom + height * i / (count + 1);
                // Each bar is inset by LeafBarWidth from both sides, gets half of LeafBarWidth as
                // its third argument, and copies this leaf's color, width and layer.
                HorizontalBars.Add(new Bar(new UnitPoint(m_p1.X + LeafBarWidth, y), new UnitPoint(m_p2.X - LeafBarWidth, y), LeafBarWidth / 2, BarPosition.IBarLeft, this) { Color = Color, Width = Width, Layer = Layer });
            }
        }
    }
}
