/*
 * Stacks controls sorted by Y with no vertical gaps. Each top is set to the previous control's
 * already updated bottom. Tops 0, 30 and 60 with heights 10 and 20 become 0, 10 and 30.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class RemoveVerticalSpacingCommandActionInvoker : ExecuteCommandActionBaseInvoker {
        public RemoveVerticalSpacingCommandActionInvoker()
            : base(new System.Comparison<XRControl>(CompareControlsByLocationY)) {
        }

        protected override void ControlInvoke(XRControl primaryControl, IList<XRControl> controls) {
            for(int i = 1; i < controls.Count; i++)
                controls[i].LocationF = new PointF(
                    controls[i].LocationF.X,
                    controls[i - 1].LocationF.Y + controls[i - 1].SizeF.Height);
        }
    }
}
