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
            float size = (float)canvas.ToUnit(14);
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
}
