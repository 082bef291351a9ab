using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// DoorWindowTypeByEng repeats these members with the same numbers, so casting through int (2
    /// becomes DoubleWindow) picks the English Description. Add or renumber members in both enums
    /// together.
    /// </summary>
    public enum DoorWindowType
    {
        /// <summary>
        /// 左单耳窗
        /// </summary>
        [Description("左单耳窗")]
        LeftSingleWindow=0,
        /// <summary>
        /// 右单耳窗
        /// </summary>
         [Description("右单耳窗")]
        RightSingleWindow=1,
        /// <summary>
        /// 双耳窗
        /// </summary>
         [Description("双耳窗")]
        DoubleWindow=2
    }

    /// <summary>
    /// 门窗类型英文
    /// </summary>
    public enum DoorWindowTypeByEng
    {
        /// <summary>
        /// 左单耳窗
        /// </summary>
        [Description("Left Monaural Window")]
        LeftSingleWindow = 0,
        /// <summary>
        /// 右单耳窗
        /// </summary>
        [Description("Right Monaural Window")]
        RightSingleWindow = 1,
        /// <summary>
        /// 双耳窗
        /// </summary>
        [Description("Binaural Window")]
        DoubleWindow = 2
    }
}
