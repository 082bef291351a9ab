/*
 * Moves and resizes a control in one step. The action's offsets and size changes are converted to
 * the root report's ReportUnit, added to the current bounds and applied together through
 * ControlBoundsSetter.SetBounds.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class ResizeControlActionInvoker : EditActionBaseInvoker<ResizeControlAction> {
        protected override void ControlInvoke(XRControl control, ResizeControlAction editAction) {
            ReportUnit reportUnit = control.RootReport.ReportUnit;
            RectangleF controlBounds = control.BoundsF;
            controlBounds.X += ConvertTo(editAction.OffsetX, reportUnit);
            controlBounds.Y += ConvertTo(editAction.OffsetY, reportUnit);
            // Pairing an offset with an opposite size change keeps the far edge fixed. After
            // conversion, OffsetX -10 with WidthChange 10 moves the left edge 10 to the left while
            // the right edge stays where it was.
            controlBounds.Size += ConvertTo(new SizeF(editAction.WidthChange, editAction.HeightChange), reportUnit);
            ControlBoundsSetter.SetBounds(control, controlBounds, null);
        }
    }
}
