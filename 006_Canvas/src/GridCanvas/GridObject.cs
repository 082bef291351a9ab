using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Canvas;
using Canvas.DrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 格条设计里的矩形图元：P1 左下、P2 右上
    /// </summary>
    [ProtoContract]
    public abstract class GridObject : DrawObjectBase, IDrawObject
    {
        [ProtoMember(1)]
        public UnitPoint P1 { get; set; }

        [ProtoMember(2)]
        public UnitPoint P2 { get; set; }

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
            get { return ScreenUtils.GetRect(Math.Min(P1.X, P2.X), Math.Max(P1.Y, P2.Y), Math.Abs(TotalWidth), Math.Abs(TotalHeight)); }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = P2 = point;
            Width = layer.Width;
            Color = layer.Color;
            Layer = layer;
        }

        public virtual IDrawObject Clone()
        {
            var obj = (GridObject)MemberwiseClone();
            obj.Selected = false;
            return obj;
        }

        public virtual bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return ScreenUtils.GetRect(P1, P2, 0).Contains((float)point.X, (float)point.Y);
        }

        public virtual bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            var own = ScreenUtils.GetRect(P1, P2, 0);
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

        protected Pen OutlinePen(ICanvas canvas)
        {
            return Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
        }
    }

    /// <summary>
    /// 格条设计里的文字提示
    /// </summary>
    [ProtoContract]
    public class Tooltip : GridObject
    {
        public static string ObjectType
        {
            get { return "tooltip"; }
        }

        [ProtoMember(1)]
        public string Text { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 文字从 P1 起向右写，外框按字的大小
        /// </summary>
        public override RectangleF GetBoundingRect(ICanvas canvas)
        {
            var at = canvas.ToScreen(P1);
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                var size = canvas.Graphics == null ? new SizeF((Text ?? "").Length * 7, 14) : canvas.Graphics.MeasureString(Text ?? "", font);
                return new RectangleF(at.X, at.Y - size.Height, size.Width, size.Height);
            }
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            var rc = GetBoundingRect(canvas);
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            using (var brush = new SolidBrush(Color))
                canvas.Graphics.DrawString(Text ?? "", font, brush, rc.X, rc.Y);
        }
    }

    /// <summary>
    /// 参考线：画格条时对齐用
    /// </summary>
    [ProtoContract]
    public class GridReferenceLine : Line
    {
        public new static string ObjectType
        {
            get { return "gridReferenceLine"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            using (var pen = new Pen(Color.SteelBlue) { DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot })
                canvas.DrawLine(canvas, Selected ? DrawUtils.SelectedPen : pen, P1, P2);
        }
    }
}
