/*
 * Covers three joins. The grille designer (CanvasDesign on a ModelDesign) divides a frame into
 * panes, and a crossing node breaks one bar around the other. A template imported onto a canvas
 * that already holds a frame joins it through a couple once the frame dialog is confirmed. The
 * sash setting dialog marks the leaf checked in it as the sash's active leaf. Dialogs that block
 * the calling code are answered by WinForms timers that tick on the dialog's message loop.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Canvas.Design;
using Canvas.GridDesign;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using Canvas.UiTools.FrameUi;
using CydeTo;
using CydeTo.DataTools;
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
            // AddFrameQuick gives the 1000 × 2000 frame that the grid is laid into.
            canvas.AddFrameQuick();
            canvas.CreateFrameGrid(2, 3);
            var frame = canvas.MainGridFrame;
            // A 1000 x 2000 frame in 2 rows and 3 columns: bars 20 wide between the panes.
            Assert.Equal(3, frame.AllBars.Count);
            Assert.Equal(6, frame.AllGlasses.Count);
            // A corner pane's width is a third of 1000 less half a 20-wide bar, 333.33 − 10; the
            // assertion checks to six decimal places.
            Assert.Equal(1000.0 / 3 - 10, frame.FindGlass(0, 0).TotalWidth, 6);
            // Each row is 2000 / 2 = 1000 high, less half the horizontal bar.
            Assert.Equal(1000 - 10, frame.FindGlass(1, 1).TotalHeight, 6);

            // CheckCrossPoint adds one node wherever a vertical bar meets the horizontal one, so
            // two here.
            canvas.CheckCrossPoint();
            var crosses = model.ActiveLayer.Objects.OfType<CrossPoint>().ToList();
            Assert.Equal(2, crosses.Count);

            // The node lets the horizontal bar through: the vertical bar is cut around it, in two.
            var node = crosses.First(c => c.VBar.X < 500);
            // The node picked is on the left vertical bar, near x = 333; the other is near x =
            // 667.
            node.ThroughDir = GridCanvas.MyDrawTools.BarDirType.Horizontal;
            node.RunBreak(model);
            canvas.CheckCrossPoint();
            // The cut vertical bar becomes two pieces, so 3 bars become 4.
            Assert.Equal(4, frame.AllBars.Count);
            var pieces = frame.AllBars.Where(b => b.IsVertical() && b.X < 500).OrderBy(b => b.P1.Y).ToList();
            // The lower piece stops at the horizontal bar's edge, 1000 − 10 = 990, and the upper
            // one runs on to the frame's top at 2000.
            Assert.Equal(new[] { 990.0, 2000.0 }, pieces.Select(b => b.P2.Y));
            // After the break only the right vertical bar still crosses the horizontal one.
            Assert.Single(model.ActiveLayer.Objects.OfType<CrossPoint>());
        }

        [Fact]
        public void ImportFrameJoinsTheTemplateBesideTheSelectedFrame()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var template = new DesignModel();
            var drawing = new DrawCanvas(template);
            drawing.Draw(Frame.ObjectType, 0, 0, 1000, 1200);
            drawing.Draw(Mullion.ObjectType, 500, 600);
            var canvas = new DesignCanvas(null, new DesignModel());
            // On an empty canvas the import needs no dialog, and the template becomes the base
            // frame at its own size.
            canvas.ImportFrame(template.SerializeModel());
            var baseFrame = canvas.WindowFrames.Single();
            Assert.Equal(1000, baseFrame.FrameWidth);

            // With a frame on the canvas the join dialog opens; confirmed as it stands, the template
            // joins on the base frame's left side through a couple, its mullion moving with it.
            var timer = new Timer { Interval = 50 };
            // The null check lets ticks pass until the frame dialog is open; it is then confirmed
            // as it stands.
            timer.Tick += (s, e) => Application.OpenForms.OfType<FramePropertyDlg>().FirstOrDefault()?.Confirm();
            timer.Start();
            canvas.ImportFrame(template.SerializeModel());
            timer.Stop();
            var joined = canvas.WindowFrames.Single(f => f != baseFrame);
            var couple = canvas.GetDrawObjects<Couple>().Single();
            // The joined frame ends at −BarWidth, so the couple fills the gap between it and the
            // base frame's left edge at 0.
            Assert.Equal(-couple.BarWidth, joined.P2.X);
            Assert.Same(joined, couple.LeftFrame);
            Assert.Same(baseFrame, couple.RightFrame);
            // The couple's P1 is its centre line, halfway across that gap.
            Assert.Equal(-couple.BarWidth / 2, couple.P1.X);
            // The template's mullion moves with its frame: the frame now spans −1000 − BarWidth to
            // −BarWidth, so its mullion at 500 lands at 500 − 1000 − BarWidth.
            Assert.Equal(500 - 1000 - couple.BarWidth, canvas.GetDrawObjects<Mullion>().Single(m => m.DockingFrame == joined).P1.X);
        }

        [Fact]
        public void SashSettingMarksTheLeafCheckedActive()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var model = new DesignModel();
            var drawing = new DrawCanvas(model);
            drawing.Draw(Frame.ObjectType, 0, 0, 1500, 1200);
            drawing.Draw(Sash.ObjectType, 750, 600);
            var canvas = new DesignCanvas(null, model);
            var sash = canvas.GetDrawObjects<Sash>().Single();
            // Selecting the sash is what the setting menu item acts on.
            model.AddSelectedObject(sash);

            // The sash menu's setting opens the active-leaf dialog; the second leaf checked there and
            // confirmed becomes the sash's first active leaf.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<SashApplyDlg>().FirstOrDefault();
                // Ticks pass until the dialog is open; stopping the timer keeps it from answering
                // twice.
                if (dlg == null) return;
                timer.Stop();
                // Find searches nested controls; the Concat puts the check box first and the OK
                // button second.
                var controls = dlg.Controls.Find("leafck2", true).Concat(dlg.Controls.Find("sbOK", true)).ToList();
                ((DevExpress.XtraEditors.CheckEdit)controls[0]).Checked = true;
                ((DevExpress.XtraEditors.SimpleButton)controls[1]).PerformClick();
            };
            timer.Start();
            var item = typeof(DesignCanvas).GetField("bbiSashSetting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(canvas);
            // The protected BarItem.OnClick is invoked by reflection in place of a menu click,
            // with a null link.
            typeof(DevExpress.XtraBars.BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { null });
            Assert.Equal(new[] { false, true }, sash.LeafWindows.Select(l => l.Active));
            // The leaf checked second gets active number 1, as the first active leaf.
            Assert.Equal(1, sash.LeafWindows[1].ActiveNumber);
        }

        // A canvas that takes its drawing clicks in design units.
        private class DrawCanvas : CanvasCtrl
        {
            public DrawCanvas(DesignModel model) : base(null, model)
            {
            }

            /// <summary>
            /// The numbers are read as x, y pairs, one mouse-down per point: Draw(tool, 0, 0, 1500,
            /// 1200) gives two points. An odd count reads past the end of the array.
            /// </summary>
            public void Draw(string tool, params double[] xy)
            {
                CommandSelectDrawTool(tool);
                for (int i = 0; i < xy.Length; i += 2)
                    HandleMouseDownWhenDrawing(new UnitPoint(xy[i], xy[i + 1]), null);
                // Escape ends the tool after its points, so the next Draw starts afresh.
                CommandEscape();
            }
        }
    }
}
