/*
 * Builds a padded rectangle around a segment.
 */
using System;
using System.Drawing;

namespace Canvas
{
    public static partial class ScreenUtils
    {
        /// <summary>
        /// 两点围成的矩形(X、Y 取小的一端)，四边各放宽 width 的一半
        /// </summary>
        public static RectangleF GetRect(UnitPoint p1, UnitPoint p2, double width)
        {
            double x = Math.Min(p1.X, p2.X), y = Math.Min(p1.Y, p2.Y);
            // For p1 (0,0), p2 (100,0) and width 10 this gives (-5, -5, 110, 10). Here Y is the
            // smaller Y, not the top edge.
            return new RectangleF((float)(x - width / 2), (float)(y - width / 2), (float)(Math.Abs(p2.X - p1.X) + width), (float)(Math.Abs(p2.Y - p1.Y) + width));
        }
    }
}
