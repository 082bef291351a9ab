using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 拉手可见性
    /// </summary>
    public enum HandleVisible
    {
        /// <summary>
        /// Left and Right are single sides; All means both, not a flag combination of Left and
        /// Right.
        /// </summary>
        [Description("无")]
        None, // 不显示
        [Description("左")]
        Left, // 边框左侧显示
        [Description("右")]
        Right, // 边框右侧显示
        [Description("全部")]
        All,  // 左右都显示
    }
}
