using System.ComponentModel;
namespace CydeTo.DataTools
{
    /// <summary>
    /// 横斜撑开扇位置
    /// </summary>
    public enum RodPosition
    {
        /// <summary>
        /// 包框
        /// </summary>
        [Description("包框")] ContainFrame,
        /// <summary>
        /// 料端
        /// </summary>
        [Description("料端")] ProfileEnd,
    }
}
