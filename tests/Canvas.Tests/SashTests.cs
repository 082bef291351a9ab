/*
 * Checks the colours and the bill of a sliding sash drawn by
 * DesignCanvasTests.DrawFrameWithMullion. CalcColor gives each bar a profile colour from the
 * order, and CalcAuxBar calls back once for every bar with a Compiler that holds that bar's
 * variables. The test reads each leaf bar's "来源" and "轨道位置" values back from that compiler.
 */
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo.DataTools;
using Xunit;

namespace Canvas.Tests
{
    // A sliding sash (two leaves on tracks 1 and 0) in the right cell of a frame 1500 x 1200 split at x = 700.
    public class SashTests
    {
        [Fact]
        public void TheBillWorksOutEachLeafOfTheSashOnItsTrackInTheOrdersColour()
        {
            var model = new DesignModel();
            DesignCanvasTests.DrawFrameWithMullion(model);
            var frame = model.WindowFrames.Single();
            var sash = frame.SashList.Single();

            frame.CalcColor(new OrderInfoControlData { color = "白", innerColor = "灰", outterColor = "黑" });
            // Every bar of the sash's leaves takes the inner colour "灰", not the main colour "白"
            // or the outer colour "黑".
            Assert.All(sash.Leafs.SelectMany(l => l.Bars), b => Assert.Equal("灰", b.ProfileData.color));

            var worked = new List<string>();
            frame.CalcAuxBar(new Compiler(), (bar, c) =>
            {
                // Only bars owned by a Leaf are recorded; the frame's and mullion's bars are
                // skipped.
                if (bar.Owner is Leaf) worked.Add(c.Retrieve("来源") + " " + c.Retrieve("轨道位置"));
            });
            // Each leaf's four bars are reported together: first those with track position 2, then
            // those with track position 1.
            Assert.Equal(Enumerable.Repeat("推拉 2", 4).Concat(Enumerable.Repeat("推拉 1", 4)), worked);
        }
    }
}
