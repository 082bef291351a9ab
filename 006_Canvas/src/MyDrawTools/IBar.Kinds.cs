/*
 * A bar seen as a container: the centre-line position of vertical and horizontal bars, the width a
 * hidden bar still takes, the vertical mullions resting on it or butting under it (which
 * GetLinkCount counts as joints), and how deep other profiles insert into it.
 */
using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // 杆件作为扇的容器：中线位置、显示与否、搭在它上面的中梃，以及别的型材插进它的深度
    public partial interface IBar
    {
        /// <summary>
        /// 竖杆中线的 X
        /// </summary>
        double X { get; set; }

        /// <summary>
        /// 横杆中线的 Y
        /// </summary>
        double Y { get; set; }

        /// <summary>
        /// 不显示的杆件(如无下框的门)计算时占的宽度；为空时按型材宽
        /// </summary>
        double? VirtualWidth { get; }

        bool IsVisibility { get; }

        /// <summary>
        /// 下端搭在这根横杆上的竖中梃
        /// </summary>
        List<Mullion> UpMullions { get; }

        /// <summary>
        /// 上端顶在这根横杆下的竖中梃
        /// </summary>
        List<Mullion> DownMullions { get; }

        double GlassInsertLen { get; }

        double QueryInsertLength(ProfileData profile);

        double QueryInsertLengthV(ProfileData profile);

        double QueryInsertLengthByTrackNo(ProfileData profile, int trackNo);
    }
}
