/*
 * Defines a pair of opening leaves, and a pair of screen leaves, that share one frame cell. Each
 * constructor creates its two leaves up front, so the lists always hold exactly two.
 * GrowToContainer first lets the base class size the group to its cell, then hands both leaves,
 * the group's corner points, the docking frame and the colour to Leaf.LayOutPair to split the cell
 * between them. Leafs and MatchedLeaves expose the pair as a new Leaf list on each read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 对开扇：一个框格里左右两扇，各在外侧装铰链，从中间打开
    /// </summary>
    [ProtoContract]
    public partial class DoubleLeaf : LeafGroup, IHasLeafWindows, IOpening
    {
        public static string ObjectType
        {
            get { return "doubleLeaf"; }
        }

        public DoubleLeaf()
        {
            // Only the first (left) leaf is marked IsLeftOpen; the second keeps the default.
            LeafWindows = new List<LeafWindow>
            {
                new LeafWindow { LeafSourceType = LeafSourceType.DoubleLeaf, IsLeftOpen = true },
                new LeafWindow { LeafSourceType = LeafSourceType.DoubleLeaf },
            };
        }

        public List<LeafWindow> LeafWindows { get; private set; }

        public override List<Leaf> Leafs
        {
            // A fresh list on each read, so adding or removing items in it does not change
            // LeafWindows.
            get { return LeafWindows.Cast<Leaf>().ToList(); }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 两扇平分格子的宽度
        /// </summary>
        public override void GrowToContainer()
        {
            base.GrowToContainer();
            // The group's points must already be set by base.GrowToContainer before the pair is
            // laid out from them.
            Leaf.LayOutPair(LeafWindows[0], LeafWindows[1], m_p1, m_p2, m_p1A, m_p2A, DockingFrame, Color);
        }

        public override IDrawObject Clone()
        {
            // The new group already has its own two leaves from the constructor; Copy brings over
            // the rest.
            var clone = new DoubleLeaf();
            clone.Copy(this);
            return clone;
        }
    }

    /// <summary>
    /// 对开纱扇：一个框格里左右两扇纱扇
    /// </summary>
    [ProtoContract]
    public partial class DoubleScreenLeaf : LeafGroup, IHasScreenLeafs, IOpening
    {
        public static string ObjectType
        {
            get { return "doubleScreenLeaf"; }
        }

        public DoubleScreenLeaf()
        {
            ScreenLeafs = new List<ScreenLeaf>
            {
                new ScreenLeaf { LeafSourceType = LeafSourceType.DoubleLeaf },
                new ScreenLeaf { LeafSourceType = LeafSourceType.DoubleLeaf },
            };
        }

        public List<ScreenLeaf> ScreenLeafs { get; private set; }

        /// <summary>
        /// 装执手、先开的一扇
        /// </summary>
        [ProtoMember(1)]
        public ActiveSide ActiveSide { get; set; }

        /// <summary>
        /// 纱扇自带外框；HasOuterFrameManual 是用户改过的值，优先于它
        /// </summary>
        [ProtoMember(2)]
        public bool HasOuterFrame { get; set; }

        /// <summary>
        /// Null means the user has not changed it.
        /// </summary>
        [ProtoMember(3)]
        public bool? HasOuterFrameManual { get; set; }

        /// <summary>
        /// 配成一对的两扇
        /// </summary>
        public List<Leaf> MatchedLeaves
        {
            // The same pair as Leafs, again as a new list.
            get { return Leafs; }
        }

        public override List<Leaf> Leafs
        {
            get { return ScreenLeafs.Cast<Leaf>().ToList(); }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 两扇平分格子的宽度
        /// </summary>
        public override void GrowToContainer()
        {
            base.GrowToContainer();
            // Same order as the double leaf: size the group, then split it between the two screen
            // leaves.
            Leaf.LayOutPair(ScreenLeafs[0], ScreenLeafs[1], m_p1, m_p2, m_p1A, m_p2A, DockingFrame, Color);
        }

        public override IDrawObject Clone()
        {
            var clone = new DoubleScreenLeaf();
            clone.Copy(this);
            return clone;
        }
    }
}
