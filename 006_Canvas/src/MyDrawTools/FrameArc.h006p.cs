using System;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 圆弧框：框顶为一段圆弧，拱高 ArcHeight
    /// </summary>
    public partial class FrameArc : Frame
    {
        public double ArcHeight { get; set; }

        /// <summary>
        /// 顶弧的圆心：弦为框顶，拱高 ArcHeight
        /// </summary>
        public UnitPoint Center
        {
            get
            {
                double halfChord = TotalWidth / 2;
                double radius = (halfChord * halfChord + ArcHeight * ArcHeight) / (2 * ArcHeight);
                return new UnitPoint(P1.X + halfChord, P2.Y + ArcHeight - radius);
            }
        }
    }
}
