using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.MathUtil;

namespace Canvas.Design
{
    public partial class DesignCanvas
    {
        /// <summary>
        /// The area of the frames drawn, in square metres.
        /// </summary>
        public double CanvasArea
        {
            get { return MyMath.CalcuArea(WindowFrames.Sum(f => f.FrameWidth * f.FrameHeight) / 1000000.0); }
        }

        /// <summary>
        /// Names the frames whose leaves have no opening left (a leaf too small for its bars); null
        /// when every leaf is fine.
        /// </summary>
        public string GetTipForStandardLeaf()
        {
            var frames = WindowFrames.Where(f => f.LeafList.Any(l => l.OpeningWidth <= 0 || l.OpeningHeight <= 0))
                .Select(f => (WindowFrames.IndexOf(f) + 1).ToString()).ToList();
            return frames.Count == 0 ? null : string.Format("第{0}樘的扇尺寸过小", string.Join("、", frames));
        }
    }
}
