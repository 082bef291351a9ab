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
        // A canvas at one pixel per millimetre whose clicks go through the control's own mouse handling.
        private class ClickCanvas : CanvasCtrl
        {
            public ClickCanvas(DesignModel model) : base(null, model)
            {
                Size = new System.Drawing.Size(1800, 1500);
                m_screenResolution = 1;
            }

            public void Draw(string tool, params double[] xy)
            {
                CommandSelectDrawTool(tool);
                for (int i = 0; i < xy.Length; i += 2)
                {
                    var p = ToScreen(new UnitPoint(xy[i], xy[i + 1]));
                    var e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
                    OnMouseDown(e);
                    OnMouseUp(e);
                }
                CommandEscape();
            }
        }

        [Fact]
        public void FoldLouverLeafInAFrameDrawsAndLoadsAgain()
        {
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
            loaded.DeserializeModel(model.SerializeModel());
            Frame.InitFrames(null, loaded.ActiveLayer);
            var again = loaded.ActiveLayer.WindowFrames.Single().FoldLouverList.Single();
            Assert.Equal(fold.LouverWindows.Select(l => l.P1.X), again.LouverWindows.Select(l => l.P1.X));
        }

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
            canvas.Draw(TopView.ObjectType, 0, 1300);

            var view = model.ActiveLayer.Objects.OfType<TopView>().Single();
            Assert.Same(canvas.WindowFrames.Single(), view.Frame);
            // The sash's two leaves stand on their tracks above the frame: the picture with the top view has more ink.
            Assert.True(InkedPixels(canvas.ExportWindowImageWithNotTopView(false)) > InkedPixels(canvas.ExportWindowImageWithNotTopView(true)));
        }
    }
}
