/*
 * Centers a group of controls horizontally within the primary control's parent by shifting all of
 * them by one common offset, which keeps their spacing.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class LayoutCenterHorizontallyCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public LayoutCenterHorizontallyCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationX)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            // The offset is half the parent width minus the midpoint between the first control's
            // left and the last control's right. A parent 200 wide and a span from 20 to 80 give
            // 100 - 50 = 50.
            float offset = primaryControl.Parent.BoundsF.Width / 2 - 
                (controls[0].LocationF.X + controls[controls.Count - 1].RightF) / 2;
            foreach(XRControl control in controls)
                control.LocationF = new PointF(control.LocationF.X + offset, control.LocationF.Y);
        }
    }
}
