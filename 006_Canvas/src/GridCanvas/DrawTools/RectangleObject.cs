/*
 * Gives box-shaped drawing objects shared behaviour built from two corners, P1 and P2. Subclasses
 * supply only Id and Draw. Hit testing, rectangle selection, the bounding box and the info text
 * are all derived from the corners, and Move shifts both. A mouse press ends placement at once, so
 * these objects are placed rather than dragged out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProtoBuf;

namespace Canvas.DrawTools
{
    /// <summary>
    /// 矩形图元：P1 左下、P2 右上
    /// </summary>
    [ProtoContract]
    public abstract class RectangleObject : DrawObjectBase, IDrawObject
    {
        [ProtoMember(1)]
        public UnitPoint P1 { get; set; }

        [ProtoMember(2)]
        public UnitPoint P2 { get; set; }

        /// <summary>
        /// The width and height are signed and turn negative when P1 is not to the left of or below
        /// P2, so size displays take Math.Abs.
        /// </summary>
        public double TotalWidth
        {
            get { return P2.X - P1.X; }
        }

        public double TotalHeight
        {
            get { return P2.Y - P1.Y; }
        }

        public UnitPoint Center
        {
            get { return HitUtil.CenterPointFrom2Points(P1, P2); }
        }

        public abstract string Id { get; }

        /// <summary>
        /// 设计单位的矩形，Y 是上边
        /// </summary>
        public RectangleF UnitRect
        {
            // With P1 (0,0) and P2 (10,5), this gives X 0, Y 5 (the top), width 10 and height 5.
            get { return ScreenUtils.GetRect(Math.Min(P1.X, P2.X), Math.Max(P1.Y, P2.Y), Math.Abs(TotalWidth), Math.Abs(TotalHeight)); }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = P2 = point;
            Width = layer.Width;
            Color = layer.Color;
            Layer = layer;
        }

        /// <summary>
        /// A shallow copy, so reference fields are shared with the original; a CrossPoint clone,
        /// for example, points to the same HBar and VBar. Selected is cleared so the copy does not
        /// start selected.
        /// </summary>
        public virtual IDrawObject Clone()
        {
            var obj = (RectangleObject)MemberwiseClone();
            obj.Selected = false;
            return obj;
        }

        public virtual bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // An exact box test in unit coordinates, with no screen tolerance.
            return ScreenUtils.GetRect(P1, P2, 0).Contains((float)point.X, (float)point.Y);
        }

        public virtual bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            var own = ScreenUtils.GetRect(P1, P2, 0);
            // With anyPoint set, overlapping the rectangle is enough; otherwise the box must lie
            // fully inside it.
            return anyPoint ? rect.IntersectsWith(own) : rect.Contains(own);
        }

        public abstract void Draw(ICanvas canvas, RectangleF unitrect);

        public virtual RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, UnitRect);
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }

        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public UnitPoint RepeatStartingPoint
        {
            get { return P1; }
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public virtual ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        public virtual void Move(UnitPoint offset)
        {
            P1 = P1.Move(offset);
            P2 = P2.Move(offset);
        }

        public string GetInfoAsString()
        {
            return string.Format("{0}: {1:0.#} x {2:0.#}", Id, Math.Abs(TotalWidth), Math.Abs(TotalHeight));
        }

        /// <summary>
        /// Uses the shared selection pen when selected, otherwise a pen in the object's own colour
        /// and width.
        /// </summary>
        protected Pen OutlinePen(ICanvas canvas)
        {
            return Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
        }
    }
}
