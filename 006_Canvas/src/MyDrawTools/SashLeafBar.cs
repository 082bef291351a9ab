using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    // Where two leaves on different tracks overlap: the bar of the leaf on the inner (higher) track and the bar of
    // the one on the outer track, pair by pair from left to right.
    public partial class SashLeafBar
    {
        public List<Bar> overlapInnerBars
        {
            get { return OverlapPairs().Select(p => Track(p[0]) > Track(p[1]) ? p[0] : p[1]).ToList(); }
        }

        public List<Bar> overlapOuterBars
        {
            get { return OverlapPairs().Select(p => Track(p[0]) > Track(p[1]) ? p[1] : p[0]).ToList(); }
        }

        // The overlap bars come as the right bar of one leaf and the left bar of the next; a pair on one track
        // collides rather than overlaps.
        private IEnumerable<Bar[]> OverlapPairs()
        {
            for (var i = 0; i + 1 < OverlapBars.Count; i += 2)
            {
                var pair = new[] { OverlapBars[i], OverlapBars[i + 1] };
                if (pair.All(b => b.Owner is Leaf) && Track(pair[0]) != Track(pair[1]))
                {
                    yield return pair;
                }
            }
        }

        private static int Track(Bar bar)
        {
            return ((Leaf)bar.Owner).TrackNo;
        }
    }
}
