namespace GridCanvas.MyDrawTools
{
    /// <summary>
    /// 方向类型
    /// </summary>
    public enum BarDirType
    {
        /// <summary>
        /// 垂直
        /// </summary>
        Vertical,

        /// <summary>
        /// 水平
        /// </summary>
        Horizontal,

        /// <summary>
        /// 倾斜45°
        /// </summary>
        Dir45,

        /// <summary>
        /// 正常所有的线段
        /// </summary>
        Normal,

        /// <summary>
        /// 任意
        /// </summary>
        Any,
    }
}
