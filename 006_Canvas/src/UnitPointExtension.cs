/*
 * Returns a new UnitPoint with X and Y each rounded, to two decimals by default.
 */
using CydeTo.MathUtil;

namespace Canvas
{
    public static class UnitPointExtension
    {
        public static UnitPoint Round(this UnitPoint point, int decimals = 2)
        {
            return new UnitPoint(MyMath.Round(point.X, decimals), MyMath.Round(point.Y, decimals));
        }
    }
}
