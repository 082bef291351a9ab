using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Canvas
{
    /// <summary>
    /// 设计单位的矩形与屏幕矩形之间的换算(设计单位 Y 向上，矩形的 Y 是上边)
    /// </summary>
    public static class ScreenUtils
    {
        public static RectangleF GetRect(double x, double y, double w, double h)
        {
            return new RectangleF((float)x, (float)y, (float)w, (float)h);
        }

        public static RectangleF ToScreen(ICanvas canvas, RectangleF unitrect)
        {
            PointF p = canvas.ToScreen(new UnitPoint(unitrect.X, unitrect.Y));
            return new RectangleF(p.X, p.Y, canvas.ToScreen(unitrect.Width), canvas.ToScreen(unitrect.Height));
        }

        public static RectangleF ToScreenNormalized(ICanvas canvas, RectangleF unitrect)
        {
            return ToScreen(canvas, unitrect);
        }

        public static RectangleF ToUnitNormalized(ICanvas canvas, Rectangle screenrect)
        {
            UnitPoint p = canvas.ToUnit(new PointF(screenrect.X, screenrect.Y));
            return new RectangleF((float)p.X, (float)p.Y, (float)canvas.ToUnit(screenrect.Width), (float)canvas.ToUnit(screenrect.Height));
        }
    }

    /// <summary>
    /// 点、线的几何计算
    /// </summary>
    public static class HitUtil
    {
        public static double Distance(UnitPoint p1, UnitPoint p2)
        {
            double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static UnitPoint CenterPointFrom2Points(UnitPoint p1, UnitPoint p2)
        {
            return new UnitPoint((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
        }

        public static UnitPoint LineMidpoint(UnitPoint p1, UnitPoint p2)
        {
            return CenterPointFrom2Points(p1, p2);
        }

        /// <summary>
        /// 线段与 X 轴的夹角，弧度
        /// </summary>
        public static double LineAngleR(UnitPoint p1, UnitPoint p2)
        {
            return Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
        }

        /// <summary>
        /// 线段与 X 轴的夹角，0 到 360 度
        /// </summary>
        public static double LineAngle(UnitPoint p1, UnitPoint p2)
        {
            double angle = RadiansToDegrees(LineAngleR(p1, p2));
            return angle < 0 ? angle + 360 : angle;
        }

        public static double DegressToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        public static double AngleToRadian(double degrees)
        {
            return DegressToRadians(degrees);
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        public static bool PointInPoint(UnitPoint p, UnitPoint testpoint, float threshold)
        {
            return Distance(p, testpoint) <= threshold;
        }

        /// <summary>
        /// 点到线段的最近点
        /// </summary>
        public static UnitPoint NearestPointOnLine(UnitPoint lp1, UnitPoint lp2, UnitPoint p)
        {
            double dx = lp2.X - lp1.X, dy = lp2.Y - lp1.Y;
            double len = dx * dx + dy * dy;
            if (len == 0) return lp1;
            double t = Math.Max(0, Math.Min(1, ((p.X - lp1.X) * dx + (p.Y - lp1.Y) * dy) / len));
            return new UnitPoint(lp1.X + t * dx, lp1.Y + t * dy);
        }

        public static bool IsPointInLine(UnitPoint lp1, UnitPoint lp2, UnitPoint p, float threshold)
        {
            return Distance(NearestPointOnLine(lp1, lp2, p), p) <= threshold;
        }
    }

    /// <summary>
    /// 画点、线时常用的画笔和画刷
    /// </summary>
    public static class DrawUtils
    {
        public static Pen SelectedPen = new Pen(Color.Magenta, 1) { DashStyle = DashStyle.Dash };

        public static Brush TransparentWhiteBrush = new SolidBrush(Color.FromArgb(128, Color.White));

        public static void DrawNode(ICanvas canvas, UnitPoint nodepoint)
        {
            PointF p = canvas.ToScreen(nodepoint);
            canvas.Graphics.FillRectangle(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
            canvas.Graphics.DrawRectangle(Pens.Black, p.X - 3, p.Y - 3, 6, 6);
        }
    }
}

namespace Canvas.DrawTools
{
    /// <summary>
    /// 点绕中心的旋转与镜像
    /// </summary>
    public static class MathAlgorithm
    {
        public static UnitPoint Rotate(UnitPoint point, UnitPoint pivot, double angle)
        {
            double r = HitUtil.DegressToRadians(angle);
            double dx = point.X - pivot.X, dy = point.Y - pivot.Y;
            return new UnitPoint(pivot.X + dx * Math.Cos(r) - dy * Math.Sin(r), pivot.Y + dx * Math.Sin(r) + dy * Math.Cos(r));
        }

        public static UnitPoint FlipHorizontal(UnitPoint point, UnitPoint pivot)
        {
            return new UnitPoint(2 * pivot.X - point.X, point.Y);
        }

        public static UnitPoint FlipVertical(UnitPoint point, UnitPoint pivot)
        {
            return new UnitPoint(point.X, 2 * pivot.Y - point.Y);
        }
    }
}
