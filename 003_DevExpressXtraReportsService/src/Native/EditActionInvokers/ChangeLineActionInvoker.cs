/*
 * Applies a ChangeLineAction to an XRLine on the service side, taking color, direction, style and
 * width from the action's LineSpecifics.
 */
using System.Drawing;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class ChangeLineActionInvoker : EditActionBaseInvoker<XRLine, ChangeLineAction> {
        protected override void ControlInvoke(XRLine line, ChangeLineAction editAction) {
            LineSpecifics specifics = editAction.Specifics;
            // ColorARGB is a packed 32-bit ARGB integer, and Color.FromArgb unpacks it, alpha
            // included.
            line.ForeColor = Color.FromArgb(specifics.ColorARGB);
            line.StylePriority.UseForeColor = false;
            line.LineDirection = specifics.LineDirection;
            line.LineStyle = specifics.LineStyle;
            line.LineWidth = specifics.LineWidth;
        }
    }
}
