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
                Size = new System.Drawing.Size(1800, 1500);
                m_screenResolution = 1;
            }

            public void Click(double x, double y, MouseButtons button = MouseButtons.Left)
            {
                var p = ToScreen(new UnitPoint(x, y));
                var e = new MouseEventArgs(button, 1, (int)p.X, (int)p.Y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }

            public T Field<T>(string name)
            {
                return (T)typeof(DesignCanvas).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            }
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Items(i.DropDownItems)));
        }

        [Fact]
        public void GlassMenuDivisionSplitsTheFrameCell()
        {
            var canvas = new ClickDesignCanvas();
            canvas.CommandSelectDrawTool(Frame.ObjectType);
            canvas.Click(0, 0);
            canvas.Click(1500, 1200);
            canvas.CommandSelectDrawTool(Mullion.ObjectType);
            canvas.Click(700, 500);
            canvas.CommandEscape();
            var frame = canvas.WindowFrames.Single();
            Assert.Equal(1500, frame.FrameWidth);
            Assert.Single(frame.VerticalMullions);

            // A right click on the right cell's glass opens the glass menu; its division item adds a mullion there.
            canvas.Click(1100, 500, MouseButtons.Right);
            var menu = canvas.Field<PopupMenu>("pmGlassMenu");
            Assert.True(menu.Visible);
            var strip = (ContextMenuStrip)typeof(PopupMenuBase).GetField("shown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
            var divide = canvas.Field<BarItem>("bbiDivGlass");
            Items(strip.Items).Single(i => i.Tag == divide).PerformClick();

            Assert.Equal(2, frame.VerticalMullions.Count + frame.HorizontalMullions.Count);
            Assert.Equal(3, canvas.GetDrawObjects<Glass>().Count());
            canvas.Dispose();
        }

        [Fact]
        public void ASashsOpenWayIsSetFromItsRightClickMenu()
        {
            var canvas = new ClickDesignCanvas();
            canvas.CommandSelectDrawTool(Frame.ObjectType);
            canvas.Click(0, 0);
            canvas.Click(1500, 1200);
            canvas.CommandSelectDrawTool(Sash.ObjectType);
            canvas.Click(700, 500);
            canvas.CommandEscape();
            var sash = canvas.WindowFrames.Single().SashList.Single();
            Assert.Equal(2, sash.LeafWindows.Count);

            // The sash's menu shows its open ways by caption; the three-leaf one on two tracks rebuilds the sash.
            canvas.Click(700, 500, MouseButtons.Right);
            var strip = (ContextMenuStrip)typeof(PopupMenuBase).GetField("shown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(canvas.Field<PopupMenu>("pmSashMenu"));
            Items(strip.Items).Single(i => i.Text == "三扇 00_11_20").PerformClick();

            Assert.Equal("ThreeLeaf_00_11_20", sash.SashOpenWay);
            Assert.Equal(new[] { 0, 1, 0 }, sash.LeafWindows.Select(l => l.TrackNo));
            canvas.Dispose();
        }
    }
}
