/*
 * Models a rectangular window frame drawn with two clicks and divided by mullions into cells, each
 * cell holding either a glass pane or an opening such as a leaf, sash or double leaf. The frame
 * owns three lists: Mullions, m_glasses and m_openings. Every change to the division goes through
 * FindClosedFromAnyPoint and Cells, which locate cells by their nearest bars. RefreshGlass then
 * drops stale panes, fills new cells and renumbers the panes FF1, FF2 … Moving or resizing
 * recomputes the frame bars with CalcBars, then regrows mullions before glass and openings; after
 * loading, InitFrames reattaches couples and children by Guid, and FrameNodePoint drags one corner
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas.DrawTools;
using CydeTo.DataTools;
using ProtoBuf;
using CydeTo.Extensions;
using GridCanvas;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 窗框：画两点成框，框内由中梃分格，每格一块玻璃
    /// </summary>
    [ProtoContract]
    public partial class Frame : ClosedObjectBase, IAcceptMullion
    {
        /// <summary>
        /// The same type key is returned as Id by every frame, so Id never tells two frames apart;
        /// Guid does.
        /// </summary>
        public static string ObjectType
        {
            get { return "frame"; }
        }

        /// <summary>
        /// Each new frame gets a fresh Guid in format "N" (32 hex digits, no hyphens), which
        /// InitFrames matches against the stored frame ids of couples, mullions and panes; the bar
        /// width defaults to 60.
        /// </summary>
        public Frame()
        {
            Guid = System.Guid.NewGuid().ToString("N");
            FrameBarWidth = 60;
        }

        [ProtoMember(1)]
        public string Guid { get; set; }

        /// <summary>
        /// OnMouseDown refuses a frame that is not wider and taller than twice this width, and
        /// FrameNodePoint keeps it at least twice this plus 10.
        /// </summary>
        [ProtoMember(2)]
        public double FrameBarWidth { get; set; }

        /// <summary>
        /// Kept in the order of addition, because a mullion's cell may be bounded by mullions added
        /// before it; RemoveMullion and InitFrames rely on that order.
        /// </summary>
        public List<Mullion> Mullions { get; } = new List<Mullion>();

        /// <summary>
        /// 框里的全部玻璃：格子里的(FF1 …)，然后是扇里的(LF1 …)
        /// </summary>
        public List<Glass> GlassList
        {
            // A new list is built on every read, so adding to or removing from it leaves the frame
            // unchanged.
            get { return m_glasses.Concat(LeafGlassList).ToList(); }
        }

        /// <summary>
        /// 框里玻扇的玻璃
        /// </summary>
        public List<Glass> LeafGlassList
        {
            get { return AllLeafWindows.SelectMany(l => l.Glasses).ToList(); }
        }

        /// <summary>
        /// 框里的全部玻扇：直接装在格子里的和扇组(推拉扇、对开扇 …)里的
        /// </summary>
        public List<LeafWindow> AllLeafWindows
        {
            // An opening that is itself a LeafWindow contributes itself; one implementing
            // IHasLeafWindows contributes its LeafWindows, or nothing when that is null; any other
            // opening contributes nothing.
            get { return m_openings.SelectMany(o => o is LeafWindow ? new List<LeafWindow> { (LeafWindow)o } : (o as IHasLeafWindows)?.LeafWindows ?? new List<LeafWindow>()).ToList(); }
        }

        /// <summary>
        /// 装在框格里的玻璃
        /// </summary>
        private readonly List<Glass> m_glasses = new List<Glass>();

        /// <summary>
        /// 装在框格里、代替玻璃的开启部分：推拉扇、平开扇、对开扇
        /// </summary>
        private readonly List<ClosedObjectLite> m_openings = new List<ClosedObjectLite>();

        /// <summary>
        /// Each typed list here filters m_openings by runtime type and returns a fresh copy.
        /// </summary>
        public List<Sash> SashList
        {
            get { return m_openings.OfType<Sash>().ToList(); }
        }

        /// <summary>
        /// 直接装在框格里的扇(平开扇、纱扇)
        /// </summary>
        public List<Leaf> LeafList
        {
            get { return m_openings.OfType<Leaf>().ToList(); }
        }

        public List<DoubleLeaf> DoubleLeafList
        {
            get { return m_openings.OfType<DoubleLeaf>().ToList(); }
        }

        public List<DoubleScreenLeaf> DoubleScreenLeafList
        {
            get { return m_openings.OfType<DoubleScreenLeaf>().ToList(); }
        }

        /// <summary>
        /// Only the LeafWindows placed directly in a cell; unlike AllLeafWindows, it leaves out
        /// those inside sashes or double leaves.
        /// </summary>
        public List<LeafWindow> LeafWindowList
        {
            get { return LeafList.OfType<LeafWindow>().ToList(); }
        }

        public ICoupleObject LeftCoupleObject { get; set; }

        public ICoupleObject RightCoupleObject { get; set; }

        /// <summary>
        /// Null when no left couple is set or it is not a Couple.
        /// </summary>
        public Frame LeftFrame
        {
            get { return (LeftCoupleObject as Couple)?.LeftFrame; }
        }

        public Frame RightFrame
        {
            get { return (RightCoupleObject as Couple)?.RightFrame; }
        }

        /// <summary>
        /// 框上的全部图元：中梃、玻璃、扇
        /// </summary>
        public IEnumerable<IDrawObject> Children
        {
            // Mullions come first, then the panes in cells, then the openings; glass inside
            // openings is not listed separately.
            get { return Mullions.Cast<IDrawObject>().Concat(m_glasses).Concat(m_openings); }
        }

        public List<Mullion> HorizontalMullions
        {
            get { return Mullions.Where(m => m.IsHorizontal()).ToList(); }
        }

        public List<Mullion> VerticalMullions
        {
            get { return Mullions.Where(m => m.IsVertical()).ToList(); }
        }

        /// <summary>
        /// 俯视图中这个框与上一个框的夹角，0 为同一直线
        /// </summary>
        [ProtoMember(3)]
        public double FirstFrameAngleForTopView { get; set; }

        /// <summary>
        /// OnMouseDown leaves m_p2 as the upper-right corner, so TopY is its Y and BottomY is the Y
        /// of m_p1.
        /// </summary>
        public double TopY
        {
            get { return m_p2.Y; }
        }

        public double BottomY
        {
            get { return m_p1.Y; }
        }

        public double ActualWidth
        {
            get { return TotalWidth; }
        }

        /// <summary>
        /// Midpoint of the two corners; OnMouseDown grows the first pane from here.
        /// </summary>
        public UnitPoint Center
        {
            get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); }
        }

        public double FrameWidth
        {
            get { return TotalWidth; }
        }

        public double FrameHeight
        {
            get { return TotalHeight; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// While drawing, the second corner follows the mouse; until the bars exist, Draw shows
        /// only the outline.
        /// </summary>
        public override void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            m_p2 = point;
        }

        /// <summary>
        /// 第一下定一个角，第二下定对角并生成杆件和一块玻璃
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            m_p2 = point;
            // A rectangle that is too small keeps the drawing going: with FrameBarWidth 60, a drag
            // 100 wide gives 100 <= 120, so the click returns Continue and the next click tries
            // again.
            if (Math.Abs(TotalWidth) <= FrameBarWidth * 2 || Math.Abs(TotalHeight) <= FrameBarWidth * 2)
                return eDrawObjectMouseDown.Continue;
            // The corners are normalized so that m_p1 is lower-left and m_p2 upper-right,
            // whichever way the mouse went; a drag from (500,400) to (0,0) gives m_p1 (0,0) and
            // m_p2 (500,400). p1 is held aside because m_p2 is overwritten while the old m_p1 is
            // still needed.
            var p1 = new UnitPoint(Math.Min(m_p1.X, m_p2.X), Math.Min(m_p1.Y, m_p2.Y));
            m_p2 = new UnitPoint(Math.Max(m_p1.X, m_p2.X), Math.Max(m_p1.Y, m_p2.Y));
            m_p1 = p1;
            // The frame bars are laid out only after normalizing, and FindClosedFromAnyPoint needs
            // them to find the first cell below.
            CalcBars(FrameBarWidth);
            // A frame drawn against a free side of a couple is joined to it.
            foreach (var couple in Layer?.Objects.OfType<Couple>() ?? Enumerable.Empty<Couple>())
            {
                // Edges match within 1 unit. A couple with no right frame whose Right lies at this
                // frame's left edge takes this frame on its right and keeps its left frame; the
                // mirror case fills the left side.
                if (couple.RightFrame == null && Math.Abs(couple.Right - m_p1.X) < 1)
                    couple.Join(couple.LeftFrame, this);
                else if (couple.LeftFrame == null && Math.Abs(couple.Left - m_p2.X) < 1)
                    couple.Join(this, couple.RightFrame);
            }
            // A new frame starts as a single cell filled by one pane grown from its centre, which
            // AddGlass marks FF1.
            var glass = new Glass();
            glass.InitializeFromModel(canvas, Center, Layer, null);
            glass.GrowFromAnyPoint(this, Center);
            AddGlass(glass);
            return eDrawObjectMouseDown.Done;
        }

        /// <summary>
        /// 装上一块玻璃；框里的玻璃按从左到右、从下到上编号 FF1、FF2 …，材料单的玻璃行以此为位置
        /// </summary>
        private void AddGlass(Glass glass)
        {
            m_glasses.Add(glass);
            // When the frame has no layer, the pane is only kept in m_glasses.
            Layer?.AddObject(glass);
            // All panes are renumbered, not just the new one, ordered by P1.X and then P1.Y: panes
            // at (60,60), (60,500) and (400,60) become FF1, FF2 and FF3.
            var number = 1;
            foreach (var g in m_glasses.OrderBy(g => g.P1.X).ThenBy(g => g.P1.Y))
                g.Mark = "FF" + number++;
        }

        /// <summary>
        /// 框内 p 所在的格子：左右取最近的竖杆，上下取最近的横杆
        /// </summary>
        public IContainer FindClosedFromAnyPoint(UnitPoint p, IDrawObject except, IDrawObject requester, IDrawObject other = null)
        {
            // except is left out of the search, so a mullion being added or reattached does not
            // count as a side of the cell it goes into.
            var bars = Bars.Cast<Bar>().Concat(Mullions).Where(b => b != except).ToList();
            // Each side is the nearest bar whose span covers p. With p at (300,200), a left frame
            // bar 0..60 and a vertical mullion 250..290, both pass the left test and the mullion
            // wins with the largest Right, 290.
            var left = bars.Where(b => b.IsVertical() && b.Right <= p.X && b.Bottom <= p.Y && b.Top >= p.Y).OrderByDescending(b => b.Right).FirstOrDefault();
            var right = bars.Where(b => b.IsVertical() && b.Left >= p.X && b.Bottom <= p.Y && b.Top >= p.Y).OrderBy(b => b.Left).FirstOrDefault();
            var top = bars.Where(b => b.IsHorizontal() && b.Bottom >= p.Y && b.Left <= p.X && b.Right >= p.X).OrderBy(b => b.Bottom).FirstOrDefault();
            var bottom = bars.Where(b => b.IsHorizontal() && b.Top <= p.Y && b.Left <= p.X && b.Right >= p.X).OrderByDescending(b => b.Top).FirstOrDefault();
            // When p lies outside the frame, some side has no bar and null comes back; callers
            // then refuse to place anything.
            if (left == null || right == null || top == null || bottom == null)
                return null;
            // Cells and RefreshGlass compare cells by the Id of this container, which is built
            // from its four bounding bars.
            return new ClosedContainer(left, top, right, bottom);
        }

        public bool HitTest(ICanvas canvas, UnitPoint point)
        {
            // Unlike PointInObject, any point inside the outer rectangle counts as a hit;
            // FindFrame relies on this.
            return UnitRect.Contains(GetUnitRect(), point);
        }

        /// <summary>
        /// 在 point 所在的格子里加一根中梃，格子里的玻璃分成两块
        /// </summary>
        public IDrawObject AddMullion(Mullion mullion, UnitPoint point)
        {
            // The mullion is excluded so it cannot bound its own cell; with no cell at point
            // nothing changes and null comes back.
            var container = FindClosedFromAnyPoint(point, mullion, mullion);
            if (container == null) return null;
            // Cell ids are taken before the split so that RefreshGlass can tell new cells from old
            // ones.
            var before = CellIds();
            // The mullion joins Mullions only after it has its container, so Cells sees the new
            // division only once it is complete.
            mullion.DockingFrame = this;
            mullion.SetContainer(container, point);
            Mullions.Add(mullion);
            RefreshGlass(before);
            return mullion;
        }

        /// <summary>
        /// 去掉一根中梃，连同抵在它上面的中梃和它旁边的扇；合并出的格子装上一块玻璃
        /// </summary>
        public void RemoveMullion(Mullion mullion)
        {
            // A mullion that is not on this frame is ignored.
            if (!Mullions.Contains(mullion)) return;
            var before = CellIds();
            var removed = new List<IDrawObject>();
            // bars collects every removed mullion, so the dependent search and the opening search
            // below match any of them.
            var bars = new HashSet<IBar> { mullion };
            Mullions.Remove(mullion);
            removed.Add(mullion);
            // A mullion resting on a removed one goes too, and so on down.
            for (var dependent = Mullions.FirstOrDefault(m => m.ContainerP != null && m.ContainerP.Bars.Any(bars.Contains)); dependent != null;
                 dependent = Mullions.FirstOrDefault(m => m.ContainerP != null && m.ContainerP.Bars.Any(bars.Contains)))
            {
                Mullions.Remove(dependent);
                bars.Add(dependent);
                removed.Add(dependent);
            }
            // An opening bounded on any side by a removed bar is taken out as well; ToList copies
            // the matches first because m_openings changes inside the loop.
            foreach (var opening in m_openings.Where(o => new[] { o.ContainerLeftBar, o.ContainerRightBar, o.ContainerTopBar, o.ContainerBottomBar }.Any(bars.Contains)).ToList())
            {
                m_openings.Remove(opening);
                removed.Add(opening);
            }
            // Everything removed along with it is deleted from the layer; the mullion passed in is
            // left out of this deletion.
            Layer?.DeleteObjects(removed.Where(o => o != mullion));
            // Panes whose cells no longer exist are dropped, and merged cells get a pane unless an
            // opening still covers their centre.
            RefreshGlass(before);
        }

        /// <summary>
        /// 框内全部格子：在相邻杆件边线之间取中点试探
        /// </summary>
        private List<IContainer> Cells()
        {
            // Every distinct bar edge becomes a grid line, and the midpoint between each pair of
            // neighbouring lines is a probe. A frame 0..1000 with 60-wide bars and a mullion at
            // 470..530 gives xs 0, 60, 470, 530, 940, 1000 and probes at x 30, 265, 500, 735 and
            // 970.
            var bars = Bars.Cast<Bar>().Concat(Mullions).ToList();
            var xs = bars.SelectMany(b => new[] { b.Left, b.Right }).Distinct().OrderBy(x => x).ToList();
            var ys = bars.SelectMany(b => new[] { b.Bottom, b.Top }).Distinct().OrderBy(y => y).ToList();
            var cells = new Dictionary<string, IContainer>();
            for (int i = 1; i < xs.Count; i++)
                for (int j = 1; j < ys.Count; j++)
                {
                    var p = new UnitPoint((xs[i - 1] + xs[i]) / 2, (ys[j - 1] + ys[j]) / 2);
                    // Probes lying on a bar are skipped; in the example only x 265 and 735 remain,
                    // one in each cell.
                    if (bars.Any(b => b.PointInObject(null, p))) continue;
                    var cell = FindClosedFromAnyPoint(p, null, null);
                    // Many probes can land in the same cell, so cells are keyed by Id and each is
                    // kept once.
                    if (cell != null && !cells.ContainsKey(cell.Id)) cells.Add(cell.Id, cell);
                }
            return cells.Values.ToList();
        }

        private HashSet<string> CellIds()
        {
            return new HashSet<string>(Cells().Select(c => c.Id));
        }

        /// <summary>
        /// 分格变了之后：不再是一个格子的玻璃去掉，新出现的格子和玻璃刚去掉的格子空着的装上玻璃
        /// </summary>
        private void RefreshGlass(HashSet<string> before)
        {
            // cells and ids describe the division after the change, while before holds the ids
            // from just before it.
            var cells = Cells();
            var ids = new HashSet<string>(cells.Select(c => c.Id));
            var emptied = new HashSet<string>();
            // A copy is iterated because panes are removed from m_glasses inside the loop.
            foreach (var g in m_glasses.ToList())
            {
                // Each pane is located again from its centre and regrown; it stays only if its
                // CellId still names an existing cell and matches the cell at its centre, so a
                // pane whose cell was split or merged is deleted.
                var cell = FindClosedFromAnyPoint(g.Center, null, g);
                g.GrowToContainer();
                if (cell == null || !ids.Contains(g.CellId) || g.CellId != cell.Id)
                {
                    m_glasses.Remove(g);
                    Layer?.DeleteObjects(new[] { g });
                    // The cell now at the deleted pane's centre is remembered, so it is refilled
                    // even if a cell with that id existed before.
                    if (cell != null) emptied.Add(cell.Id);
                }
            }
            // Only new or emptied cells are filled; cells that did not change keep the pane they
            // have.
            foreach (var cell in cells.Where(c => !before.Contains(c.Id) || emptied.Contains(c.Id)))
            {
                // The first and third vertices are taken as diagonal corners, so their midpoint is
                // the cell's centre.
                var center = HitUtil.CenterPointFrom2Points(cell.Vertrices.First(), cell.Vertrices.ElementAt(2));
                // A cell that already has a pane, or whose centre lies inside an opening, is
                // skipped, so opening cells stay free of glass.
                if (m_glasses.Any(g => g.CellId == cell.Id) || m_openings.Any(o => o.PointInObject(null, center)))
                    continue;
                var glass = new Glass();
                glass.InitializeFromModel(null, center, Layer, null);
                glass.GrowFromAnyPoint(this, center);
                AddGlass(glass);
            }
        }

        /// <summary>
        /// 把扇放进 point 所在的格子，格子里的玻璃去掉
        /// </summary>
        public IDrawObject AddOpening(ClosedObjectLite opening, UnitPoint point)
        {
            // Only a point inside some cell is accepted; otherwise nothing changes and null comes
            // back.
            if (FindClosedFromAnyPoint(point, null, opening) == null) return null;
            // The pane under point, if there is one, is removed and deleted from the layer so that
            // the opening takes its place.
            var glass = m_glasses.FirstOrDefault(g => g.PointInObject(null, point));
            if (glass != null)
            {
                m_glasses.Remove(glass);
                Layer?.DeleteObjects(new[] { glass });
            }
            // The opening grows to fill the cell at point before it is recorded in m_openings.
            opening.GrowFromAnyPoint(this, point);
            m_openings.Add(opening);
            return opening;
        }

        /// <summary>
        /// 删掉框上的一个图元：中梃两侧并格，扇的格子重新装上玻璃
        /// </summary>
        public void RemoveChild(IDrawObject obj)
        {
            // A mullion goes through RemoveMullion so that cells merge and the glass is rebuilt.
            if (obj is Mullion)
            {
                RemoveMullion((Mullion)obj);
            }
            else if (obj is ClosedObjectLite && m_openings.Remove((ClosedObjectLite)obj))
            {
                // This runs only when the opening really belonged to this frame, since Remove
                // returned true; the new pane grows from the opening's GrowPoint.
                var center = ((ClosedObjectLite)obj).GrowPoint;
                var glass = new Glass();
                glass.InitializeFromModel(null, center, Layer, null);
                glass.GrowFromAnyPoint(this, center);
                AddGlass(glass);
            }
            else if (obj is Glass)
            {
                m_glasses.Remove((Glass)obj);
            }
        }

        /// <summary>
        /// 杆件位置变了之后，中梃先按各自格子重长，然后是玻璃和扇
        /// </summary>
        public void RegrowChildren()
        {
            // Mullions are regrown first because they bound the cells of the panes and openings;
            // Mullions keeps the order of addition, so a mullion is regrown after those it rests
            // on.
            foreach (var m in Mullions)
                m.GrowToContainer();
            foreach (var g in m_glasses)
                g.GrowToContainer();
            foreach (var o in m_openings)
                o.GrowToContainer();
        }

        public override void Move(UnitPoint offset)
        {
            // Both corners shift by the offset, then the frame bars are recalculated from them.
            m_p1 = m_p1.Move(offset.X, offset.Y);
            m_p2 = m_p2.Move(offset.X, offset.Y);
            CalcBars(FrameBarWidth);
            // Mullions are moved by the offset, while panes and openings only regrow into their
            // moved cells.
            foreach (var m in Mullions)
                m.Move(offset);
            RegrowChildren();
        }

        /// <summary>
        /// 改变框的外形：杆件就地重排，中梃、玻璃和扇跟着重长
        /// </summary>
        public void SetCorners(UnitPoint p1, UnitPoint p2)
        {
            // The corners are used as given, so callers pass a lower-left and upper-right pair, as
            // FrameNodePoint and the ModifyFrame methods do.
            m_p1 = p1;
            m_p2 = p2;
            CalcBars(FrameBarWidth);
            RegrowChildren();
        }

        /// <summary>
        /// 选中的框四角各有一个可拖动的节点
        /// </summary>
        public override INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            // The grab radius is 6 converted with canvas.ToUnit; corners are tried in Corners
            // order, and the index of the one hit tells FrameNodePoint which sides move.
            float threshold = (float)canvas.ToUnit(6);
            var corners = Corners;
            for (int i = 0; i < corners.Length; i++)
                if (HitUtil.PointInPoint(corners[i], point, threshold))
                    return new FrameNodePoint(this, i);
            return null;
        }

        /// <summary>
        /// 左下、右下、右上、左上
        /// </summary>
        public UnitPoint[] Corners
        {
            // Index 0 is m_p1 and index 2 is m_p2; FrameNodePoint moves the left side for 0 and 3
            // and the bottom side for 0 and 1.
            get { return new[] { m_p1, new UnitPoint(m_p2.X, m_p1.Y), m_p2, new UnitPoint(m_p1.X, m_p2.Y) }; }
        }

        public override IDrawObject Clone()
        {
            // The clone gets its own Guid from the constructor and takes over the corners and bar
            // width; its m_glasses and m_openings start empty.
            var frame = new Frame { FrameBarWidth = FrameBarWidth };
            frame.Copy(this);
            frame.m_p1 = m_p1;
            frame.m_p2 = m_p2;
            frame.CalcBars(FrameBarWidth);
            return frame;
        }

        /// <summary>
        /// 只有落在边框杆件上才算点中框，框内的点属于玻璃和中梃
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return Bars.Any(b => b.PointInObject(canvas, point));
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            if (TopBar == null)
            {
                // Still being drawn: only the outline follows the mouse.
                RectangleF rc = ScreenUtils.ToScreen(canvas, GetUnitRect());
                canvas.Graphics.DrawRectangle(DrawUtils.SelectedPen, rc.X, rc.Y, rc.Width, rc.Height);
                return;
            }
            // Each bar takes on the frame's selection state before it is drawn, so selecting the
            // frame highlights all of its bars.
            foreach (var bar in Bars)
            {
                bar.Selected = Selected;
                bar.Draw(canvas, unitrect);
            }
            if (Selected)
                foreach (var corner in Corners)
                    DrawUtils.DrawNode(canvas, corner);
            // Overall width below the frame (or above it), and its height on the left unless a
            // frame is coupled there (or on the right); None hides either.
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                // The font is created on each draw and disposed at the end of the using block.
                RectangleF textRect;
                // Sizes are written with at most one decimal: 1200.46 shows as 1200.5 and 1200 as
                // 1200.
                if (HorizontalDimPos == DimPosition.Top)
                    DrawUtils.DrawDim(canvas, Color.Black, TotalWidth.ToString("0.#"), new UnitPoint(m_p1.X, m_p2.Y), m_p2, 1, font, out textRect, true);
                else if (HorizontalDimPos != DimPosition.None)
                    DrawUtils.DrawDim(canvas, Color.Black, TotalWidth.ToString("0.#"), m_p1, new UnitPoint(m_p2.X, m_p1.Y), -1, font, out textRect, true);
                if (VerticalDimPos == DimPosition.Right)
                    DrawUtils.DrawDim(canvas, Color.Black, TotalHeight.ToString("0.#"), new UnitPoint(m_p2.X, m_p1.Y), m_p2, 1, font, out textRect, true);
                else if (VerticalDimPos != DimPosition.None && LeftCoupleObject == null)
                    DrawUtils.DrawDim(canvas, Color.Black, TotalHeight.ToString("0.#"), m_p1, new UnitPoint(m_p1.X, m_p2.Y), -1, font, out textRect, true);
            }
        }

        public override ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            // Snaps to whichever of the four corners lies within the same radius as NodePoint; the
            // order differs from Corners, but only the corner hit matters here.
            float threshold = (float)canvas.ToUnit(6);
            foreach (var corner in new[] { m_p1, m_p2, new UnitPoint(m_p1.X, m_p2.Y), new UnitPoint(m_p2.X, m_p1.Y) })
                if (HitUtil.PointInPoint(corner, point, threshold))
                    return new VertextSnapPoint(canvas, this, corner);
            return null;
        }

        /// <summary>
        /// 框在图层中的位置找点所在的框
        /// </summary>
        public static Frame FindFrame(ICanvas canvas, DrawingLayer layer, UnitPoint point)
        {
            // When frames overlap, the one that comes last in the layer's object order is
            // returned; null when none contains the point.
            return layer.Objects.OfType<Frame>().LastOrDefault(f => f.HitTest(canvas, point));
        }

        /// <summary>
        /// 框用系列的型材：上框、下框、边框按型材类型取，中梃取中梃料，方案里没有这种型材的杆件就没有型材；
        /// 扇由它们自己的型材设置取；这个系列的玻璃成为框可选的玻璃，玻璃不是其中一种的格子装上其中的第一种
        /// </summary>
        public void SetProfiles(List<ProfileData> profiles, ProductSeriesData seriesData)
        {
            // seriesData must not be null, because its id is read in the next step.
            Series = seriesData;
            // A null global item list counts as empty, which leaves the frame with no valid glass.
            ValidGlassItem = (CCGlassSolutionItemHelper.CCGlassSolutionItems ?? new List<CCGlassSolutionItem>()).Where(i => i.series_id == seriesData.id).ToList();
            var byType = profiles.ToLookup(p => p.profile_type);
            TopBar.ProfileData = byType[BarType.top].FirstOrDefault();
            BottomBar.ProfileData = byType[BarType.bottom].FirstOrDefault();
            // The left and right bars share one profile, the first of type left_right.
            LeftBar.ProfileData = RightBar.ProfileData = byType[BarType.left_right].FirstOrDefault();
            // Every mullion gets the same first Mullion profile.
            Mullions.ForEach(m => m.ProfileData = byType[BarType.Mullion].FirstOrDefault());
            // A pane whose glass is none of the series' (or that has none yet) takes the series' first, or none.
            var glasses = ValidGlassItem.Select(i => i.cc_glass).Where(c => c != null).ToList();
            // GlassList includes leaf glass, so panes in openings are reset too. With series
            // glasses of ids 5 and 7, a pane with id 9 or with no glass becomes 5, while one with
            // 7 keeps it.
            GlassList.Where(g => !glasses.Any(c => c.id == g.GlassData?.id)).ToList().ForEach(g => g.GlassData = glasses.FirstOrDefault());
            foreach (var opening in m_openings)
            {
                // A lone Leaf sets its own profiles; an IHasLeafs opening passes them to each of
                // its leaves; other openings are left alone.
                var leafs = opening is Leaf ? new List<Leaf> { (Leaf)opening } : (opening as IHasLeafs)?.Leafs ?? new List<Leaf>();
                leafs.ForEach(l => l.SetProfiles(profiles, seriesData));
            }
        }

        /// <summary>
        /// 读入或导入之后，按停靠的框的 Guid 把中梃和玻璃重新挂回框上
        /// </summary>
        public static void InitFrames(CanvasCtrl canvas, DrawingLayer layer)
        {
            // The frames are listed once so that couples, mullions and panes can look them up by
            // Guid.
            var frames = layer.Objects.OfType<Frame>().ToList();
            // Colours are not saved: each object takes its layer's, as one drawn there does, and so do the frames' grilles and their bars.
            foreach (var obj in layer.Objects.OfType<DrawObjectBase>().Concat(frames.Where(f => f.GridFrame != null).SelectMany(f => f.GridFrame.AllBars.Prepend<DrawObjectBase>(f.GridFrame))))
                obj.Color = layer.Color;
            // Each frame's children and couple links are cleared here and rebuilt below from the
            // layer's objects, so running this again does not duplicate them.
            foreach (var frame in frames)
            {
                frame.Layer = layer;
                // The bars are recomputed from the corners and FrameBarWidth before any child
                // looks for its cell.
                frame.CalcBars(frame.FrameBarWidth);
                frame.Mullions.Clear();
                frame.m_glasses.Clear();
                frame.m_openings.Clear();
                frame.LeftCoupleObject = frame.RightCoupleObject = null;
            }
            // Couples rejoin by their stored frame ids; an id with no matching frame gives null on
            // that side.
            foreach (var couple in layer.Objects.OfType<Couple>())
                couple.Join(frames.FirstOrDefault(f => f.Guid == couple.LeftFrameId), frames.FirstOrDefault(f => f.Guid == couple.RightFrameId));
            // Every mullion, pane and opening on the layer (frames excluded) gets its DockingFrame
            // from its stored id; with no match it becomes null and is attached to no frame.
            foreach (var obj in layer.Objects.OfType<ClosedObjectLite>().Where(o => !(o is Frame)).Concat<ICanDockToFrame>(layer.Objects.OfType<Mullion>()))
                obj.DockingFrame = frames.FirstOrDefault(f => f.Guid == (obj as Mullion)?.DockingFrameId || f.Guid == (obj as ClosedObjectLite)?.DockingFrameId);
            foreach (var frame in frames)
            {
                var mullions = layer.Objects.OfType<Mullion>().Where(m => m.DockingFrame == frame).ToList();
                // A mullion rests on those added before it, so they are attached in the order they were added.
                foreach (var m in mullions)
                {
                    // The mullion itself is excluded while its cell is found; when no cell is
                    // found it is still added, but it gets no new container.
                    var container = frame.FindClosedFromAnyPoint(m.Center, m, m);
                    if (container != null) m.SetContainer(container, m.Center);
                    frame.Mullions.Add(m);
                }
                foreach (var g in layer.Objects.OfType<Glass>().Where(g => g.DockingFrame == frame))
                {
                    // Panes regrow from their own centre and go straight into m_glasses, bypassing
                    // AddGlass, so their marks are not renumbered.
                    g.GrowFromAnyPoint(frame, g.Center);
                    frame.m_glasses.Add(g);
                }
                // Openings are any docked ClosedObjectLite that is neither a frame nor glass; each
                // takes the layer, regrows from its GrowPoint and is added without removing any
                // pane.
                foreach (var o in layer.Objects.OfType<ClosedObjectLite>().Where(o => o.DockingFrame == frame && !(o is Frame) && !(o is Glass)))
                {
                    o.Layer = layer;
                    o.GrowFromAnyPoint(frame, o.GrowPoint);
                    frame.m_openings.Add(o);
                }
            }
            // When canvas is null, nothing is redrawn.
            canvas?.DoInvalidate(true);
        }
    }

    /// <summary>
    /// 框的一个角：拖动时对角不动，框不小于两根边框加 10
    /// </summary>
    public class FrameNodePoint : INodePoint
    {
        /// <summary>
        /// The node works on the live frame, and GetClone and GetOriginal both return it, so the
        /// drag changes the frame itself.
        /// </summary>
        private readonly Frame m_frame;
        private readonly int m_corner;
        /// <summary>
        /// The corners at grab time, kept for Cancel and Undo; m_endP1 and m_endP2 hold the last
        /// dragged position for Redo.
        /// </summary>
        private readonly UnitPoint m_originP1, m_originP2;
        private UnitPoint m_endP1, m_endP2;

        public FrameNodePoint(Frame frame, int corner)
        {
            m_frame = frame;
            m_corner = corner;
            m_originP1 = m_endP1 = frame.P1;
            m_originP2 = m_endP2 = frame.P2;
        }

        public IDrawObject GetClone()
        {
            return m_frame;
        }

        public IDrawObject GetOriginal()
        {
            return m_frame;
        }

        public void SetPosition(UnitPoint pos)
        {
            // The minimum side is two bars plus 10, which gives 130 with FrameBarWidth 60.
            double min = m_frame.FrameBarWidth * 2 + 10;
            double left = m_originP1.X, bottom = m_originP1.Y, right = m_originP2.X, top = m_originP2.Y;
            // Corners 0 and 3 move the left side, 1 and 2 the right side, clamped so the width
            // never drops below min. From left 0 and right 1000, dragging corner 1 to x 50 gives
            // right = max(50, 130) = 130.
            if (m_corner == 0 || m_corner == 3) left = Math.Min(pos.X, right - min); else right = Math.Max(pos.X, left + min);
            // Corners 0 and 1 move the bottom, 2 and 3 the top, clamped the same way in height.
            if (m_corner == 0 || m_corner == 1) bottom = Math.Min(pos.Y, top - min); else top = Math.Max(pos.Y, bottom + min);
            m_endP1 = new UnitPoint(left, bottom);
            m_endP2 = new UnitPoint(right, top);
            // Each position is applied at once through SetCorners, so the children regrow while
            // the corner is being dragged.
            m_frame.SetCorners(m_endP1, m_endP2);
        }

        public void Cancel()
        {
            m_frame.SetCorners(m_originP1, m_originP2);
        }

        /// <summary>
        /// The frame already holds the final corners, so there is nothing left to apply.
        /// </summary>
        public void Finish()
        {
        }

        public void Undo()
        {
            m_frame.SetCorners(m_originP1, m_originP2);
        }

        public void Redo()
        {
            m_frame.SetCorners(m_endP1, m_endP2);
        }

        public void OnKeyDown(ICanvas canvas, System.Windows.Forms.KeyEventArgs e)
        {
        }
    }
}

namespace Canvas.MyDrawTools
{
    public partial class Frame
    {
        /// <summary>
        /// 与本框相连的拼管、转角
        /// </summary>
        public List<ICoupleObject> JoinCoupleObjects
        {
            // Sides with no couple are dropped, and Distinct keeps a couple that is set on both
            // sides from appearing twice.
            get { return new[] { LeftCoupleObject, RightCoupleObject }.Where(c => c != null).Distinct().ToList(); }
        }
    }
}

namespace Canvas.MyDrawTools
{
    public partial class Frame
    {
        /// <summary>
        /// The template the frame was drawn from; zero or less when it was drawn by hand.
        /// </summary>
        public int MobanId { get; set; }

        /// <summary>
        /// The profile solution of the frame's profiles; -1 when it has none.
        /// </summary>
        public int ProfileSolutionId { get; set; } = -1;

        /// <summary>
        /// An agency's orders of the frame carry no bill of materials.
        /// </summary>
        public bool HideBom { get; set; }

        /// <summary>
        /// The profiles set on the bars of the frame and its mullions, each once.
        /// </summary>
        public List<ProfileData> Profiles
        {
            get { return Bars.Concat(Mullions).Select(b => b.ProfileData).Where(p => p != null).Distinct().ToList(); }
        }
    }
}

namespace Canvas.MyDrawTools
{
    // 模板拼接：跟随的框、拼接后的偏移、改尺寸和整体平移
    public partial class Frame
    {
        /// <summary>
        /// 这个框跟随的框(同宽同高)的 Guid
        /// </summary>
        [ProtoMember(40)]
        public string FollowingFrameId { get; set; }

        /// <summary>
        /// Not marked for serialization; FollowingFrameId is the value that gets saved.
        /// </summary>
        public Frame FollowingFrame { get; set; }

        /// <summary>
        /// 框相对于它停靠或跟随的框的偏移
        /// </summary>
        [ProtoMember(41)]
        public UnitPoint Offset { get; set; }

        /// <summary>
        /// 架在这个框上面的框与它之间的拼接
        /// </summary>
        public ICoupleObject BottomCoupleObject { get; set; }

        /// <summary>
        /// 改宽度：左边不动
        /// </summary>
        public void ModifyFrameWidth(double width)
        {
            // The bottom-left corner and the top stay where they are: a width of 800 on a frame at
            // x 100 puts the right edge at 900.
            SetCorners(m_p1, new UnitPoint(m_p1.X + width, m_p2.Y));
        }

        /// <summary>
        /// 改高度：keepBottom 时底边不动，否则顶边不动
        /// </summary>
        public void ModifyFrameHeight(double height, bool keepBottom)
        {
            // With keepBottom the top becomes bottom + height; otherwise the bottom becomes top −
            // height, so a height of 1500 with the top at 2000 puts the bottom at 500.
            if (keepBottom)
                SetCorners(m_p1, new UnitPoint(m_p2.X, m_p1.Y + height));
            else
                SetCorners(new UnitPoint(m_p1.X, m_p2.Y - height), m_p2);
        }

        /// <summary>
        /// 框连同中梃、玻璃、扇整体平移，与它相拼的拼管随后贴着两边的框重新立好
        /// </summary>
        public void ReLocation(double offsetX, double offsetY)
        {
            // Move shifts the frame and regrows its children; the couples do not move with it, so
            // each joined Couple is refitted afterwards.
            Move(new UnitPoint(offsetX, offsetY));
            foreach (var couple in JoinCoupleObjects.OfType<Couple>())
                FitCouple(couple);
        }

        /// <summary>
        /// 拼管立在左框右边(没有左框时在右框左边)，上下盖住两边的框
        /// </summary>
        private static void FitCouple(Couple couple)
        {
            var frames = couple.Frames;
            // A couple with no frames is left alone.
            if (frames.Count == 0) return;
            // With a left frame, the couple's axis sits half its bar width right of that frame's
            // right edge, so a right edge at 1000 and BarWidth 40 give x 1020; otherwise it sits
            // the same distance left of the right frame's left edge.
            double x = couple.LeftFrame != null ? couple.LeftFrame.P2.X + couple.BarWidth / 2 : couple.RightFrame.P1.X - couple.BarWidth / 2;
            // It spans from the lowest bottom to the highest top of its frames, so it covers both
            // sides when they differ in height.
            couple.P1 = couple.P1A = new UnitPoint(x, frames.Min(f => f.BottomY));
            couple.P2 = couple.P2A = new UnitPoint(x, frames.Max(f => f.TopY));
        }
    }
}

namespace Canvas.MyDrawTools
{
    // 框的实际高、铝木框，以及框里部件(扇组的扇数、开向)变了的通知
    public partial class Frame
    {
        public double ActualHeight
        {
            get { return TotalHeight; }
        }

        /// <summary>
        /// 铝木框：边框型材的隔热类型是铝木
        /// </summary>
        public bool IsAlumWood
        {
            // Only the frame's own bars are checked, not its mullions; one matching bar is enough.
            get { return Bars.Any(b => b.ProfileData != null && b.ProfileData.bridge_cut_type == (int)BridgeCutType.AlumWood); }
        }

        public List<FoldLouverLeaf> FoldLouverList
        {
            get { return m_openings.OfType<FoldLouverLeaf>().ToList(); }
        }

        public List<FoldScreenLeaf> FoldScreenLeafList
        {
            get { return m_openings.OfType<FoldScreenLeaf>().ToList(); }
        }

        public List<ScreenSash> ScreenSashList
        {
            get { return m_openings.OfType<ScreenSash>().ToList(); }
        }

        /// <summary>
        /// 已经长进格子的开启部分挂到框上：那一格的玻璃去掉
        /// </summary>
        public void AttachOpening(ClosedObjectLite opening)
        {
            // An opening already attached is ignored; unlike AddOpening, the opening is not grown
            // here, and only the pane at its GrowPoint is removed.
            if (m_openings.Contains(opening)) return;
            var glass = m_glasses.FirstOrDefault(g => g.PointInObject(null, opening.GrowPoint));
            if (glass != null)
            {
                m_glasses.Remove(glass);
                Layer?.DeleteObjects(new[] { glass });
            }
            m_openings.Add(opening);
        }

        /// <summary>
        /// 已经长进格子的玻璃挂到框上
        /// </summary>
        public void AttachGlass(Glass glass)
        {
            // Bypasses AddGlass, so the pane is neither added to the layer nor renumbered.
            m_glasses.Add(glass);
        }

        public List<FoldLeaf> FoldLeafList
        {
            get { return m_openings.OfType<FoldLeaf>().ToList(); }
        }

        public bool IsDoor
        {
            get { return ComponentType == ComponentType.Door; }
        }

        /// <summary>
        /// 框的编号：在图层里的先后，从 1 起
        /// </summary>
        public int Num
        {
            // IndexOf gives -1 for a frame that is not among WindowFrames, so Num is 0 in that
            // case too.
            get { return Layer == null ? 0 : Layer.WindowFrames.IndexOf(this) + 1; }
        }

        public event Action<Frame> ComponentChanged;

        public void OnComponentChanged()
        {
            // Raises ComponentChanged with this frame; with no subscribers nothing happens.
            ComponentChanged?.Invoke(this);
        }
    }
}

namespace Canvas.MyDrawTools
{
    // What the bill of materials reads of a frame: its openings by kind, its bars with the bars of its children, and
    // the colour and auxiliary-bar calculators among its children.
    public partial class Frame
    {
        public int AddonSolutionId { get; set; }

        public StripTemplateData StripTemplate { get; set; }

        [ProtoMember(60)]
        public GridFrame GridFrame { get; set; }

        /// <summary>
        /// The frame's number among the window frames, from 1 (0 when it is on no layer).
        /// </summary>
        public int FrameIndex
        {
            // Computed the same way as Num.
            get { return Layer == null ? 0 : Layer.WindowFrames.IndexOf(this) + 1; }
        }

        /// <summary>
        /// A frame with glass only, no opening.
        /// </summary>
        public bool IsFixed
        {
            // Panes in cells do not matter here; any opening that is an IOpening, Leaf or Sash
            // makes the frame non-fixed, and a frame with no openings counts as fixed.
            get { return !m_openings.Any(o => o is IOpening || o is Leaf || o is Sash); }
        }

        /// <summary>
        /// A frame of another shape than a rectangle.
        /// </summary>
        public bool IsAbnormal
        {
            // Any subclass of Frame counts, whatever its outline.
            get { return GetType() != typeof(Frame); }
        }

        public List<AntiTheftFrame> AntiTheftFrames
        {
            get { return m_openings.OfType<AntiTheftFrame>().ToList(); }
        }

        public List<Glass> FixedGlassList
        {
            // Read through GlassList, so leaf glass with IsFixed set is included as well.
            get { return GlassList.Where(g => g.IsFixed).ToList(); }
        }

        /// <summary>
        /// The casement leaves (glass leaves that open, on their own).
        /// </summary>
        public List<LeafWindow> CasementList
        {
            // Only the LeafWindows placed directly in cells.
            get { return m_openings.OfType<LeafWindow>().ToList(); }
        }

        public List<ScreenLeaf> ScreenLeafList
        {
            get { return m_openings.OfType<ScreenLeaf>().ToList(); }
        }

        /// <summary>
        /// The screen leaves of the frame, those of its sashes and double screen leaves among them.
        /// </summary>
        public List<ScreenLeaf> LeafScreenList
        {
            get
            {
                return ScreenLeafList.Concat(SashList.SelectMany(s => s.ScreenLeafs))
                    .Concat(DoubleScreenLeafList.SelectMany(d => d.Leafs.OfType<ScreenLeaf>())).ToList();
            }
        }

        /// <summary>
        /// Every leaf that opens: the frame's own, those of its sashes and of its double leaves.
        /// </summary>
        public List<Leaf> OpenLeafs
        {
            get
            {
                return LeafList.Concat(SashList.SelectMany(s => s.Leafs))
                    .Concat(DoubleLeafList.SelectMany(d => d.Leafs)).Concat(DoubleScreenLeafList.SelectMany(d => d.Leafs)).ToList();
            }
        }

        /// <summary>
        /// The joining pieces this frame owns: those whose first frame it is, so a piece between two frames counts once.
        /// </summary>
        /// <summary>
        /// The openings of the frame: every leaf that opens.
        /// </summary>
        public List<Leaf> OpeningList
        {
            get { return OpenLeafs; }
        }

        /// <summary>
        /// The square tubes among the frame's bars.
        /// </summary>
        public List<Bar> SquareBars
        {
            // Three BarType values all count as square; the bars come from GetBarsInFrame2, so the
            // leaves' bars are included.
            get { return GetBarsInFrame2().Where(b => b.BarType == BarType.Square || b.BarType == BarType.SquareBar || b.BarType == BarType.SQUARE).ToList(); }
        }

        public List<ICoupleObject> CoupleObjects
        {
            // A couple whose Frames are [A, B] is listed by A and not by B.
            get { return JoinCoupleObjects.Where(c => c.Frames.FirstOrDefault() == this).ToList(); }
        }

        public List<IColorCaculator> ColorCaculators
        {
            get { return Children.OfType<IColorCaculator>().ToList(); }
        }

        public List<IAuxBarCaculator> AuxBarCaculators
        {
            get { return Children.OfType<IAuxBarCaculator>().ToList(); }
        }

        /// <summary>
        /// The frame's bars, its mullions, and the bars of the leaves and sashes in it.
        /// </summary>
        public List<Bar> GetBarsInFrame2()
        {
            // Distinct keeps each bar once even when it is reached through more than one list.
            return Bars.Concat(Mullions).Concat(OpenLeafs.SelectMany(l => l.Bars)).Distinct().ToList();
        }

        /// <summary>
        /// Colours the children that colour themselves (the bars take the order's colours from the calculator).
        /// </summary>
        public void CalcColor(IColorInfo color, List<Bar> bars = null)
        {
            ColorCaculators.ForEach(c => c.CalcColor(color));
        }

        /// <summary>
        /// The variables the auxiliary bars' formulas read: where they come from, and the frame's size.
        /// </summary>
        public void PrepareAuxVariables(Compiler compiler)
        {
            compiler.Produce("来源", "框");
            compiler.Produce("框宽", ActualWidth);
            compiler.Produce("框高", FrameHeight);
        }

        /// <summary>
        /// Works out the auxiliary bars of each bar of the frame and its mullions, then those of the children that
        /// work out their own.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            // The frame bars and mullions go through the callback, while children implementing
            // IAuxBarCaculator work out their own bars using the same callback.
            Bars.Concat(Mullions).ToList().ForEach(b => calcAuxBar(b, compiler));
            AuxBarCaculators.ForEach(a => a.CalcAuxBar(compiler, calcAuxBar));
        }

        /// <summary>
        /// The variables of a frame bar: which side it is on and whether the bars at its ends are there.
        /// </summary>
        public void HandleBarDockingVar(IBar bar, Compiler compiler)
        {
            // Each side flag is 带 when that bar exists and is visible, and 不带 otherwise.
            compiler.Produce("框位置", bar.Position.GetDescription());
            compiler.Produce("上框", TopBar != null && TopBar.IsVisibility ? "带" : "不带");
            compiler.Produce("左框", LeftBar != null && LeftBar.IsVisibility ? "带" : "不带");
            compiler.Produce("右框", RightBar != null && RightBar.IsVisibility ? "带" : "不带");
        }
    }
}

namespace Canvas.MyDrawTools
{
    // 订单信息用到的窗号
    public partial class Frame
    {
        public int WindowIndex { get; set; }
    }
}
