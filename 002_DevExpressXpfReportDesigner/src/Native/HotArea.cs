/*
 * Holds a rectangle tied to an element and tests whether a point hits it, using its hot area type
 * to choose among no hit, the whole rectangle or only a band along its edges.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System.Windows;
    using DevExpress.Xpf.Core.Native;
    public class HotArea {
        public Rect Bounds { get; set; }
        public FrameworkElement Element { get; set; }
        public HotAreaType HotAreaType { get; set; }
        /// <summary>
        /// The width of each edge band, in the same units as Bounds.
        /// </summary>
        const int bordersWidth = 10;
        public bool IsInside(Point pt) {
            switch(HotAreaType) {
                case HotAreaType.None:
                    return false;
                case HotAreaType.WholeArea:
                    return RectExtension.IsInside(Bounds, pt);
                // A hit is any point within 10 units inside one of the four edges, with the edges
                // included; for Bounds (0,0,100,50), (50,5) hits the top band and (50,25) misses.
                case HotAreaType.Borders:
                    return (pt.X >= Bounds.X && pt.X <= Bounds.Right && pt.Y >= Bounds.Y && pt.Y <= Bounds.Y + bordersWidth) ||
                        (pt.X >= Bounds.X && pt.X <= Bounds.Right && pt.Y >= Bounds.Bottom - bordersWidth && pt.Y <= Bounds.Bottom) ||
                        (pt.Y >= Bounds.Y && pt.Y <= Bounds.Bottom && pt.X >= Bounds.X && pt.X <= Bounds.X + bordersWidth) ||
                        (pt.Y >= Bounds.Y && pt.Y <= Bounds.Bottom && pt.X >= Bounds.Right - bordersWidth && pt.X <= Bounds.Right);
                // Any other hot area type throws rather than guessing a hit.
                default:
                    throw new System.NotSupportedException();
            }
        }
    }
}
