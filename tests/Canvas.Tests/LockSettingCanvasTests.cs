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

        [Fact]
        public void AClickOnAFoldingScreensLeafWidthFixesIt()
        {
            CydeTo.Program.CurrentUserEntity = new CydeTo.UserEntity { Parameters = new CydeTo.DataTools.ParameterData() };
            var model = new DesignModel();
            var drawing = new ClickCanvas(model);
            drawing.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
            drawing.Draw(FoldScreenLeaf.MenuName, 750, 600);
            var fold = model.ActiveLayer.Objects.OfType<FoldScreenLeaf>().Single();
            using (var canvas = new Canvas.Design.DesignCanvas(null, model) { Size = new Size(1200, 900) })
            using (var image = new Bitmap(1200, 900))
            using (var g = Graphics.FromImage(image))
            {
                // The leaf widths are drawn over the canvas; a click on one edits it, here to 600/2+10.
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { new PaintEventArgs(g, canvas.ClientRectangle) });
                var hotspot = ((IDictionary<RectangleF, ScreenLeaf>)typeof(FoldScreenLeaf).GetField("_dimHotspots", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fold)).First();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var editor = Application.OpenForms.OfType<FoldScreenLeafWidthPropertyEditor>().FirstOrDefault();
                    if (editor == null) return;
                    timer.Stop();
                    editor.Controls.Find("teWidth", true).Single().Text = "600/2+10";
                    ((IButtonControl)editor.Controls.Find("sbOK", true).Single()).PerformClick();
                };
                timer.Start();
                var at = new MouseEventArgs(MouseButtons.Left, 1, (int)(hotspot.Key.X + hotspot.Key.Width / 2), (int)(hotspot.Key.Y + hotspot.Key.Height / 2), 0);
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { at });
                Assert.Equal(310, hotspot.Value.P2.X - hotspot.Value.P1.X, 6);
            }
        }
    }
}
