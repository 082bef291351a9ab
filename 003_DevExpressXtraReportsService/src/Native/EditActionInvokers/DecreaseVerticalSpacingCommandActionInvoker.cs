/*
 * Moves controls sorted by Y up one grid height at a time to tighten vertical spacing. Control i
 * and every control after it shift up only when control i would still stay at or below the
 * previous control's top. With grid height 10 and tops 0, 15 and 40, the tops become 0, 5 and 20.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class DecreaseVerticalSpacingCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public DecreaseVerticalSpacingCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationY)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            for(int i = 1; i < controls.Count; i++) {
                if(controls[i].LocationF.Y - GridSizeInPixels.Height >= controls[i - 1].LocationF.Y) {
                    controls[i].LocationF = new System.Drawing.PointF(
                        controls[i].LocationF.X, 
                        controls[i].LocationF.Y - GridSizeInPixels.Height);
                    for(int j = i + 1; j < controls.Count; j++) {
                        controls[j].LocationF = new System.Drawing.PointF(
                            controls[j].LocationF.X, 
                            controls[j].LocationF.Y - GridSizeInPixels.Height);
                    }
                }
            }
        }
    }
}
