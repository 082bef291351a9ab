using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// The exhaust-sash task of a sliding sash: no sash kind of this version takes it, so no sash is changed.
        /// </summary>
        private bool IfUsePaifengTask(Sash sash)
        {
            return false;
        }
    }

    public static class OutitemBomExtension
    {
        /// <summary>
        /// The rows in the order of their frames (rows of no frame last), each frame's rows as they came.
        /// </summary>
        public static List<OutitemBomData> SortOutitemBom(this List<OutitemBomData> boms, List<Frame> frames)
        {
            var order = frames.Select((f, i) => new { f.Guid, i }).GroupBy(f => f.Guid ?? "").ToDictionary(g => g.Key, g => g.First().i);
            return boms.OrderBy(b => b.frame_guid != null && order.ContainsKey(b.frame_guid) ? order[b.frame_guid] : int.MaxValue).ToList();
        }
    }
}
