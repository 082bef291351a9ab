/*
 * Draws frames, mullions and sashes on a DesignModel with clicks in design units, then checks the
 * geometry the canvas derives from them: cell and glass sizes, leaf positions, what is left after
 * a frame shrinks past its mullion, and the frames rebuilt from a serialized model.
 * DrawFrameWithMullion is internal so that other test classes can reuse its window.
 */
using System.Linq;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using Xunit;

namespace Canvas.Tests
{
    public class DesignCanvasTests
    {
        /// <summary>
        /// The model is passed in and drawn into, so a caller can serialize it afterwards without
        /// keeping the canvas.
        /// </summary>
        internal static ClickCanvas DrawFrameWithMullion(DesignModel model)
        {
            var canvas = new ClickCanvas(model);
            canvas.CommandSelectDrawTool(Frame.ObjectType);
            // Two clicks give the frame's opposite corners, (0, 0) and (1500, 1200).
            canvas.Click(0, 0);
            canvas.Click(1500, 1200);
            canvas.CommandSelectDrawTool(Mullion.ObjectType);
            // The mullion click sets its position at x = 700.
            canvas.Click(700, 500);
            canvas.CommandSelectDrawTool(Sash.ObjectType);
            // x = 1100 lies in the right cell, so the sash takes that cell and the left one keeps
            // fixed glass.
            canvas.Click(1100, 500);
            canvas.CommandEscape();
            return canvas;
        }

        [Fact]
        public void MullionSplitsTheFrameAndASashTakesOneCell()
        {
            // The sash takes the right cell's glass, which leaves one glass in the left cell.
            var canvas = DrawFrameWithMullion(new DesignModel());

            var frame = canvas.WindowFrames.Single();
            Assert.Equal(1500, frame.FrameWidth);
            Assert.Single(frame.VerticalMullions);
            // Frame bars are 60 wide and the mullion 80, centred at x = 700: the cells are 600 and 700 wide.
            var glass = canvas.GetDrawObjects<Glass>().Single();
            // The left cell runs from the left bar's inner edge at 60 to the mullion's left edge
            // at 700 − 40 = 660, so 600 wide.
            Assert.Equal(660 - 60, glass.ActualWidth);
            // The top and bottom bars take 60 each from 1200.
            Assert.Equal(1200 - 120, glass.ActualHeight);
            // The sash's two leaves, on tracks 1 and 0, overlap by one leaf bar (50).
            var leaves = frame.SashList.Single().LeafWindows;
            // The first leaf starts at the mullion's right edge, 700 + 40 = 740; the second ends
            // at the right bar's inner edge, 1440. The cell is 700 wide, and 375 + 375 − 50 = 700.
            Assert.Equal(new[] { 740.0, 1440.0 - 375 }, leaves.Select(l => l.P1.X));
            Assert.All(leaves, l => Assert.Equal(375, l.ActualWidth));
        }

        [Fact]
        public void AMullionLeftOutsideAShrunkFrameIsDeletedAndTheMergedCellTakesGlass()
        {
            var canvas = new ClickCanvas(new DesignModel());
            canvas.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
            canvas.Draw(Mullion.ObjectType, 700, 500);
            var frame = canvas.WindowFrames.Single();
            // A click at (300, 30) lands on a frame bar and selects the frame.
            canvas.Click(300, 30);
            // Dragging the corner from (1500, 1200) to (600, 1200) makes the frame 600 wide,
            // leaving the mullion at 700 outside it.
            canvas.Drag(1500, 1200, 600, 1200);
            canvas.Click(700, 500);
            // The mullion selected by the click at (700, 500) is deleted.
            canvas.CommandDeleteSelected();

            Assert.Empty(frame.Mullions);
            var glass = frame.GlassList.Single();
            // The merged cell is the whole shrunk frame less its bars: 600 − 120 = 480 by 1200 −
            // 120 = 1080.
            Assert.Equal(new[] { 480.0, 1080 }, new[] { glass.ActualWidth, glass.ActualHeight });
        }

        [Fact]
        public void SavedDesignLoadsToTheSameFrames()
        {
            var model = new DesignModel();
            DrawFrameWithMullion(model);

            var loaded = new DesignModel();
            loaded.DeserializeModel(model.SerializeModel());
            // Frame.InitFrames runs on the loaded layer before its WindowFrames are read, as in
            // the other round-trip tests.
            Frame.InitFrames(null, loaded.ActiveLayer);

            var frame = loaded.ActiveLayer.WindowFrames.Single();
            Assert.Equal(1200, frame.FrameHeight);
            Assert.Equal(700, frame.Mullions.Single().P1.X);
            // The left cell's fixed glass keeps the 600 width it had before saving.
            Assert.Equal(600, frame.FixedGlassList.Single().ActualWidth);
            Assert.Equal(2, frame.SashList.Single().LeafWindows.Count);
        }
    }
}
