// Stand-in for the designer helper that sets a control bounds: only the members that the parts call.
using System.Drawing;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    public static partial class ControlBoundsSetter {
        public static void SetBounds(XRControl control, RectangleF bounds, object changeService) {
            control.BoundsF = bounds;
        }
    }
}
