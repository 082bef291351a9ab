/*
 * Applies a ChangeShapeAction to an XRShape, copying angle, fill color, line width and stretch
 * from the action's ShapeSpecifics.
 */
using System.Drawing;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class ChangeShapeActionInvoker : EditActionBaseInvoker<XRShape, ChangeShapeAction> {
        protected override void ControlInvoke(XRShape shape, ChangeShapeAction editAction) {
            ShapeSpecifics specifics = editAction.Specifics;
            shape.Angle = specifics.Angle;
            // FillColorARGB is a packed ARGB integer, unpacked together with its alpha by
            // Color.FromArgb.
            shape.FillColor = Color.FromArgb(specifics.FillColorARGB);
            shape.LineWidth = specifics.LineWidth;
            shape.Stretch = specifics.StretchShape;
        }
    }
}
