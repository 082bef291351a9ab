namespace CydeTo.DataTools
{
    /// <summary>
    /// Values count up one by one and are not bit flags. MiddleInFrame (0x3) equals
    /// SeparationWithJoin | SeparationWithOutJoin, so never combine members.
    /// </summary>
    public enum FrameJoinType
    {
        /// <summary>
        /// 无连接
        /// </summary>
        Null = 0x0,
        /// <summary>
        /// 定义的大框分隔小框，两边都有铝型材料连接
        /// </summary>
        SeparationWithJoin = 0x1,
        /// <summary>
        /// 画布中的线自动设为大框分隔小框，两边没有铝型材料连接
        /// </summary>
        SeparationWithOutJoin = 0x2,
        /// <summary>
        /// 框中间拆断
        /// </summary>
        MiddleInFrame = 0x3,
        /// <summary>
        /// 两个窗框连接，不连框角
        /// </summary>
        WithOutFrameCorner = 0x4,
        /// <summary>
        /// 两个窗框连接，连框角
        /// </summary>
        WithFrameCorner = 0x5


    }
}
