/*
 * Draws on a ClickCanvas and checks what the model then holds: a fold-louvre leaf's parts and how
 * they come back through serialization, which drags select the leaf, and whether a top view adds
 * ink to the exported picture. Each test resets the shared current user, draws a 1500 x 1200 frame
 * from two corner clicks, and places a leaf with one click at its centre (750, 600).
 */
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using Xunit;

namespace Canvas.Tests
{
    public class LeafKindsTests
    {
        [Fact]
        public void FoldLouverLeafInAFrameDrawsAndLoadsAgain()
        {
            // Program.CurrentUserEntity is static, so each test sets a user with empty parameters
            // before any drawing.
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new ClickCanvas(model);
            canvas.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
            canvas.Draw(FoldLouverLeaf.ObjectType, 750, 600);

            var frame = canvas.WindowFrames.Single();
            var fold = frame.FoldLouverList.Single();
            // Three leaves fold to the left and one to the right, and the louvre takes the glass's cell.
            Assert.Equal(4, fold.LouverWindows.Count);
            Assert.Empty(frame.GlassList);
            Assert.NotNull(canvas.ExportWindowImageWithNotTopView(false));

            var loaded = new DesignModel();
            // The second model starts empty and gets only what SerializeModel wrote.
            loaded.DeserializeModel(model.SerializeModel());
            Frame.InitFrames(null, loaded.ActiveLayer);
            var again = loaded.ActiveLayer.WindowFrames.Single().FoldLouverList.Single();
            // Comparing the P1.X of the leaves in order checks both their count and their left
            // edges.
            Assert.Equal(fold.LouverWindows.Select(l => l.P1.X), again.LouverWindows.Select(l => l.P1.X));
        }

        [Fact]
        public void ACrossingSelectionTakesAFoldLouverLeafOnlyWhereItMeetsIt()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new ClickCanvas(model);
            canvas.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
            canvas.Draw(FoldLouverLeaf.ObjectType, 750, 600);
            var fold = canvas.WindowFrames.Single().FoldLouverList.Single();
            // Clears the selection so that only the drags below decide what is selected.
            model.ClearSelectedObjects();

            // Dragged leftwards right of the window, the rectangle crosses nothing; dragged across the leaves' foot, it takes them.
            canvas.Drag(1750, 1400, 1600, 1300);
            Assert.Empty(model.SelectedObjects);
            // This drag also runs right to left, from x 1600 outside the 1500-wide frame to x 1400
            // inside it, low in the window between y 120 and 70.
            canvas.Drag(1600, 120, 1400, 70);
            Assert.Contains(fold, model.SelectedObjects);
        }

        /// <summary>
        /// Counts non-white pixels on every second column and row, a quarter of the image: a 10 x
        /// 10 picture samples 25 pixels. Both pictures compared are sampled alike, so only the
        /// relative count matters.
        /// </summary>
        private static int InkedPixels(System.Drawing.Bitmap image)
        {
            int count = 0;
            for (int x = 0; x < image.Width; x += 2)
                for (int y = 0; y < image.Height; y += 2)
                    if (image.GetPixel(x, y).ToArgb() != System.Drawing.Color.White.ToArgb()) count++;
            return count;
        }

        [Fact]
        public void TopViewDrawsTheFramesSeenFromAbove()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new ClickCanvas(model);
            canvas.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
            canvas.Draw(Sash.ObjectType, 750, 600);
            // One click at (0, 1300), 100 above the 1200-high frame, places the top view.
            canvas.Draw(TopView.ObjectType, 0, 1300);

            var view = model.ActiveLayer.Objects.OfType<TopView>().Single();
            Assert.Same(canvas.WindowFrames.Single(), view.Frame);
            // The sash's two leaves stand on their tracks above the frame: the picture with the top view has more ink.
            Assert.True(InkedPixels(canvas.ExportWindowImageWithNotTopView(false)) > InkedPixels(canvas.ExportWindowImageWithNotTopView(true)));
        }
    }
}
