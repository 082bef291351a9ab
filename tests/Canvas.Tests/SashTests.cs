using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo.DataTools;
using Xunit;

namespace Canvas.Tests
{
    // A sliding sash (two leaves on tracks 1 and 0) in the right cell of a frame 1500 x 1200 split at x = 700.
    public class SashTests
    {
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

        [Fact]
        public void TheBillWorksOutEachLeafOfTheSashOnItsTrackInTheOrdersColour()
        {
            var model = new DesignModel();
            var canvas = new ClickCanvas(model);
            canvas.CommandSelectDrawTool(Frame.ObjectType);
            canvas.Click(0, 0);
            canvas.Click(1500, 1200);
            canvas.CommandSelectDrawTool(Mullion.ObjectType);
            canvas.Click(700, 500);
            canvas.CommandSelectDrawTool(Sash.ObjectType);
            canvas.Click(1100, 500);
            canvas.CommandEscape();
            var frame = model.WindowFrames.Single();
            var sash = frame.SashList.Single();
            sash.Leafs.SelectMany(l => l.Bars).ToList().ForEach(b => b.ProfileData = new ProfileData());

            frame.CalcColor(new OrderInfoControlData { color = "白", innerColor = "灰", outterColor = "黑" });
            Assert.All(sash.Leafs.SelectMany(l => l.Bars), b => Assert.Equal("灰", b.ProfileData.color));

            var worked = new List<string>();
            frame.CalcAuxBar(new Compiler(), (bar, c) =>
            {
                if (bar.Owner is Leaf) worked.Add(c.Retrieve("来源") + " " + c.Retrieve("轨道位置"));
            });
            Assert.Equal(Enumerable.Repeat("推拉 2", 4).Concat(Enumerable.Repeat("推拉 1", 4)), worked);
        }
    }
}
