/*
 * Creates a new report control at a drop point. ControlInvoke looks up the target parent by name.
 * DropSimpleControl then picks the control type from the dropped node's FieldListNodeSpecifics,
 * sizes the control to DefaultControlSize, places it at the drop point converted to report units,
 * gives it a unique name and attaches it to the parent.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Printing.Core;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class DropControlActionInvoker : EditActionBaseInvoker<XtraReport, DropControlAction> {
        /// <summary>
        /// Size, location, name and text are set only when both a control and a parent exist.
        /// Otherwise the new control, or null, is returned without being attached to the report.
        /// Parent is assigned after the name and bounds, and BringToFront then puts the control
        /// above its siblings.
        /// </summary>
        static XRControl DropSimpleControl(XtraReport report, XRControl parent, PointF location, SizeF size, FieldListNodeSpecifics specifics) {
            XRControl control = CreateSimpleControl(specifics);
            if(control != null && parent != null) {
                control.SizeF = size;
                control.LocationF = ConvertTo(location, report.ReportUnit);
                control.Name = ReportServiceHelper.MakeUniqueName(control.GetType(), report);
                // The new control's text starts out as its generated name.
                control.Text = control.Name;
                control.Parent = parent;
                control.BringToFront();
            }
            return control;
        }
        /// <summary>
        /// Any specifics value not listed falls to the default and yields null, so such a drop adds
        /// nothing.
        /// </summary>
        static XRControl CreateSimpleControl(FieldListNodeSpecifics specifics) {
            switch(specifics) {
                case FieldListNodeSpecifics.String:
                case FieldListNodeSpecifics.Char:
                case FieldListNodeSpecifics.DateTime:
                case FieldListNodeSpecifics.Int:
                case FieldListNodeSpecifics.Long:
                case FieldListNodeSpecifics.Float:
                case FieldListNodeSpecifics.Double:
                case FieldListNodeSpecifics.Decimal:
                case FieldListNodeSpecifics.Byte:
                    return new XRLabel();
                case FieldListNodeSpecifics.Bool:
                case FieldListNodeSpecifics.Url:
                case FieldListNodeSpecifics.Html:
                    return new XRCheckBox();
                case FieldListNodeSpecifics.Picture:
                    return new XRPictureBox();
                case FieldListNodeSpecifics.Line:
                    return new XRLine();
                case FieldListNodeSpecifics.RoundRectangle:
                    return new XRShape();
                default:
                    return null;
            }
        }

        protected override void ControlInvoke(XtraReport report, DropControlAction editAction) {
            // A parent name that matches no control leaves parent null, and DropSimpleControl then
            // adds nothing. Its return value is not used here.
            XRControl parent = report.FindControl(editAction.ParentName, false);
            DropSimpleControl(report, parent, new PointF(editAction.Left, editAction.Top), DefaultControlSize, editAction.Specifics); 
        }
    }
}
