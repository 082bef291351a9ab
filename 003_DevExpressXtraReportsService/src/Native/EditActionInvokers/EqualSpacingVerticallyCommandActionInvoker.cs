/*
 * Spreads controls sorted by Y so that every gap between one control's bottom and the next
 * control's top equals the average of the current gaps.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class EqualSpacingVerticallyCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public EqualSpacingVerticallyCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationY)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            float differenceSum = 0f;
            for(int i = 1; i < controls.Count; i++)
                differenceSum += controls[i].LocationF.Y - (controls[i - 1].LocationF.Y + controls[i - 1].SizeF.Height);
            // The gaps are averaged over Count - 1. Tops 0, 30 and 100 with heights of 20 give
            // gaps 10 and 50, averaging 30, so the tops become 0, 50 and 100.
            differenceSum /= controls.Count - 1;
            for(int i = 1; i < controls.Count; i++)
                controls[i].LocationF = new PointF(controls[i].LocationF.X, controls[i - 1].LocationF.Y + controls[i - 1].SizeF.Height + differenceSum);
        }
    }
}
