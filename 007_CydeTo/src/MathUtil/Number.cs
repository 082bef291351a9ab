namespace CydeTo
{
    /// <summary>
    /// Number comparisons within MyMath's tolerance.
    /// </summary>
    public static class Number
    {
        public static bool GreatThan(double a, double b)
        {
            return a - b >= MathUtil.MyMath.RATIO;
        }
    }
}
