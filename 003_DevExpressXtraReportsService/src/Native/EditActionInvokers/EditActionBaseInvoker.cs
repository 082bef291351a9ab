/*
 * Generic adapters over the untyped invoker: the sealed override casts the control and action to
 * the declared types and calls the typed ControlInvoke. A mismatched control or action throws
 * InvalidCastException. The one-parameter form fixes the control type to XRControl.
 */
namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
    using DevExpress.XtraReports.UI;
    public abstract class EditActionBaseInvoker<TControl, TAction> : Service.EditActionBaseInvoker
        where TControl : XRControl
        where TAction : EditActionBase {
        protected sealed override void ControlInvoke(XRControl control, EditActionBase editAction) {
            this.ControlInvoke((TControl)control, (TAction)editAction);
        }
        protected abstract void ControlInvoke(TControl control, TAction editAction);
    }
    public abstract class EditActionBaseInvoker<TAction> : EditActionBaseInvoker<XRControl, TAction> where TAction : EditActionBase { }
}
