using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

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
            get { return System.Math.Abs(ActualWidth * ActualHeight) * 0.000001; }
        }

        /// <summary>
        /// The handle variables of the leaf's bar at pos (its position's name): how many shown handles the leaf has
        /// and whether one is on that bar.
        /// </summary>
        public void CalcHandleVar(string pos, Compiler compiler)
        {
            var shown = (Handles ?? new List<Handle>()).Where(h => h.Visible).ToList();
            compiler.Produce("执手数量", shown.Count);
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
