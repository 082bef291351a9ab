namespace Canvas
{
    public partial struct UnitPoint
    {
        /// <summary>
        /// 两点之差，作为位移用
        /// </summary>
        public static UnitPoint operator -(UnitPoint a, UnitPoint b)
        {
            return new UnitPoint(a.X - b.X, a.Y - b.Y);
        }

        public UnitPoint Move(UnitPoint offset)
        {
            return Move(offset.X, offset.Y);
        }
    }
}
