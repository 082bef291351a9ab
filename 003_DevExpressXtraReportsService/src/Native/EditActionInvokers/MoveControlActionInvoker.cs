/*
 * Moves a control by the action's offset, which ConvertTo adapts to the root report's ReportUnit
 * before it is added to the current location.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraReports.UI;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class MoveControlActionInvoker : EditActionBaseInvoker<MoveControlAction> {
        protected override void ControlInvoke(XRControl control, MoveControlAction editAction) {
            control.LocationF += ConvertTo(new SizeF(editAction.OffsetX, editAction.OffsetY), control.RootReport.ReportUnit);
        }
    }
}
