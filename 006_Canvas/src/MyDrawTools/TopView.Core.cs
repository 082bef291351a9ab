/*
 * A canvas object anchored at the single point P1 that draws a top view of all frames on its
 * layer, ordered left to right. Draw records P1's screen position, shifts the graphics by the
 * model origin's screen X, paints, and restores the graphics state. It then stores the screen
 * rectangle that the bounding, hit and selection tests read. Moving, rotating and flipping act on
 * P1 only, and the frames are read from the layer on each access.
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
    /// 俯视图：放在画布上的一个点(P1)，从那里往右画出图层里全部框从上往下看的样子
    /// </summary>
    [ProtoContract]
    public partial class TopView
    {
        public static string ObjectType
        {
            get { return "topView"; }
        }

        [ProtoMember(1)]
        private UnitPoint m_p1;

        /// <summary>
        /// Screen rectangle from the last Draw; it is empty before the first draw, so hit tests
        /// find nothing until then.
        /// </summary>
        private RectangleF m_screenRect = RectangleF.Empty;

        private RectangleF m_unitrect;

        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        /// <summary>
        /// 文字大小(设计单位)
        /// </summary>
        public float DefaultFontSize
        {
            get { return 60; }
        }

        /// <summary>
        /// 图层里的全部框，从左到右
        /// </summary>
        public List<Frame> AllFrames
        {
            // Read fresh from the layer on every access and ordered by each frame's P1.X; an empty
            // list when there is no layer.
            get { return Layer == null ? new List<Frame>() : Layer.Objects.OfType<Frame>().OrderBy(f => f.P1.X).ToList(); }
        }

        /// <summary>
        /// 第一个框：它决定是门还是窗
        /// </summary>
        public Frame Frame
        {
            // Null when the layer holds no frames.
            get { return AllFrames.FirstOrDefault(); }
        }

        /// <summary>
        /// P1 在屏幕上的位置，画的时候更新
        /// </summary>
        public PointF ScreenPoint { get; private set; }

        public string Id
        {
            get { return ObjectType; }
        }

        public UnitPoint RepeatStartingPoint
        {
            get { return m_p1; }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Layer = layer;
            Color = layer.Color;
            Width = layer.Width;
            m_p1 = point;
        }

        public IDrawObject Clone()
        {
            var view = new TopView();
            view.Copy(this);
            view.m_p1 = m_p1;
            return view;
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            ScreenPoint = canvas.ToScreen(m_p1);
            m_unitrect = unitrect;
            // Restoring in finally keeps the translation from reaching later drawing, even if
            // painting throws.
            var state = canvas.Graphics.Save();
            try
            {
                // The painter places x by lengths from the model's origin: shift the picture to where that origin is drawn.
                canvas.Graphics.TranslateTransform(canvas.ToScreen(new UnitPoint(0, 0)).X, 0);
                Draw(canvas);
            }
            finally
            {
                canvas.Graphics.Restore(state);
            }
            // The width is the sum of the frames' absolute total widths; the height reaches 300
            // units above and below P1, 600 in all.
            var width = canvas.ToScreen(AllFrames.Sum(f => Math.Abs(f.TotalWidth)));
            m_screenRect = new RectangleF(ScreenPoint.X, ScreenPoint.Y - canvas.ToScreen(300), width, canvas.ToScreen(600));
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            return m_screenRect;
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // Tested in screen space against the rectangle of the last draw.
            return m_screenRect.Contains(canvas.ToScreen(point));
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            var p = canvas.ToScreen(m_p1);
            var r = ScreenUtils.ToScreen(canvas, rect);
            // With anyPoint the rectangles only need to meet; otherwise the selection must contain
            // P1's screen point.
            return anyPoint ? r.IntersectsWith(m_screenRect) : r.Contains(p);
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // While placing, P1 follows the cursor; OnMouseDown fixes it and finishes.
            m_p1 = point;
        }

        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            m_p1 = point;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        public void Move(UnitPoint offset)
        {
            m_p1 = m_p1.Move(offset.X, offset.Y);
        }

        public string GetInfoAsString()
        {
            return string.Format("{0}: {1}", Id, m_p1.PosAsString());
        }

        public void Rotate(UnitPoint pivot, double angle)
        {
            m_p1 = MathAlgorithm.Rotate(m_p1, pivot, angle);
        }

        public void FlipHorizontal(UnitPoint pivot)
        {
            m_p1 = MathAlgorithm.FlipHorizontal(m_p1, pivot);
        }

        public void FlipVertical(UnitPoint pivot)
        {
            m_p1 = MathAlgorithm.FlipVertical(m_p1, pivot);
        }
    }
}
