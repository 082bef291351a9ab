/*
 * Lists the ways a leaf can open. Only the first few members have descriptions, which Openway's
 * inner and outer tests read. The Chinese names and the two-letter names at the end are aliases
 * that share values with earlier members, so they compare equal to them and are stored as the same
 * numbers.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇的开启方式。名字中 Out 为外开，Back 为内开，NoHandle 为不带执手的从扇
    /// </summary>
    public enum LeafOpenWay
    {
        None = 0,
        [Description("左内开")] LeftWindow,
        [Description("右内开")] RightWindow,
        [Description("左外开")] LeftOutWindow,
        [Description("右外开")] RightOutWindow,
        [Description("左内开(无执手)")] LeftWindowNoHandle,
        [Description("右内开(无执手)")] RightWindowNoHandle,
        [Description("固定")] RightFixedWindow,
        Left,
        Right,
        Up,
        Down,
        LeftUp,
        LeftDown,
        RightUp,
        RightDown,
        LeftBack,
        RightBack,
        UpBack,
        DownBack,
        LeftUpBack,
        LeftDownBack,
        RightUpBack,
        RightDownBack,
        NormalLeft,
        FixLeft,
        Fixed,
        FixedStyle,
        NoneOpenWay,
        InOut,
        BiStopScreen,
        NinnyDegreeScreen,
        LeftFixRightMove,
        RightFixLeftMove,
        LeftWindRightWind,
        RightWindLeftWind,
        /// <summary>
        /// Aliases add no new values, so the value count stays at the last member before them.
        /// </summary>
        固定 = Fixed,
        左内开 = LeftWindow,
        右内开 = RightWindow,
        左外开 = LeftOutWindow,
        右外开 = RightOutWindow,
        Bt = LeftWindow,
        Bb = RightWindow,
        At = LeftOutWindow,
        Ab = RightOutWindow,
    }
}
