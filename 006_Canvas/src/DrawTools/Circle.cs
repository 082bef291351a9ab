/*
 * Stores a circle as a center UnitPoint and a radius.
 */
namespace Canvas.DrawTools
{
    /// <summary>
    /// 圆
    /// </summary>
    public partial class Circle
    {
        public UnitPoint Center { get; set; }

        public double Radius { get; set; }
    }
}
