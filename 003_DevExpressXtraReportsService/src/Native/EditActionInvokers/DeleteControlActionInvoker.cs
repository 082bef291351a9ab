/*
 * Removes a report control in response to a delete edit action by handing it to
 * ControlDisposer.ProcessControl.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class DeleteControlActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            // A null or already disposed control is skipped, so repeating the delete does nothing.
            if(control != null && !control.IsDisposed)
                ControlDisposer.ProcessControl(control);
        }
    }
}
