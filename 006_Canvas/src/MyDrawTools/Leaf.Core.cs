/*
 * A leaf as a closed object: P1 and P2 give its position, the A corners give its actual size, and
 * ReCorrectSelfBars rebuilds its bars from them after a change. A click places the leaf into a
 * frame cell, LayOutPair splits a space between two leaves, and Glasses hands out one glass per
 * gap between the bottom bar, the horizontal bars and the top bar. The later parts add the pricing
 * view: area, matched leaves and handle variables.
 */
using System.Drawing;
using Canvas.DrawTools;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇：四根扇料围着一块玻璃或纱网，落在一条轨道上
    /// </summary>
    [ProtoContract]
    public partial class Leaf : ClosedObjectBase
    {
        public Leaf()
        {
            // The bar width is set before the bars are built, so the first bars already use it.
            LeafBarWidth = 50;
            HasBead = true;
            ReCorrectSelfBars();
        }

        [ProtoMember(1)]
        public int TrackNo { get; set; }

        [ProtoMember(2)]
        public double LeafBarWidth { get; set; }

        public bool HasBead { get; set; }

        [ProtoMember(3)]
        public LeafSourceType LeafSourceType { get; set; }

        /// <summary>
        /// 向左开(铰链在左)；否则向右开
        /// </summary>
        [ProtoMember(4)]
        public bool IsLeftOpen { get; set; }

        public bool IsRightOpen
        {
            get { return !IsLeftOpen; }
        }

        /// <summary>
        /// 一组扇里装执手的那一扇
        /// </summary>
        [ProtoMember(5)]
        public bool Active { get; set; }

        [ProtoMember(6)]
        public int? ActiveNumber { get; set; }

        /// <summary>
        /// 扇所属的推拉窗、对开扇或折叠扇
        /// </summary>
        public IDrawObject Owner { get; set; }

        /// <summary>
        /// m_p1 is the bottom-left corner and m_p2 the top-right one, as Top and Bottom below also
        /// assume.
        /// </summary>
        public double Left
        {
            get { return m_p1.X; }
        }

        public double Right
        {
            get { return m_p2.X; }
        }

        public UnitPoint P1A
        {
            get { return m_p1A; }
            set { m_p1A = value; }
        }

        public UnitPoint P2A
        {
            get { return m_p2A; }
            set { m_p2A = value; }
        }

        public double ActualWidth
        {
            // The actual size comes from the A corners, which can differ from the position corners
            // P1 and P2.
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        public override string Id
        {
            get { return "leaf"; }
        }

        /// <summary>
        /// 位置改动之后按 P1、P2 重建扇料
        /// </summary>
        public void ReCorrectSelfBars()
        {
            CalcBars(LeafBarWidth);
        }

        public override void GrowToContainer()
        {
            base.GrowToContainer();
            ReCorrectSelfBars();
        }

        /// <summary>
        /// 用户点出的扇放进点所在的框格
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // The leaf goes to the frame found at the click point. With no frame there, or when
            // AddOpening returns null, the command ends and this leaf is removed; otherwise the
            // command repeats for the next leaf.
            var frame = Frame.FindFrame(canvas, Layer, point);
            if (frame == null || frame.AddOpening(this, point) == null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            return eDrawObjectMouseDown.DoneRepeat;
        }

        /// <summary>
        /// 两扇左右平分 p1、p2 之间的位置(对开扇)
        /// </summary>
        internal static void LayOutPair(Leaf left, Leaf right, UnitPoint p1, UnitPoint p2, UnitPoint p1A, UnitPoint p2A, Frame frame, Color color)
        {
            // Example: p1.X 0 and p2.X 1200 split at 600. The actual corners are halved at their
            // own midpoint, separately from the position corners.
            double mid = (p1.X + p2.X) / 2, midA = (p1A.X + p2A.X) / 2;
            left.P1 = p1;
            left.P2 = new UnitPoint(mid, p2.Y);
            left.P1A = p1A;
            left.P2A = new UnitPoint(midA, p2A.Y);
            right.P1 = new UnitPoint(mid, p1.Y);
            right.P2 = p2;
            right.P1A = new UnitPoint(midA, p1A.Y);
            right.P2A = p2A;
            foreach (var leaf in new[] { left, right })
            {
                leaf.DockingFrame = frame;
                leaf.Color = color;
                // The bars are rebuilt last, after the new corners, frame and colour are set.
                leaf.ReCorrectSelfBars();
            }
        }

        public override IDrawObject Clone()
        {
            // MemberwiseClone copies the fields as they are; the bars are then rebuilt from the
            // copied corners.
            var leaf = (Leaf)MemberwiseClone();
            leaf.ReCorrectSelfBars();
            return leaf;
        }

        protected virtual Color FillColor
        {
            get { return Color.FromArgb(90, Color.LightSkyBlue); }
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // If the bars are missing, they are built on the first draw.
            if (TopBar == null) ReCorrectSelfBars();
            // Inner opening in unit coordinates with Y upward: the left edge is the left bar's
            // right side, the top is the top bar's bottom side, and the height runs from there
            // down to the bottom bar's top.
            var inner = new RectangleF((float)LeftBar.Right, (float)TopBar.Bottom, (float)(RightBar.Left - LeftBar.Right), (float)(TopBar.Bottom - BottomBar.Top));
            using (var brush = new SolidBrush(FillColor))
                canvas.Graphics.FillRectangle(brush, ScreenUtils.ToScreen(canvas, inner));
            foreach (var bar in Bars)
            {
                bar.Selected = Selected;
                bar.Draw(canvas, unitrect);
            }
            foreach (var bar in HorizontalBars)
                bar.Draw(canvas, unitrect);
            // The symbol is drawn last, over the fill and the bars; it does nothing here, and
            // subclasses override it.
            DrawOpenSymbol(canvas, inner);
        }

        /// <summary>
        /// 开启方向的记号
        /// </summary>
        protected virtual void DrawOpenSymbol(ICanvas canvas, RectangleF inner)
        {
        }
    }
}

namespace Canvas.MyDrawTools
{
    public partial class Leaf
    {
        public double Top
        {
            get { return m_p2.Y; }
        }

        public double Bottom
        {
            get { return m_p1.Y; }
        }

        /// <summary>
        /// 开启辅助线反向(内开内倒)
        /// </summary>
        public bool isNSLeafAuxLine { get; set; }
    }
}

namespace Canvas.MyDrawTools
{
    // 扇里的玻璃：横档之间各一块，编号 LF1、LF2 … 按扇在框里从左到右、从下到上的次序(扇的副本取它所在位置那一扇的编号)；扇留着它们，选定的玻璃随之留下
    public partial class Leaf
    {
        private readonly List<Glass> m_glasses = new List<Glass>();

        public List<Glass> Glasses
        {
            get
            {
                if (TopBar == null) ReCorrectSelfBars();
                // Counts the frame's leaves that are ordered before the first one whose P1 equals
                // this leaf's; with no frame the glass is LF1.
                var number = 1 + (DockingFrame?.AllLeafWindows.OrderBy(l => l.P1.X).ThenBy(l => l.P1.Y).TakeWhile(l => l.P1 != P1).Count() ?? 0);
                // These are the glass boundaries from bottom to top, so n bars bound n − 1
                // glasses.
                var bars = new[] { BottomBar }.Concat(HorizontalBars.OrderBy(b => b.Bottom)).Concat(new[] { TopBar }).ToList();
                // Extra glasses are cut from the end: with no horizontal bars there are two
                // boundaries and one glass, so three held glasses lose the last two.
                if (m_glasses.Count >= bars.Count)
                    m_glasses.RemoveRange(bars.Count - 1, m_glasses.Count - bars.Count + 1);
                for (int i = 0; i + 1 < bars.Count; i++)
                {
                    if (i == m_glasses.Count)
                        m_glasses.Add(new Glass { IsFixed = false });
                    var glass = m_glasses[i];
                    glass.DockingFrame = DockingFrame;
                    glass.Mark = "LF" + number;
                    glass.ContainerLeftBar = LeftBar;
                    glass.ContainerRightBar = RightBar;
                    glass.ContainerBottomBar = bars[i];
                    glass.ContainerTopBar = bars[i + 1];
                    glass.GrowToContainer();
                }
                // A copy of the list is returned, so callers cannot add or remove the leaf's
                // glasses.
                return m_glasses.ToList();
            }
        }
    }
}

namespace Canvas.MyDrawTools
{
    // A leaf's hardware as the bill of materials reads it: its handles and the addons set on it.
    public partial class Leaf
    {
        /// <summary>
        /// The leaves made one with this leaf (a glass leaf and a screen leaf in one).
        /// </summary>
        public List<Leaf> MatchedLeaves { get; } = new List<Leaf>();

        /// <summary>
        /// The leaf's area in m², which a price line charged a leaf (ASH) reads.
        /// </summary>
        public double Ash
        {
            // Uses the actual corners, e.g. 1200 × 1500 gives 1.8.
            get { return System.Math.Abs(ActualWidth * ActualHeight) * 0.000001; }
        }

        /// <summary>
        /// The handle variables of the leaf's bar at pos (its position's name): how many shown handles the leaf has
        /// and whether one is on that bar.
        /// </summary>
        public void CalcHandleVar(string pos, Compiler compiler)
        {
            // A null Handles list counts as no handles, and hidden handles are left out.
            var shown = (Handles ?? new List<Handle>()).Where(h => h.Visible).ToList();
            compiler.Produce("执手数量", shown.Count);
            // The bar position name is compared with the Description text of each handle's Anchor;
            // the variable is 是 when any handle matches and 否 otherwise.
            compiler.Produce("带执手", shown.Any(h => CydeTo.Extensions.EnumConvertorHelper.GetDescription(h.Anchor) == pos) ? "是" : "否");
        }
    }

    /// <summary>
    /// An addon set on a leaf (a rod lock, a hinge …).
    /// </summary>
    public partial class ScreenLeaf
    {
        /// <summary>
        /// The glass leaf inside the screen leaf, if any.
        /// </summary>
        public LeafWindow InnerWindow { get; set; }

        public bool HasInnerWindow
        {
            get { return InnerWindow != null; }
        }
    }

    public partial class DoubleLeaf
    {
        public List<Leaf> MatchedLeaves { get; } = new List<Leaf>();

        /// <summary>
        /// The locks chosen for the pair of leaves.
        /// </summary>
        public List<AddonData> Locks { get; } = new List<AddonData>();
    }

    public partial class DoubleScreenLeaf
    {
        public List<AddonData> Locks { get; } = new List<AddonData>();
    }
}
