using System.Linq;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// The cut of a bar's ends and the count of its joints, as the formulas read them (切角, 连接点数量).
    /// </summary>
    public static class BarCutCondition
    {
        /// <summary>
        /// "45-45" for a bar of a frame or leaf whose corners are mitred (the frame's join is a 45° one),
        /// "90-90" for the others and for mullions.
        /// </summary>
        public static string CutCondition(IBar bar)
        {
            if (bar is Mullion)
                return "90-90";
            var frame = bar.Owner as Frame ?? (bar.Owner as ICanDockToFrame)?.DockingFrame;
            var mitred = frame != null && (frame.UserBarJoinType == BarJoinType.Straight45 || bar.Owner is Leaf);
            return mitred ? "45-45" : "90-90";
        }

        /// <summary>
        /// The joints along the bar: its two ends and each mullion docked to it.
        /// </summary>
        public static int GetLinkCount(IBar bar)
        {
            return 2 + bar.UpMullions.Count + bar.DownMullions.Count + bar.LeftMullions.Count + bar.RightMullions.Count;
        }
    }
}
