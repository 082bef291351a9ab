/*
 * Lays out a folding leaf set: LeftCount leaves folding left, then RightCount folding right, in
 * equal widths across the cell. The leaf lists are rebuilt only when a count changes, so existing
 * leaves keep their state between regrowths. The handle leaf is picked by position after each
 * layout and whenever ActiveSide is set. Drawing puts the handle on the inner edge of that leaf.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 折叠扇：一个框格里的一排扇，左边一组向左折、右边一组向右折，执手在 ActiveSide 那一组靠中间的一扇上
    /// </summary>
    [ProtoContract]
    public class FoldLeaf : LeafGroup, IHasLeafWindows, IOpening
    {
        public static string ObjectType
        {
            get { return "foldLeaf"; }
        }

        /// <summary>
        /// A static field, not a constant, so it can be reassigned at run time.
        /// </summary>
        public static string MenuName = "FoldLeaf";

        private ActiveSide _activeSide;

        public FoldLeaf()
        {
            LeftLeafs = new List<LeafWindow>();
            RightLeafs = new List<LeafWindow>();
        }

        /// <summary>
        /// The defaults give three left-folding leaves and one right-folding leaf.
        /// </summary>
        [ProtoMember(1)]
        public int LeftCount { get; set; } = 3;

        [ProtoMember(2)]
        public int RightCount { get; set; } = 1;

        public List<LeafWindow> LeftLeafs { get; private set; }

        public List<LeafWindow> RightLeafs { get; private set; }

        public List<LeafWindow> LeafWindows
        {
            // A new list on each read with the left group first, matching the left-to-right layout
            // order.
            get { return LeftLeafs.Concat(RightLeafs).ToList(); }
        }

        public override List<Leaf> Leafs
        {
            get { return LeafWindows.Cast<Leaf>().ToList(); }
        }

        [ProtoMember(3)]
        public ActiveSide ActiveSide
        {
            get { return _activeSide; }
            // Setting the side reselects the handle leaf at once. During deserialisation or Clone
            // this can happen before any leaves exist, in which case no leaf is marked.
            set
            {
                _activeSide = value;
                SetActiveWindow();
            }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override List<IDrawObject> GetComponets()
        {
            return LeafWindows.Cast<IDrawObject>().ToList();
        }

        /// <summary>
        /// 执手扇按位置选：向左折的最右一扇，或向右折的最左一扇
        /// </summary>
        private void SetActiveWindow()
        {
            // Every leaf is cleared and claimed by this group before one is marked, so at most one
            // leaf is active.
            LeafWindows.ForEach(f =>
            {
                f.Active = false;
                f.Owner = this;
            });
            // Left picks the left-opening leaf with the greatest Left, the rightmost of the left
            // group. Right picks the right-opening leaf with the least Left. This depends on
            // positions, so it is only meaningful after layout.
            var active = ActiveSide == ActiveSide.Left
                ? LeafWindows.Where(f => f.IsLeftOpen).OrderBy(f => f.Left).LastOrDefault()
                : LeafWindows.Where(f => f.IsRightOpen).OrderBy(f => f.Left).FirstOrDefault();
            if (active != null) active.Active = true;
        }

        /// <summary>
        /// 所有扇等宽排满格子，左组在左、右组在右
        /// </summary>
        public override void GrowToContainer()
        {
            base.GrowToContainer();
            // New leaves are made only when a count changed. With unchanged counts the same
            // LeafWindow objects are repositioned.
            if (LeftLeafs.Count != LeftCount || RightLeafs.Count != RightCount)
            {
                LeftLeafs = Enumerable.Range(0, LeftCount).Select(i => new LeafWindow { IsLeftOpen = true }).ToList();
                RightLeafs = Enumerable.Range(0, RightCount).Select(i => new LeafWindow()).ToList();
            }
            var leaves = LeafWindows;
            // A TotalWidth of 2400 with four leaves gives 600 each, so leaf 2 spans m_p1.X+1200 to
            // m_p1.X+1800. The inner A points are divided the same way.
            double width = TotalWidth / leaves.Count, widthA = (m_p2A.X - m_p1A.X) / leaves.Count;
            for (int i = 0; i < leaves.Count; i++)
            {
                // Each leaf is placed explicitly by the group, then takes the group's frame, layer
                // and colour before its bars are rebuilt from the new points.
                leaves[i].LeafSourceType = LeafSourceType.UserPoint;
                leaves[i].P1 = new UnitPoint(m_p1.X + i * width, m_p1.Y);
                leaves[i].P2 = new UnitPoint(m_p1.X + (i + 1) * width, m_p2.Y);
                leaves[i].P1A = new UnitPoint(m_p1A.X + i * widthA, m_p1A.Y);
                leaves[i].P2A = new UnitPoint(m_p1A.X + (i + 1) * widthA, m_p2A.Y);
                leaves[i].DockingFrame = DockingFrame;
                leaves[i].Layer = Layer;
                leaves[i].Color = Color;
                leaves[i].ReCorrectSelfBars();
            }
            // Runs last because the choice orders leaves by their new Left values.
            SetActiveWindow();
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            foreach (var leaf in LeafWindows)
            {
                // Leaves show the group's selection state.
                leaf.Selected = Selected;
                leaf.Draw(canvas, unitrect);
                // The handle goes at the x of the meeting edge, the right bar for a left-opening
                // leaf and the left bar otherwise, at half the leaf's height.
                if (leaf.Active)
                    DrawUtils.DrawHandle(canvas, new UnitPoint(leaf.IsLeftOpen ? leaf.RightBar.P1.X : leaf.LeftBar.P1.X, (leaf.P1.Y + leaf.P2.Y) / 2), !leaf.IsLeftOpen, leaf.LeafBarWidth);
            }
        }

        public override IDrawObject Clone()
        {
            // ActiveSide is set while the clone still has no leaves; Copy then brings the rest.
            var clone = new FoldLeaf { LeftCount = LeftCount, RightCount = RightCount, ActiveSide = ActiveSide };
            clone.Copy(this);
            return clone;
        }
    }

    /// <summary>
    /// 折叠扇装执手的一侧
    /// </summary>
    public enum ActiveSide
    {
        [Description("左")]
        Left = 0,
        [Description("右")]
        Right,
    }
}
