/*
 * Models rectangular drawing objects that fill a cell of a frame. GrowFromAnyPoint asks the frame
 * for the cell around a point, keeps that cell's four bars and calls GrowToContainer, which fits
 * the drawn and actual corners to the bars' inner edges. On mouse-down an opening is attached to
 * its frame. ClosedObjectBase adds four bars of its own, laid along its edges by CalcBars.
 * ClosedContainer is one cell bounded by four bars and exposes its inner rectangle as vertices, a
 * hit test and an Id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 矩形图元：m_p1 左下、m_p2 右上；所在格子的四根杆件
    /// </summary>
    [ProtoContract]
    public abstract partial class ClosedObjectLite : DrawObjectBase, IDrawObject, ICanDockToFrame, IGrowableDrawObject
    {
        [ProtoMember(1)]
        protected UnitPoint m_p1;

        [ProtoMember(2)]
        protected UnitPoint m_p2;

        /// <summary>
        /// Actual corners, not serialized; GrowToContainer sets them, and until it runs they keep
        /// their default value.
        /// </summary>
        protected UnitPoint m_p1A;
        protected UnitPoint m_p2A;

        [ProtoMember(3)]
        public virtual string DockingFrameId { get; set; }

        [ProtoMember(4)]
        public virtual ComponentType ComponentType { get; set; }

        public virtual string ContainerId { get; set; }

        /// <summary>
        /// 组成这个图元的扇等部件
        /// </summary>
        public virtual List<IDrawObject> GetComponets()
        {
            return new List<IDrawObject>();
        }

        private Frame m_dockingFrame;

        public Frame DockingFrame
        {
            get { return m_dockingFrame; }
            set
            {
                // The frame and its Guid change together, and a null frame clears the Id; only the
                // Id is serialized.
                m_dockingFrame = value;
                DockingFrameId = value?.Guid;
            }
        }

        public IBar ContainerLeftBar { get; set; }
        public IBar ContainerRightBar { get; set; }
        public IBar ContainerTopBar { get; set; }
        public IBar ContainerBottomBar { get; set; }

        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        public UnitPoint P2
        {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        public double TotalWidth
        {
            // Signed: negative when m_p2 lies left of m_p1; GetUnitRect and GetInfoAsString take
            // the absolute value.
            get { return m_p2.X - m_p1.X; }
        }

        public double TotalHeight
        {
            get { return m_p2.Y - m_p1.Y; }
        }

        public abstract string Id { get; }

        public virtual UnitPoint RepeatStartingPoint
        {
            get { return m_p1; }
        }

        public RectangleF GetUnitRect()
        {
            // Normalised so Y is the top edge, as UnitRect expects: m_p1 (0,0) and m_p2 (800,1200)
            // give X 0, Y 1200, width 800, height 1200.
            return new RectangleF((float)Math.Min(m_p1.X, m_p2.X), (float)Math.Max(m_p1.Y, m_p2.Y), (float)Math.Abs(TotalWidth), (float)Math.Abs(TotalHeight));
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Width = layer.Width;
            Color = layer.Color;
            Layer = layer;
            // Starts as a zero-size rectangle at the clicked point.
            m_p1 = m_p2 = point;
        }

        /// <summary>
        /// 停靠到框内 p 所在的格子并长满它
        /// </summary>
        public virtual void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            // The frame is kept even when no cell holds p; the earlier container bars then stay
            // and nothing is regrown.
            DockingFrame = frame;
            IContainer container = frame.FindClosedFromAnyPoint(p, null, this, null);
            if (container == null) return;
            ContainerLeftBar = container.Left;
            ContainerRightBar = container.Right;
            ContainerTopBar = container.Top;
            ContainerBottomBar = container.Bottom;
            GrowToContainer();
        }

        public virtual void GrowToContainer()
        {
            // All four bars are needed; with any one missing the corners stay as they are.
            if (ContainerLeftBar == null || ContainerRightBar == null || ContainerTopBar == null || ContainerBottomBar == null)
                return;
            // Inner edges of the cell: a left bar with Right 60, bottom bar Top 60, right bar Left
            // 740 and top bar Bottom 1140 give m_p1 (60,60) and m_p2 (740,1140).
            m_p1 = new UnitPoint(ContainerLeftBar.Right, ContainerBottomBar.Top);
            m_p2 = new UnitPoint(ContainerRightBar.Left, ContainerTopBar.Bottom);
            // The actual corners come from the A edges, which for Bar are the drawn ones.
            m_p1A = new UnitPoint(ContainerLeftBar.RightA, ContainerBottomBar.TopA);
            m_p2A = new UnitPoint(ContainerRightBar.LeftA, ContainerTopBar.BottomA);
        }

        public abstract IDrawObject Clone();

        public virtual bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return UnitRect.Contains(GetUnitRect(), point);
        }

        public virtual bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            return UnitRect.InRect(rect, GetUnitRect(), anyPoint);
        }

        public abstract void Draw(ICanvas canvas, RectangleF unitrect);

        public virtual RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, GetUnitRect());
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }

        /// <summary>
        /// 初始化时已长进框格的开启部分(百叶、折叠扇等)挂到所在的框上，代替那一格的玻璃
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // The object's own layer comes first; otherwise the canvas's active layer is used when
            // it is a DrawingLayer.
            var layer = Layer ?? canvas?.DataModel?.ActiveLayer as DrawingLayer;
            // Only openings attach; one already docked keeps its frame, otherwise the frame is
            // looked up at GrowPoint on that layer. Everything else finishes here with nothing
            // attached.
            var frame = this is IOpening ? DockingFrame ?? (layer == null ? null : Frame.FindFrame(canvas, layer, GrowPoint)) : null;
            if (frame != null)
            {
                DockingFrame = frame;
                frame.AttachOpening(this);
            }
            return eDrawObjectMouseDown.Done;
        }

        public virtual void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public virtual void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public virtual INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public virtual ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        /// <summary>
        /// Does nothing here, so a plain closed object stays put when moved.
        /// </summary>
        public virtual void Move(UnitPoint offset)
        {
        }

        public virtual string GetInfoAsString()
        {
            // Sizes are shown unsigned, to one decimal place at most.
            return string.Format("{0}: {1:0.#} x {2:0.#}", Id, Math.Abs(TotalWidth), Math.Abs(TotalHeight));
        }
    }

    /// <summary>
    /// 带四根自身杆件的矩形图元(框、扇)
    /// </summary>
    [ProtoContract]
    public abstract partial class ClosedObjectBase : ClosedObjectLite
    {
        public Bar LeftBar { get; protected set; }
        public Bar RightBar { get; protected set; }
        public Bar TopBar { get; protected set; }
        public Bar BottomBar { get; protected set; }

        public List<Bar> Bars
        {
            // Order top, bottom, left, right, leaving out bars not yet built; empty before
            // CalcBars has run.
            get { return new[] { TopBar, BottomBar, LeftBar, RightBar }.Where(b => b != null).ToList(); }
        }

        /// <summary>
        /// 按 m_p1、m_p2 和型材宽度重建四根杆件；水平杆件占满宽度
        /// </summary>
        protected void CalcBars(double barWidth)
        {
            // With m_p1 (0,0), m_p2 (800,1200) and barWidth 60, the bottom bar's midline runs at y
            // 30 from x 0 to 800 and the left bar's at x 30 from y 0 to 1200, so the verticals
            // also run the full height and the bars overlap at the corners.
            double half = barWidth / 2;
            // Bars are kept and moved, so whatever grew against them keeps its container.
            BottomBar = PlaceBar(BottomBar, new UnitPoint(m_p1.X, m_p1.Y + half), new UnitPoint(m_p2.X, m_p1.Y + half), barWidth, BarPosition.Bottom);
            TopBar = PlaceBar(TopBar, new UnitPoint(m_p1.X, m_p2.Y - half), new UnitPoint(m_p2.X, m_p2.Y - half), barWidth, BarPosition.Top);
            LeftBar = PlaceBar(LeftBar, new UnitPoint(m_p1.X + half, m_p1.Y), new UnitPoint(m_p1.X + half, m_p2.Y), barWidth, BarPosition.Left);
            RightBar = PlaceBar(RightBar, new UnitPoint(m_p2.X - half, m_p1.Y), new UnitPoint(m_p2.X - half, m_p2.Y), barWidth, BarPosition.Right);
        }

        private Bar PlaceBar(Bar bar, UnitPoint p1, UnitPoint p2, double barWidth, BarPosition position)
        {
            // A new bar is owned by this object; every bar gets the new ends and width, with
            // actual ends equal to drawn ones, and takes this object's pen colour and width.
            bar = bar ?? new Bar(p1, p2, barWidth, position, this);
            bar.P1 = bar.P1A = p1;
            bar.P2 = bar.P2A = p2;
            bar.BarWidth = barWidth;
            bar.Color = Color;
            bar.Width = Width;
            return bar;
        }
    }

    /// <summary>
    /// 框内由四根杆件围成的一个格子
    /// </summary>
    public class ClosedContainer : IContainer
    {
        public ClosedContainer(IBar left, IBar top, IBar right, IBar bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public string Id
        {
            // Built from the inner edges to one decimal place, so cells with the same inner
            // rectangle share an Id.
            get { return string.Format("{0:0.#},{1:0.#},{2:0.#},{3:0.#}", Left.Right, Bottom.Top, Right.Left, Top.Bottom); }
        }

        public IBar Left { get; }
        public IBar Top { get; }
        public IBar Bottom { get; }
        public IBar Right { get; }

        public bool IsSquare
        {
            // Always true for this container.
            get { return true; }
        }

        public IEnumerable<UnitPoint> Vertrices
        {
            get
            {
                // Inner corners, anticlockwise in Y-up coordinates: left-bottom, right-bottom,
                // right-top, left-top.
                yield return new UnitPoint(Left.Right, Bottom.Top);
                yield return new UnitPoint(Right.Left, Bottom.Top);
                yield return new UnitPoint(Right.Left, Top.Bottom);
                yield return new UnitPoint(Left.Right, Top.Bottom);
            }
        }

        public bool Contains(UnitPoint point)
        {
            // Inclusive test against the inner edges, so a point on a bar's inner face is inside.
            return point.X >= Left.Right && point.X <= Right.Left && point.Y >= Bottom.Top && point.Y <= Top.Bottom;
        }

        public IEnumerable<IBar> Bars
        {
            get { return new[] { Left, Top, Right, Bottom }; }
        }
    }
}
