using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using Canvas.LockSettingTool;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using Xunit;

namespace Canvas.Tests
{
    public class LockSettingCanvasTests
    {
        [Fact]
        public void SashSettingDrawsTwoLockPointsForEachLeaf()
        {
            var setting = new SashSetting();
            // Two glass leaves on tracks 1 and 0, and a screen on track 2 lined up with the first.
            setting.SetSashOpenWay("TwoLeaf_01_10_220", null);
            Assert.Equal(6, setting.SashLockModels.Count);
            Assert.Equal(LeafFillType.Screen, setting.SashLockModels[4].LeafFillType);
            // The outer sides of the end leaves sit on the frame; the meeting sides overlap.
            Assert.Equal(new[] { 0, 1, 1, 0 }, setting.SashLockModels.Take(4).Select(m => (int)m.LockAndHandlePosition));

            var model = new DataModel();
            model.AddObject(model.ActiveLayer, setting);
            using (var canvas = new SashSettingCanvas(null, model) { Size = new Size(800, 400) })
            using (var image = canvas.ExportWindowImageWithNotTopView(true))
            {
                var red = Enumerable.Range(0, image.Width).SelectMany(x => Enumerable.Range(0, image.Height).Select(y => image.GetPixel(x, y)))
                    .Count(c => c.R > 200 && c.G < 80 && c.B < 80);
                Assert.True(red > 0);
            }
        }
    }
}
