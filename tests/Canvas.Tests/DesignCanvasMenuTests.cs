/*
 * Tests that drive the design canvas the way a user does: a subclass turns millimetre points into
 * mouse clicks, draws a frame with one opening, then right-clicks to open the canvas's popup
 * menus. Menus and dialogs are reached through private fields by reflection. A popup's displayed
 * strip is flattened by Items, and the entry whose Tag is the wanted BarItem, or whose caption
 * matches, is clicked. Dialogs that open modally are answered by WinForms timers, whose ticks run
 * inside the dialog's own message loop while the click that opened it is still blocked. Several
 * tests first set the static Program.CurrentUserEntity, which the canvas code reads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Canvas.Design;
using Canvas.MyDrawTools;
using DevExpress.XtraBars;
using Xunit;

namespace Canvas.Tests
{
    public class DesignCanvasMenuTests
    {
        // The design canvas at one pixel per millimetre, clicked through its own mouse handling.
        private class ClickDesignCanvas : DesignCanvas
        {
            public ClickDesignCanvas() : base(null, new DesignModel())
            {
                // Large enough to hold a 1500 × 1200 frame with room around it, and the same size
                // the folding-screen test paints into.
                Size = new System.Drawing.Size(1800, 1500);
                m_screenResolution = 1;
            }

            /// <summary>
            /// The unit point goes through ToScreen and is truncated to whole pixels. Down and up
            /// are sent with the same arguments, so the canvas sees a click and not a drag.
            /// </summary>
            public void Click(double x, double y, MouseButtons button = MouseButtons.Left)
            {
                var p = ToScreen(new UnitPoint(x, y));
                var e = new MouseEventArgs(button, 1, (int)p.X, (int)p.Y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }

            // A frame of 1500 (or width) × 1200 drawn from the origin, and an opening drawn into it where clicked.
            public static ClickDesignCanvas WindowWith(string opening, double x, double y, double width = 1500)
            {
                // The first two clicks are opposite corners of the frame. The opening lands in
                // whichever cell holds (x, y). Escape leaves the draw tool, so the caller's next
                // clicks reach the menus.
                var canvas = new ClickDesignCanvas();
                canvas.CommandSelectDrawTool(Frame.ObjectType);
                canvas.Click(0, 0);
                canvas.Click(width, 1200);
                canvas.CommandSelectDrawTool(opening);
                canvas.Click(x, y);
                canvas.CommandEscape();
                return canvas;
            }

            /// <summary>
            /// Looked up on DesignCanvas itself, because GetField on the derived type does not
            /// return a base class's private fields. A misspelt name gives a null FieldInfo, and
            /// GetValue then throws.
            /// </summary>
            public T Field<T>(string name)
            {
                return (T)typeof(DesignCanvas).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            }
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            // Depth first: each menu item is followed by everything under it. Entries that are not
            // ToolStripMenuItem, such as separators, are dropped together with anything beneath
            // them.
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Items(i.DropDownItems)));
        }

        [Fact]
        public void GlassMenuDivisionSplitsTheFrameCell()
        {
            var canvas = ClickDesignCanvas.WindowWith(Mullion.ObjectType, 700, 500);
            var frame = canvas.WindowFrames.Single();
            Assert.Equal(1500, frame.FrameWidth);
            Assert.Single(frame.VerticalMullions);

            // A right click on the right cell's glass opens the glass menu; its division item adds a mullion there.
            canvas.Click(1100, 500, MouseButtons.Right);
            var menu = canvas.Field<PopupMenu>("pmGlassMenu");
            Assert.True(menu.Visible);
            // The strip the popup actually displayed. Its items carry their BarItem in Tag, which
            // is how the test tells them apart.
            var strip = (ContextMenuStrip)typeof(PopupMenuBase).GetField("shown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
            var divide = canvas.Field<BarItem>("bbiDivGlass");
            Items(strip.Items).Single(i => i.Tag == divide).PerformClick();

            // One vertical mullion was drawn, so a total of two means the division added exactly
            // one, in either direction.
            Assert.Equal(2, frame.VerticalMullions.Count + frame.HorizontalMullions.Count);
            // The left cell's glass plus the right cell split in two.
            Assert.Equal(3, canvas.GetDrawObjects<Glass>().Count());
            canvas.Dispose();
        }

        [Fact]
        public void ASashsOpenWayIsSetFromItsRightClickMenu()
        {
            var canvas = ClickDesignCanvas.WindowWith(Sash.ObjectType, 700, 500);
            var sash = canvas.WindowFrames.Single().SashList.Single();
            // Drawn with no mullion, the sash fills the frame and starts with two leaves.
            Assert.Equal(2, sash.LeafWindows.Count);

            // The sash's menu shows its open ways by caption; the three-leaf one on two tracks rebuilds the sash.
            ClickSashMenu(canvas, i => i.Text == "三扇 00_11_20");

            Assert.Equal("ThreeLeaf_00_11_20", sash.SashOpenWay);
            // These are the second digits of the caption's pairs 00, 11 and 20.
            Assert.Equal(new[] { 0, 1, 0 }, sash.LeafWindows.Select(l => l.TrackNo));

            // Found by Tag rather than caption; the field's name ends in the same open way that
            // the assertion below expects.
            var fourLeaves = canvas.Field<BarItem>("bbi_FourLeaf_01_10_21_30");
            ClickSashMenu(canvas, i => i.Tag == fourLeaves);

            Assert.Equal("FourLeaf_01_10_21_30", sash.SashOpenWay);
            Assert.Equal(4, sash.LeafWindows.Count);
            canvas.Dispose();
        }

        [Fact]
        public void TheTopViewDrawsAScreenLeafNarrowerThanOneStepOfItsZigzag()
        {
            CydeTo.Program.CurrentUserEntity = new CydeTo.UserEntity { Parameters = new CydeTo.DataTools.ParameterData() };
            // A frame only 200 wide, so the sash is clicked at x = 100, and the menu is opened at
            // 100 too, because the default 700 lies outside it.
            var canvas = ClickDesignCanvas.WindowWith(Sash.ObjectType, 100, 500, 200);
            ClickSashMenu(canvas, i => i.Text == "两扇 01_10_220", 100);
            // Checks the precondition named in the test: the screen leaf must be narrower than 80.
            Assert.True(canvas.WindowFrames.Single().SashList.Single().ScreenLeafs.Single().TotalWidth < 80);

            canvas.CommandSelectDrawTool(TopView.ObjectType);
            // Placed at y = 1300, below the frame's top edge at 1200.
            canvas.Click(0, 1300);
            canvas.CommandEscape();
            // The assertion is only that the export returns a picture and does not throw while
            // drawing the narrow leaf.
            Assert.NotNull(canvas.ExportWindowImageWithNotTopView(false));
            canvas.Dispose();
        }

        [Fact]
        public void AFoldScreenLeafsWidthTypedOnItsLabelIsDrawnAgain()
        {
            CydeTo.Program.CurrentUserEntity = new CydeTo.UserEntity { Parameters = new CydeTo.DataTools.ParameterData() };
            var canvas = ClickDesignCanvas.WindowWith(FoldScreenLeaf.ObjectType, 750, 600);
            var fold = canvas.WindowFrames.Single().FoldScreenLeafList.Single();
            var redrawn = 0;
            // Counts content changes, so the test can see that the width edit redrew the layer.
            canvas.Model.ActiveLayer.ContentChanged += l => redrawn++;
            // The canvas draws the leaves' width labels; a click on the right one's opens its width editor, where 600/2+10 is typed.
            using (var picture = new System.Drawing.Bitmap(1800, 1500))
            using (var graphics = System.Drawing.Graphics.FromImage(picture))
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { new PaintEventArgs(graphics, new System.Drawing.Rectangle(0, 0, 1800, 1500)) });
            // _dimHotspots is filled while painting, which is why OnPaint is invoked above through
            // reflection (it is protected on Control). Keys are label rectangles in screen pixels;
            // values are the leaves they measure.
            var label = ((Dictionary<System.Drawing.RectangleF, ScreenLeaf>)typeof(FoldScreenLeaf).GetField("_dimHotspots", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fold)).Last();
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var editor = Application.OpenForms.OfType<Canvas.UiTools.FoldScreenLeafWidthPropertyEditor>().FirstOrDefault();
                if (editor == null) return;
                // Stopped before acting, so a later tick cannot type and confirm a second time.
                answer.Stop();
                // 600/2+10 comes to 310, the width asserted once the click returns.
                editor.Controls.Find("teWidth", true).Single().Text = "600/2+10";
                typeof(Canvas.UiTools.FoldScreenLeafWidthPropertyEditor).GetMethod("sbOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
            };
            answer.Start();
            // Click takes units, so the label's centre is converted back from screen pixels.
            var at = canvas.ToUnit(new System.Drawing.PointF(label.Key.X + label.Key.Width / 2, label.Key.Y + label.Key.Height / 2));
            canvas.Click(at.X, at.Y);
            answer.Dispose();
            // The last argument is precision: the values must agree when rounded to one decimal
            // place.
            Assert.Equal(310, label.Value.ActualWidth, 1);
            Assert.True(redrawn > 0);
            canvas.Dispose();
        }

        [Fact]
        public void AFoldLouverLeafGivenOneLeafMoreKeepsItsLeavesInOrderAndTheHandleWhereTheSidesMeet()
        {
            CydeTo.Program.CurrentUserEntity = new CydeTo.UserEntity { Parameters = new CydeTo.DataTools.ParameterData() };
            var canvas = ClickDesignCanvas.WindowWith(FoldLouverLeaf.ObjectType, 750, 600);
            var fold = canvas.WindowFrames.Single().FoldLouverList.Single();
            // A snapshot of the three left leaves, taken before the edit, to check their order
            // afterwards.
            var left = fold.LeftLeafs.ToList();
            // The leaf's menu opens its properties, where the left side is given a fourth leaf.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var editor = Application.OpenForms.OfType<Canvas.UiTools.FrameUi.FoldLeafPropertyEditor>().FirstOrDefault();
                if (editor == null) return;
                answer.Stop();
                ((Control)editor.GetType().GetField("teLeftCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor)).Text = "4";
                editor.Confirm();
            };
            answer.Start();
            // The same point the leaf was drawn at, so the fold louver's own menu opens.
            canvas.Click(750, 600, MouseButtons.Right);
            var strip = (ContextMenuStrip)typeof(PopupMenuBase).GetField("shown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(canvas.Field<PopupMenu>("pmFoldLouverMenu"));
            Items(strip.Items).Single(i => i.Tag == canvas.Field<BarItem>("bbiFoldLouverProperties")).PerformClick();
            answer.Dispose();

            // The three leaves keep their order, left to right, and the leaf where the two sides meet keeps the handle.
            Assert.Equal(4, fold.LeftLeafs.Count);
            // Sorted left to right and filtered to the original leaves, they must come in their
            // old order, wherever the fourth one was inserted.
            Assert.Equal(left, fold.LeftLeafs.OrderBy(l => l.P1.X).Where(left.Contains));
            // The rightmost left leaf, next to the right side, keeps its handle.
            Assert.False(fold.LeftLeafs.OrderBy(l => l.P1.X).Last().HideHandle);
            canvas.Dispose();
        }

        // Opens the sash's setting from its menu, where a click across the grille designer draws a bar (at the angle
        // asked, 0); then, the dialog still open, whileOpen runs and OK keeps what it holds.
        private static void DrawAGrilleBarInTheSashSetting(ClickDesignCanvas canvas, System.Action<Canvas.UiTools.SashApplyDlg> whileOpen)
        {
            // This timer is never stopped inside its handler, so it confirms every bar angle
            // dialog until it is disposed at the end.
            var angleAnswer = new Timer { Interval = 100 };
            angleAnswer.Tick += (s, e) =>
            {
                var angle = Application.OpenForms.OfType<GridDesign.BarUi.BarNormalPropertyDlg>().FirstOrDefault();
                if (angle == null) return;
                ((Control)angle.GetType().GetField("teAngle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(angle)).Text = "0";
                angle.Confirm();
            };
            var answer = new Timer { Interval = 100 };
            // The first tick that finds the setting dialog draws the bar; this flag sends every
            // later tick to the branch that runs whileOpen and presses OK.
            bool drawn = false;
            answer.Tick += (s, e) =>
            {
                var setting = Application.OpenForms.OfType<Canvas.UiTools.SashApplyDlg>().FirstOrDefault();
                if (setting != null && !drawn)
                {
                    drawn = true;
                    var designer = (CanvasCtrl)typeof(Canvas.UiTools.SashApplyDlg).GetField("m_canvas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(setting);
                    var grille = designer.Model.ActiveLayer.Objects.OfType<GridCanvas.GridFrame>().Single();
                    // The midpoint of the grille frame's corners, so the click falls inside the
                    // grille designer whatever its size.
                    var p = designer.ToScreen(new UnitPoint((grille.P1.X + grille.P2.X) / 2, (grille.P1.Y + grille.P2.Y) / 2));
                    var click = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
                    // Invoking Control's protected method on the designer dispatches virtually to
                    // the designer's own override.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(designer, new object[] { click });
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(designer, new object[] { click });
                }
                else if (setting != null)
                {
                    answer.Stop();
                    whileOpen(setting);
                    // Both event arguments are passed as null, so sbOK_Click runs without a real
                    // button event.
                    typeof(Canvas.UiTools.SashApplyDlg).GetMethod("sbOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setting, new object[] { null, null });
                }
            };
            angleAnswer.Start();
            answer.Start();
            // Uses ClickSashMenu's default x of 700.
            ClickSashMenu(canvas, i => i.Tag == canvas.Field<BarItem>("bbiSashSetting"));
            answer.Dispose();
            angleAnswer.Dispose();
        }

        private static void ClickSashMenu(ClickDesignCanvas canvas, System.Func<ToolStripMenuItem, bool> pick, double x = 700)
        {
            // The right click at (x, 500) selects the sash and opens its menu. Single throws
            // unless exactly one item matches pick.
            canvas.Click(x, 500, MouseButtons.Right);
            var strip = (ContextMenuStrip)typeof(PopupMenuBase).GetField("shown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(canvas.Field<PopupMenu>("pmSashMenu"));
            Items(strip.Items).Single(pick).PerformClick();
        }

        [Fact]
        public void AGrilleOverAThreeLeafSashStaysWhenItTakesTwoLeavesAndTheSettingNumbersTheLeavesAsTheBill()
        {
            CydeTo.Program.CurrentUserEntity = new CydeTo.UserEntity { Parameters = new CydeTo.DataTools.ParameterData() };
            // Two identical 1450-wide windows: only the first gets a grille, and the second is the
            // picture to compare against.
            var canvas = ClickDesignCanvas.WindowWith(Sash.ObjectType, 700, 500, 1450);
            var plain = ClickDesignCanvas.WindowWith(Sash.ObjectType, 700, 500, 1450);
            foreach (var window in new[] { canvas, plain })
                ClickSashMenu(window, i => i.Text == "三扇 01_10_21_320");
            var marks = new List<string>();
            // Reads the dialog's private list of the leaves it shows, taking the mark of each
            // leaf's one glass, in the dialog's order.
            DrawAGrilleBarInTheSashSetting(canvas, setting => marks.AddRange(((List<LeafWindow>)typeof(Canvas.UiTools.SashApplyDlg).GetField("currentLeafWindows", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(setting)).Select(l => l.Glasses.Single().Mark)));
            // Each leaf in the setting bears the number that the bill gives its glass.
            Assert.Equal(new[] { "LF1", "LF2", "LF3" }, marks);
            // The frame's leaf glasses carry the same marks in the same order.
            Assert.Equal(marks, canvas.WindowFrames.Single().LeafGlassList.Select(g => g.Mark));

            // Two leaves in place of three: the bar still lies across them, where the same window with no grille shows none. (At
            // this width the three leaves, laid out by adding widths and overlaps, end a rounding step past the sash's edge.)
            foreach (var window in new[] { canvas, plain })
            {
                ClickSashMenu(window, i => i.Text == "两扇 10_20");
                // Selection is cleared in both windows alike, so the two pictures differ only in
                // what they contain.
                window.Model.ClearSelectedObjects();
            }
            var grilled = canvas.ExportWindowImageWithNotTopView(true);
            var bare = plain.ExportWindowImageWithNotTopView(true);
            Assert.Equal(2, canvas.GetDrawObjects<Sash>().Single().LeafWindows.Count);
            // Each index maps to x = i % width and y = i / width. At least one pixel must differ,
            // showing the bar is still drawn.
            Assert.Contains(Enumerable.Range(0, bare.Width * bare.Height), i => bare.GetPixel(i % bare.Width, i / bare.Width) != grilled.GetPixel(i % bare.Width, i / bare.Width));
            canvas.Dispose();
            plain.Dispose();
        }

        [Fact]
        public void AGrilleDrawnInTheSashSettingIsDrawnOnTheSashAndSavedWithItsFrame()
        {
            CydeTo.Program.CurrentUserEntity = new CydeTo.UserEntity { Parameters = new CydeTo.DataTools.ParameterData() };
            var canvas = ClickDesignCanvas.WindowWith(Sash.ObjectType, 700, 500);
            var frame = canvas.WindowFrames.Single();
            // Selection is cleared before each export, so that the before and after pictures are
            // taken in the same state.
            canvas.Model.ClearSelectedObjects();
            var before = canvas.ExportWindowImageWithNotTopView(true);

            // The sash menu's setting dialog: a bar drawn across the grille designer, leaf 1 made active, and OK.
            DrawAGrilleBarInTheSashSetting(canvas, setting => ((DevExpress.XtraEditors.CheckEdit)setting.Controls.Find("leafck1", true).Single()).Checked = true);

            Assert.Single(frame.GridFrame.AllBars);
            // The sash's picture changed: the bar lies across its leaves.
            canvas.Model.ClearSelectedObjects();
            var after = canvas.ExportWindowImageWithNotTopView(true);
            Assert.Contains(Enumerable.Range(0, before.Width * before.Height), i => before.GetPixel(i % before.Width, i / before.Width) != after.GetPixel(i % before.Width, i / before.Width));
            // Saved and opened again as a template, the sash shows the grille as it did, and leaf 1 is its active one.
            var loaded = new ClickDesignCanvas();
            // A fresh canvas opens the serialized model as a template.
            loaded.ImportFrame(canvas.Model.SerializeModel());
            var reopened = loaded.ExportWindowImageWithNotTopView(true);
            // Not a single pixel may differ between the picture after the edit and the reopened
            // one.
            Assert.DoesNotContain(Enumerable.Range(0, after.Width * after.Height), i => after.GetPixel(i % after.Width, i / after.Width) != reopened.GetPixel(i % after.Width, i / after.Width));
            Assert.Equal(frame.GridFrame.AllBars.Single().P1.Y, loaded.WindowFrames.Single().GridFrame.AllBars.Single().P1.Y);
            // Only the first of the two leaves comes back active.
            Assert.Equal(new[] { true, false }, loaded.GetDrawObjects<Sash>().Single().LeafWindows.Select(l => l.Active));
            canvas.Dispose();
            loaded.Dispose();
        }
    }
}
