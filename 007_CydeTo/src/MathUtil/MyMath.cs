using System;

namespace CydeTo.MathUtil
{
    /// <summary>
    /// Comparisons with a tolerance, and the rounding of lengths, areas and weights.
    /// </summary>
    public static class MyMath
    {
        /// <summary>
        /// The tolerance under which two values count as equal.
        /// </summary>
        public const double RATIO = 1e-6;

        public static bool IsZero(double value, double tolerance = RATIO)
        {
            return Math.Abs(value) < tolerance;
        }

        public static bool IsEqual(this double a, double b, double tolerance = RATIO)
        {
            return Math.Abs(a - b) < tolerance;
        }

        public static bool IsSmallerOrEqual(double a, double b)
        {
            return a < b || IsEqual(a, b);
        }

        /// <summary>
        /// A null value counts as zero.
        /// </summary>
        public static bool IsMathZero(double? value)
        {
            return IsZero(value ?? 0);
        }

        public static bool IsMathEqual(double? a, double? b)
        {
            return IsEqual(a ?? 0, b ?? 0);
        }

        public static double Round(this double value, int digits = 0)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds up at the given number of decimals: 1.231 at 2 gives 1.24.
        /// </summary>
        public static double Ceiling(this double value, int digits)
        {
            var factor = Math.Pow(10, digits);
            return Math.Ceiling(Math.Round(value * factor, 6)) / factor;
        }

        /// <summary>
        /// An area in square metres, to 2 decimals.
        /// </summary>
        public static double CalcuArea(double area)
        {
            return Round(area, 2);
        }

        /// <summary>
        /// A weight in kilograms, to 2 decimals.
        /// </summary>
        public static double CalcWeight(double weight)
        {
            return Round(weight, 2);
        }
    }
}
