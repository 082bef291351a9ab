using System.Linq;
using Canvas.GridDesign;
using GridCanvas;
using GridCanvas.MyDrawTools;
using Xunit;

namespace Canvas.Tests
{
    public class JoinsTests
    {
        [Fact]
        public void GrilleDesignerDividesTheFrameAndANodeBreaksTheCrossingBar()
        {
            var model = new ModelDesign();
            var canvas = new CanvasDesign(null, model);
            canvas.AddFrameQuick();
            canvas.CreateFrameGrid(2, 3);
            var frame = canvas.MainGridFrame;
            // A 1000 x 2000 frame in 2 rows and 3 columns: bars 20 wide between the panes.
            Assert.Equal(3, frame.AllBars.Count);
            Assert.Equal(6, frame.AllGlasses.Count);
            Assert.Equal(1000.0 / 3 - 10, frame.FindGlass(0, 0).TotalWidth, 6);
            Assert.Equal(1000 - 10, frame.FindGlass(1, 1).TotalHeight, 6);

            canvas.CheckCrossPoint();
            var crosses = model.ActiveLayer.Objects.OfType<CrossPoint>().ToList();
            Assert.Equal(2, crosses.Count);

            // The node lets the horizontal bar through: the vertical bar is cut around it, in two.
            var node = crosses.First(c => c.VBar.X < 500);
            node.ThroughDir = BarDirType.Horizontal;
            node.RunBreak(model);
            canvas.CheckCrossPoint();
            Assert.Equal(4, frame.AllBars.Count);
            var pieces = frame.AllBars.Where(b => b.IsVertical() && b.X < 500).OrderBy(b => b.P1.Y).ToList();
            Assert.Equal(new[] { 990.0, 2000.0 }, pieces.Select(b => b.P2.Y));
            Assert.Single(model.ActiveLayer.Objects.OfType<CrossPoint>());
        }
    }
}
