using System.Linq;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using Xunit;

namespace Canvas.Tests
{
    public class DesignCanvasTests
    {
        // A canvas at one pixel per millimetre whose clicks go through the control's own mouse handling.
        private class ClickCanvas : CanvasCtrl
        {
            public ClickCanvas(DesignModel model) : base(null, model)
            {
                Size = new System.Drawing.Size(1800, 1500);
                m_screenResolution = 1;
            }

            public void Click(double x, double y)
            {
                var p = ToScreen(new UnitPoint(x, y));
                var e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        private static ClickCanvas DrawFrameWithMullion(DesignModel model)
        {
            var canvas = new ClickCanvas(model);
            canvas.CommandSelectDrawTool(Frame.ObjectType);
            canvas.Click(0, 0);
            canvas.Click(1500, 1200);
            canvas.CommandSelectDrawTool(Mullion.ObjectType);
            canvas.Click(700, 500);
            return canvas;
        }

        [Fact]
        public void MullionSplitsTheFrameGlassInTwo()
        {
            var canvas = DrawFrameWithMullion(new DesignModel());

            var frame = canvas.WindowFrames.Single();
            Assert.Equal(1500, frame.FrameWidth);
            Assert.Single(frame.VerticalMullions);
            var glasses = canvas.GetDrawObjects<Glass>().OrderBy(g => g.P1.X).ToList();
            Assert.Equal(2, glasses.Count);
            // Frame bars are 60 wide and the mullion 80, centred at x = 700.
            Assert.Equal(660 - 60, glasses[0].ActualWidth);
            Assert.Equal(1440 - 740, glasses[1].ActualWidth);
            Assert.All(glasses, g => Assert.Equal(1200 - 120, g.ActualHeight));
        }

        [Fact]
        public void SavedDesignLoadsToTheSameFrames()
        {
            var model = new DesignModel();
            DrawFrameWithMullion(model);

            var loaded = new DesignModel();
            loaded.DeserializeModel(model.SerializeModel());
            Frame.InitFrames(null, loaded.ActiveLayer);

            var frame = loaded.ActiveLayer.WindowFrames.Single();
            Assert.Equal(1200, frame.FrameHeight);
            Assert.Equal(700, frame.Mullions.Single().P1.X);
            Assert.Equal(new[] { 600.0, 700.0 }, frame.GlassList.Select(g => g.ActualWidth).OrderBy(w => w));
        }
    }
}
