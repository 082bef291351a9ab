namespace CydeTo.DataTools.Addon
{
    /// <summary>
    /// 锁安装状态
    /// </summary>
    public enum LockAndHandlePosition
    {
        /// <summary>
        /// Values follow declaration order (0, 1, 2), so append new members rather than insert.
        /// </summary>
        Side,//安装在墙面上
        Overlap,//安装在扇面上
        /// <summary>
        /// Collid means wall and sash placements both exist and clash.
        /// </summary>
        Collid,//两者都存在，并且是冲突的
        CrashPosition,
        HookPosition,
        EdgePosition,
        /// <summary>
        /// On both sides of the leaf.
        /// </summary>
        Both,
    }

    /// <summary>
    /// 填空料所在位置
    /// </summary>
    public enum PositionSide
    {
        /// <summary>
        /// 左侧
        /// </summary>
        Left,

        /// <summary>
        /// 右侧
        /// </summary>
        Right
    }

    /// <summary>
    /// 开扇类型
    /// </summary>
    public enum SashLeafType
    {
        /// <summary>
        /// 普通开扇
        /// </summary>
        Glass,

        /// <summary>
        /// 带纱开扇
        /// </summary>
        Screen,

        GLASS = Glass,
    }
}
