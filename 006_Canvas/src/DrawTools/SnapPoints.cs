/*
 * Defines the snap-point kinds the canvas shows when the cursor nears a vertex or center. Each
 * kind stores its owner, the snapped point and a marker box sized in pixels. VertextSnapPoint
 * draws the box as a square and CenterSnapPoint draws it as a circle. ReferenceSnapLine holds a
 * fixed point and direction for alignment.
 */
using System.Drawing;

namespace Canvas.DrawTools
{
    /// <summary>
    /// 捕捉点的公共部分：一个小方框画出吸附的位置
    /// </summary>
    public abstract class SnapPointBase : ISnapPoint
    {
        protected SnapPointBase(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
        {
            Owner = owner;
            SnapPoint = snappoint;
            // The box is 14 screen pixels converted to units, so its size on screen is the same at
            // every zoom.
            float size = (float)canvas.ToUnit(14);
            // With Y up and Y as the top edge, adding half the size puts the point in the box's
            // middle.
            BoundingRect = new RectangleF((float)(snappoint.X - size / 2), (float)(snappoint.Y + size / 2), size, size);
        }

        public IDrawObject Owner { get; }
        public UnitPoint SnapPoint { get; }
        public RectangleF BoundingRect { get; }

        public virtual void Draw(ICanvas canvas)
        {
            RectangleF rc = ScreenUtils.ToScreen(canvas, BoundingRect);
            canvas.Graphics.DrawRectangle(Pens.Blue, rc.X, rc.Y, rc.Width, rc.Height);
        }
    }

    /// <summary>
    /// 图元的顶点
    /// </summary>
    public class VertextSnapPoint : SnapPointBase
    {
        public VertextSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }
    }

    /// <summary>
    /// 图元的中心
    /// </summary>
    public class CenterSnapPoint : SnapPointBase
    {
        public CenterSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            RectangleF rc = ScreenUtils.ToScreen(canvas, BoundingRect);
            // This uses the same box as the base class, drawn as a circle to mark a center.
            canvas.Graphics.DrawEllipse(Pens.Blue, rc.X, rc.Y, rc.Width, rc.Height);
        }
    }
}

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 参考线：过一点、沿一个方向的直线，用于对齐和标注
    /// </summary>
    public class ReferenceSnapLine
    {
        /// <summary>
        /// Point and direction are fixed at construction.
        /// </summary>
        public ReferenceSnapLine(UnitPoint point, UnitVector direction)
        {
            Point = point;
            Direction = direction;
        }

        public UnitPoint Point { get; }

        public UnitVector Direction { get; }
    }
}
