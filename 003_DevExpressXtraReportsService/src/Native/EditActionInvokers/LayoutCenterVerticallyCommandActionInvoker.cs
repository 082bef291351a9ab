/*
 * Centers controls vertically within the primary control's parent by one shared offset, moving
 * only the controls that are in the primary control's band.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class LayoutCenterVerticallyCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public LayoutCenterVerticallyCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationY)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            var sameBandControls = controls.Where(c => c.Band == primaryControl.Band);

            // The offset comes from the span of all sorted controls, from the first top to the
            // last bottom, including any in other bands. A parent 100 high and a span from 10 to
            // 50 give 50 - 30 = 20.
            float offset = primaryControl.Parent.BoundsF.Height / 2 -
                (controls[0].LocationF.Y + controls[controls.Count - 1].BottomF) / 2;
            foreach(XRControl control in sameBandControls)
                control.LocationF = new PointF(control.LocationF.X, control.LocationF.Y + offset);
        }
    }
}
