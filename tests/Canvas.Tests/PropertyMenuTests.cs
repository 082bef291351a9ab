/*
 * Builds frames, mullions, leaves and glass straight onto a CanvasCtrl's model, selects one
 * object, opens its property menu with SetMenu, sets one control found by name, and checks the
 * object once the menu is disposed. Frames start with InitializeFromModel at one corner and close
 * with OnMouseDown at the other, then join the layer; inner parts go in with AddMullion or
 * AddOpening at a point in a cell. The last test works out an arc frame's geometry with no canvas
 * at all.
 */
using System.Linq;
using Canvas.DrawToolMenu;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using Xunit;

// The canvas's draw-tool registry and the current user are shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Canvas.Tests
{
    public class PropertyMenuTests
    {
        [Fact]
        public void MullionMenuSealsTheSelectedMullionToTheFrameEdges()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new CanvasCtrl(null, model);
            var frame = new Frame();
            // The frame spans (0, 0) to (1500, 1200): the first point starts it and the press at
            // the second closes it.
            frame.InitializeFromModel(canvas.CanvasWrapper, new UnitPoint(0, 0), model.ActiveLayer, null);
            frame.OnMouseDown(canvas.CanvasWrapper, new UnitPoint(1500, 1200), null);
            model.AddObject(model.ActiveLayer, frame);
            var mullion = new Mullion();
            mullion.InitializeFromModel(canvas.CanvasWrapper, new UnitPoint(700, 500), model.ActiveLayer, null);
            frame.AddMullion(mullion, new UnitPoint(700, 500));
            model.AddSelectedObject(mullion);
            // Unsealed, the mullion stops at y 60 instead of reaching the frame's bottom edge at
            // 0.
            Assert.Equal(60, mullion.P1.Y);
            // A second selected mullion is reinforced to the bottom; setting the seal leaves each its own.
            var reinforced = new Mullion();
            reinforced.InitializeFromModel(canvas.CanvasWrapper, new UnitPoint(1100, 500), model.ActiveLayer, null);
            frame.AddMullion(reinforced, new UnitPoint(1100, 500));
            reinforced.IsBackerMullionBottom = true;
            model.AddSelectedObject(reinforced);

            var changed = 0;
            using (var menu = new MullionMenu())
            {
                menu.SetMenu(mullion, canvas);
                // The counter is attached after SetMenu, so only changes made by the check box
                // below are counted.
                menu.PropertyChanged += () => changed++;
                // Controls.Find with true searches nested containers too, and Single demands
                // exactly one control of that name and type.
                menu.Controls.Find("ceBilateralSeal", true).OfType<DevExpress.XtraEditors.CheckEdit>().Single().Checked = true;
            }
            Assert.True(mullion.IsBilateralSeal);
            // The first mullion's flag was never set; this shows the second mullion's true flag is
            // not carried over to it.
            Assert.False(mullion.IsBackerMullionBottom);
            // A sealed mullion runs through the frame bars to the outer edges.
            Assert.Equal(0, mullion.P1.Y);
            Assert.Equal(1200, mullion.P2.Y);
            Assert.True(changed > 0);
        }

        [Fact]
        public void DoubleScreenLeafMenuSetsTheTransomsOfBothLeaves()
        {
            // This menu is tested with a user that has a role set, unlike the other tests.
            Program.CurrentUserEntity = new UserEntity { User = new UserData { role = "管理员" }, Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new CanvasCtrl(null, model);
            var frame = new Frame();
            frame.InitializeFromModel(canvas.CanvasWrapper, new UnitPoint(0, 0), model.ActiveLayer, null);
            frame.OnMouseDown(canvas.CanvasWrapper, new UnitPoint(1200, 1500), null);
            model.AddObject(model.ActiveLayer, frame);
            var leaf = new DoubleScreenLeaf();
            leaf.InitializeFromModel(canvas.CanvasWrapper, new UnitPoint(600, 700), model.ActiveLayer, null);
            frame.AddOpening(leaf, new UnitPoint(600, 700));
            model.AddSelectedObject(leaf);

            using (var menu = new DoubleScreenLeafMenu())
            {
                menu.SetMenu(leaf, canvas);
                // Index 2 of the radio group gives two transoms per leaf, as the assertions below
                // expect.
                menu.Controls.Find("rgathwartnum", true).OfType<DevExpress.XtraEditors.RadioGroup>().Single().SelectedIndex = 2;
            }
            // Two transoms split each leaf into three equal parts.
            Assert.All(leaf.ScreenLeafs, l => Assert.Equal(2, l.HorizontalBars.Count));
            var first = leaf.ScreenLeafs[0];
            // The first transom lies a third of the way up: a leaf from y 100 to 1300 would put it
            // at 500, compared to six decimal places.
            Assert.Equal(first.P1.Y + (first.P2.Y - first.P1.Y) / 3, first.HorizontalBars[0].P1.Y, 6);
        }

        [Fact]
        public void FrameMenuAlignsAFrameOnTheFrameBelowIt()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new CanvasCtrl(null, model);
            var bottom = new Frame();
            bottom.SetCorners(new UnitPoint(0, 0), new UnitPoint(2000, 1000));
            var top = new Frame { DockingFrame = bottom };
            // The top frame, 1000 wide, rests on the 2000-wide bottom one at y 1000 and names it
            // as its docking frame.
            top.SetCorners(new UnitPoint(0, 1000), new UnitPoint(1000, 1500));
            model.AddObject(model.ActiveLayer, bottom);
            model.AddObject(model.ActiveLayer, top);

            using (var menu = new FrameMenu())
            {
                menu.SetMenu(top, canvas);
                // A docked frame is offered Left, Right and Centre.
                var align = menu.Controls.Find("rgAlign", true).OfType<DevExpress.XtraEditors.RadioGroup>().Single();
                Assert.Equal(3, align.Properties.Items.Count);
                // Index 1 is Right: the top frame moves so its right edge meets the bottom frame's
                // at 2000, its left then at 2000 - 1000 = 1000.
                align.SelectedIndex = 1;
            }
            Assert.Equal(FrameAlignment.Right, top.FrameAlignment);
            Assert.Equal(1000, top.P1.X);
            Assert.Equal(2000, top.P2.X);
            // Its width is now dimensioned above it.
            Assert.Equal(DimPosition.Top, top.HorizontalDimPos);
        }

        [Fact]
        public void GlassMenuLaysGrilleBarsAcrossTheGlass()
        {
            Program.CurrentUserEntity = new UserEntity { User = new UserData(), Parameters = new ParameterData() };
            var model = new DesignModel();
            var canvas = new CanvasCtrl(null, model);
            var frame = new Frame();
            frame.InitializeFromModel(canvas.CanvasWrapper, new UnitPoint(0, 0), model.ActiveLayer, null);
            frame.OnMouseDown(canvas.CanvasWrapper, new UnitPoint(1200, 1500), null);
            model.AddObject(model.ActiveLayer, frame);
            // A freshly drawn frame holds exactly one glass, here 1200 wide, so its centre is at x
            // 600.
            var glass = frame.GlassList.Single();
            model.AddSelectedObject(glass);

            using (var menu = new GlassMenu())
            {
                menu.SetMenu(glass, canvas);
                // txtBarH sets the count of horizontal bars and txtBarS that of vertical ones, as
                // the assertions after the menu show.
                menu.Controls.Find("txtBarH", true).Single().Text = "2";
                menu.Controls.Find("txtBarS", true).Single().Text = "1";
            }
            Assert.Equal(2, glass.HLatticeBars.Count);
            var vertical = glass.VLatticeBars.Single();
            // One vertical bar halves the glass.
            Assert.Equal(600, vertical.P1.X, 6);
        }

        [Fact]
        public void ArcFrameMeasuresItsArc()
        {
            // From chord c = 1000 and rise h = 500 the radius is (c²/4 + h²) / 2h = (250000 +
            // 250000) / 1000 = 500, so the centre sits on the top edge at y 1500.
            var frame = new FrameArc { ArcHeight = 500 };
            frame.SetCorners(new UnitPoint(0, 0), new UnitPoint(1000, 1500));
            // A half circle over a 1000 wide frame: radius 500, centre on the top edge.
            Assert.Equal(500, frame.Radius);
            Assert.Equal(1500, frame.Center.Y);
            // Arc length is the radius times the swept angle; a half circle sweeps π, giving 500π.
            Assert.Equal(500 * System.Math.PI, frame.ArcLength, 6);
        }
    }
}
