namespace GridCanvas
{
    /// <summary>
    /// 玻处条裁断类型
    /// </summary>
    public enum AlumCutType
    {
        /// <summary>
        /// Cut angle in degrees for the glass strip ends.
        /// </summary>
        Cut90,
        Cut45,
    }
}
