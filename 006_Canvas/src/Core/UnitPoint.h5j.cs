namespace Canvas
{
    public partial struct UnitPoint
    {
        public static UnitPoint operator +(UnitPoint a, UnitPoint b)
        {
            return new UnitPoint(a.X + b.X, a.Y + b.Y);
        }
    }
}
