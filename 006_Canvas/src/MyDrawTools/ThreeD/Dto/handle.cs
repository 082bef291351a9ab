/*
 * Describes a door handle for 3D output by its position, its lockTypeEnum value and a depth
 * offset.
 */
using CydeTo.MathUtil;

namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class handle : threeDBase
    {
        public UnitPoint position { get; set; }

        public lockTypeEnum lockType { get; set; }

        /// <summary>
        /// z偏移,(基于门的中心线)
        /// </summary>
        public double z_offset { get; set; }
    }
}
