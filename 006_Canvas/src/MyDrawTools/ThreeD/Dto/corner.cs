/*
 * Turns a Couple into a bar record for 3D output, copying its midpoint, width and actual length.
 */
using CydeTo.MathUtil;

namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class corner : bar
    {
        public corner(Couple c)
        {
            // Angle is always zero here, and x_offset stays 0 until a caller sets it.
            this.angle = 0;
            this.centerPoint = c.MidPoint;
            this.width = c.CoupleWidth;
            this.height = c.ActualLength;  //竖柱的高
        }

        public double angle { get; set; }
        public double width { get; set; }
        public double height { get; set; }

        /// <summary>
        /// 基于房间(左下角)的坐标
        /// </summary>
        public UnitPoint centerPoint { get; set; }

        /// <summary>
        /// 在柱子上的偏移
        /// </summary>
        public double x_offset { get; set; }

    }
}
