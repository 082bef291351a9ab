/*
 * Converts rectangles between design units (Y up, with a rectangle's Y as its top edge) and screen
 * pixels through ICanvas. It also supplies the point and segment geometry used for hit tests and
 * snapping: distances, angles, nearest points and segment crossing. DrawUtils maps unit points to
 * the screen and then draws dimension lines, handles and node squares straight onto
 * canvas.Graphics. MathAlgorithm rotates and mirrors points about a pivot. Nothing here keeps
 * state except DrawUtils' static pens, brushes and colors, which every caller shares.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Canvas
{
    /// <summary>
    /// 设计单位的矩形与屏幕矩形之间的换算(设计单位 Y 向上，矩形的 Y 是上边)
    /// </summary>
    public static partial class ScreenUtils
    {
        public static RectangleF GetRect(double x, double y, double w, double h)
        {
            return new RectangleF((float)x, (float)y, (float)w, (float)h);
        }

        public static RectangleF ToScreen(this RectangleF unitrect, ICanvas canvas)
        {
            return ToScreen(canvas, unitrect);
        }

        /// <summary>
        /// Only the top-left corner goes through the point mapping. Width and height are scaled as
        /// plain lengths, so they stay positive even though the Y axis flips.
        /// </summary>
        public static RectangleF ToScreen(ICanvas canvas, RectangleF unitrect)
        {
            PointF p = canvas.ToScreen(new UnitPoint(unitrect.X, unitrect.Y));
            return new RectangleF(p.X, p.Y, canvas.ToScreen(unitrect.Width), canvas.ToScreen(unitrect.Height));
        }

        public static RectangleF ToScreenNormalized(ICanvas canvas, RectangleF unitrect)
        {
            return ToScreen(canvas, unitrect);
        }

        /// <summary>
        /// This is the inverse of ToScreen: the screen top-left corner becomes the unit top edge,
        /// and the pixel sizes are scaled back to unit lengths.
        /// </summary>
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
        public static double LineAngleR(UnitPoint p1, UnitPoint p2, double startAngle = 0)
        {
            // Atan2 gives a value in (-π, π], from which startAngle is subtracted. For example,
            // (0,0) to (1,1) gives π/4.
            return Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) - startAngle;
        }

        /// <summary>
        /// 线段与 X 轴的夹角，0 到 360 度
        /// </summary>
        public static double LineAngle(UnitPoint p1, UnitPoint p2)
        {
            double angle = RadiansToDegrees(LineAngleR(p1, p2));
            // Negative angles are shifted into 0..360. For example, (0,0) to (0,-1) gives Atan2 =
            // -π/2, which is -90 and becomes 270.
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
            // The test is inclusive: a point exactly threshold away still counts as a hit.
            return Distance(p, testpoint) <= threshold;
        }

        /// <summary>
        /// 点到线段的最近点
        /// </summary>
        public static UnitPoint NearestPointOnLine(UnitPoint lp1, UnitPoint lp2, UnitPoint p)
        {
            double dx = lp2.X - lp1.X, dy = lp2.Y - lp1.Y;
            // This is the squared length. Dividing the dot product by it gives the projection
            // parameter t without a square root.
            double len = dx * dx + dy * dy;
            // A zero-length segment has no direction, so its single point is the nearest point.
            if (len == 0) return lp1;
            // t is clamped to 0..1 so the result stays on the segment. For lp1(0,0), lp2(10,0) and
            // p(15,3), t = 150/100 = 1.5, which is clamped to 1, giving (10,0).
            double t = Math.Max(0, Math.Min(1, ((p.X - lp1.X) * dx + (p.Y - lp1.Y) * dy) / len));
            return new UnitPoint(lp1.X + t * dx, lp1.Y + t * dy);
        }

        public static bool CircleHitPoint(UnitPoint center, float radius, UnitPoint point)
        {
            return Distance(center, point) <= radius;
        }

        /// <summary>
        /// 以 basePoint 为起点，把 point 的方向对齐到 angleStep 度的整数倍，长度不变
        /// </summary>
        public static UnitPoint OrthoPointD(UnitPoint basePoint, UnitPoint point, double angleStep)
        {
            // The length is kept and only the direction snaps. For base (0,0), point (10,1) and
            // step 45, the angle is about 5.7°, so Round(0.127) = 0 and the result is about
            // (10.05, 0).
            double length = Distance(basePoint, point);
            double step = DegressToRadians(angleStep);
            // angleStep must be non-zero. With 0, step is 0 and the division and multiplication
            // give NaN coordinates.
            double angle = Math.Round(LineAngleR(basePoint, point) / step) * step;
            return new UnitPoint(basePoint.X + length * Math.Cos(angle), basePoint.Y + length * Math.Sin(angle));
        }

        /// <summary>
        /// 两条线段是否相交(含端点相接)
        /// </summary>
        public static bool LinesIntersect(UnitPoint a1, UnitPoint a2, UnitPoint b1, UnitPoint b2)
        {
            // Each cross product's sign says which side of the other segment's line an endpoint
            // lies on.
            double d1 = Cross(b1, b2, a1), d2 = Cross(b1, b2, a2), d3 = Cross(a1, a2, b1), d4 = Cross(a1, a2, b2);
            // The segments cross properly when each one's endpoints lie strictly on opposite sides
            // of the other's line.
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
                return true;
            // A zero cross product means an endpoint is collinear with the other segment. It
            // counts only if it also lies within that segment's extent, which covers touching and
            // overlapping cases. Exact zero is needed, so near-collinear float values fall through
            // to false.
            return (d1 == 0 && OnSegment(b1, b2, a1)) || (d2 == 0 && OnSegment(b1, b2, a2))
                || (d3 == 0 && OnSegment(a1, a2, b1)) || (d4 == 0 && OnSegment(a1, a2, b2));
        }

        /// <summary>
        /// 线段是否穿过或落在设计单位矩形(Y 是上边)里
        /// </summary>
        public static bool LineIntersectWithRect(UnitPoint p1, UnitPoint p2, RectangleF rect)
        {
            var lt = new UnitPoint(rect.Left, rect.Top);
            var rt = new UnitPoint(rect.Right, rect.Top);
            // With Y up and Y as the top edge, the bottom edge is at Top - Height.
            var lb = new UnitPoint(rect.Left, rect.Top - rect.Height);
            var rb = new UnitPoint(rect.Right, rect.Top - rect.Height);
            Func<UnitPoint, bool> inside = p => p.X >= rect.Left && p.X <= rect.Right && p.Y <= rect.Top && p.Y >= rect.Top - rect.Height;
            // The inside tests catch a segment that lies wholly in the rectangle and so crosses no
            // edge.
            return inside(p1) || inside(p2) || LinesIntersect(p1, p2, lt, rt) || LinesIntersect(p1, p2, rt, rb)
                || LinesIntersect(p1, p2, rb, lb) || LinesIntersect(p1, p2, lb, lt);
        }

        private static double Cross(UnitPoint o, UnitPoint a, UnitPoint b)
        {
            // This is the z component of (a-o)×(b-o). It is positive when b lies counterclockwise
            // of a as seen from o, with Y up.
            return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
        }

        private static bool OnSegment(UnitPoint a, UnitPoint b, UnitPoint p)
        {
            // A bounding-box check is enough here because it is only reached after a zero cross
            // product has shown the three points are collinear.
            return p.X >= Math.Min(a.X, b.X) && p.X <= Math.Max(a.X, b.X) && p.Y >= Math.Min(a.Y, b.Y) && p.Y <= Math.Max(a.Y, b.Y);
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
        /// <summary>
        /// These are shared static instances, so disposing or changing one affects every drawing
        /// that uses it.
        /// </summary>
        public static Pen SelectedPen = new Pen(Color.Magenta, 1) { DashStyle = DashStyle.Dash };

        public static Brush TransparentWhiteBrush = new SolidBrush(Color.FromArgb(128, Color.White));

        public static Color FlyScreenFillColor = Color.FromArgb(60, Color.Gray);
        public static Color FlyScreenFillColorOut = Color.FromArgb(40, Color.DimGray);
        public static Color FlyScreenHighlightedColor = Color.FromArgb(90, Color.SteelBlue);

        /// <summary>
        /// 尺寸线：p1 到 p2 之间平行于它们的线，side 为 -1 画在下方(左方)，1 画在上方(右方)，
        /// 离开 20 像素；textRect 是文字所在的屏幕矩形，供点击修改尺寸
        /// </summary>
        public static void DrawDim(ICanvas canvas, Color color, string text, UnitPoint p1, UnitPoint p2, int side, Font font, out RectangleF textRect, bool extensionLines)
        {
            PointF s1 = canvas.ToScreen(p1), s2 = canvas.ToScreen(p2);
            // The dimension counts as horizontal when its screen extent in X is at least its
            // extent in Y. A 45° pair is therefore treated as horizontal.
            bool horizontal = Math.Abs(s2.X - s1.X) >= Math.Abs(s2.Y - s1.Y);
            // Screen Y grows downwards, so "below" is +Y on screen.
            float dx = horizontal ? 0 : side * 20, dy = horizontal ? -side * 20 : 0;
            PointF d1 = new PointF(s1.X + dx, s1.Y + dy), d2 = new PointF(s2.X + dx, s2.Y + dy);
            // The pen is created and disposed for each call, and both ends get arrow caps.
            using (var pen = new Pen(color, 1) { StartCap = LineCap.ArrowAnchor, EndCap = LineCap.ArrowAnchor })
                canvas.Graphics.DrawLine(pen, d1, d2);
            if (extensionLines)
                using (var pen = new Pen(color, 1))
                {
                    canvas.Graphics.DrawLine(pen, s1, d1);
                    canvas.Graphics.DrawLine(pen, s2, d2);
                }
            SizeF size = canvas.Graphics.MeasureString(text, font);
            PointF mid = new PointF((d1.X + d2.X) / 2, (d1.Y + d2.Y) / 2);
            // textRect receives the text's screen rectangle. For horizontal dimensions the text
            // sits 2 px below the line when side < 0 and above it otherwise. For vertical
            // dimensions it sits left of the line when side < 0 and right of it otherwise.
            textRect = horizontal
                ? new RectangleF(mid.X - size.Width / 2, mid.Y + (side < 0 ? 2 : -size.Height - 2), size.Width, size.Height)
                : new RectangleF(mid.X + (side < 0 ? -size.Width - 2 : 2), mid.Y - size.Height / 2, size.Width, size.Height);
            using (var brush = new SolidBrush(color))
                canvas.Graphics.DrawString(text, font, brush, textRect.Location);
        }

        /// <summary>
        /// 执手：贴在杆件的一侧，right 为 true 时画在杆件右边
        /// </summary>
        public static void DrawHandle(ICanvas canvas, UnitPoint point, bool right, double profileWidth)
        {
            // The handle is half the profile width wide and twice the profile width tall. For a
            // profile width of 60 that is 30 by 120 units before conversion to pixels.
            float w = canvas.ToScreen(profileWidth / 2), h = canvas.ToScreen(profileWidth * 2);
            PointF p = canvas.ToScreen(point);
            // The box is centered vertically on the point. When right is true it starts at the
            // point's X; otherwise it ends there.
            var rect = new RectangleF(right ? p.X : p.X - w, p.Y - h / 2, w, h);
            canvas.Graphics.FillRectangle(Brushes.DimGray, rect);
            canvas.Graphics.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static void DrawNode(ICanvas canvas, UnitPoint nodepoint)
        {
            PointF p = canvas.ToScreen(nodepoint);
            // The node is a fixed 6×6 pixel square centered on the point, so it keeps the same
            // size at any zoom.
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
            // The angle is in degrees, and a positive angle turns counterclockwise with Y up. For
            // example, (1,0) rotated 90 about the origin gives about (0,1), with tiny float
            // residue in X.
            double r = HitUtil.DegressToRadians(angle);
            double dx = point.X - pivot.X, dy = point.Y - pivot.Y;
            return new UnitPoint(pivot.X + dx * Math.Cos(r) - dy * Math.Sin(r), pivot.Y + dx * Math.Sin(r) + dy * Math.Cos(r));
        }

        public static UnitPoint FlipHorizontal(UnitPoint point, UnitPoint pivot)
        {
            // This mirrors across the vertical line through the pivot. With pivot X 5, point X 2
            // becomes 8.
            return new UnitPoint(2 * pivot.X - point.X, point.Y);
        }

        public static UnitPoint FlipVertical(UnitPoint point, UnitPoint pivot)
        {
            return new UnitPoint(point.X, 2 * pivot.Y - point.Y);
        }
    }
}
