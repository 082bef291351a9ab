/*
 * Gathers the controls an ExecuteCommandAction works on and passes them to a subclass together
 * with the primary control. The list holds the primary control followed by each control named in
 * ControlNames, each searched across the whole report. When a comparison was given at
 * construction, the list is sorted first.
 */
namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
    using DevExpress.XtraReports.UI;
    abstract class ExecuteCommandActionBaseInvoker : EditActionBaseInvoker<ExecuteCommandAction> {
        static IEnumerable<XRControl> FindControls(ExecuteCommandAction action, XRControl reportControl) {
            return action.ControlNames.Select(cn => FindControl(reportControl, cn));
        }
        readonly Comparison<XRControl> comparison;
        protected ExecuteCommandActionBaseInvoker(Comparison<XRControl> comparison) {
            this.comparison = comparison;
        }
        /// <summary>
        /// Leaves comparison null, so the list keeps its built order: primary control first, then
        /// names in ControlNames order.
        /// </summary>
        protected ExecuteCommandActionBaseInvoker() { }
        protected sealed override void ControlInvoke(XRControl control, ExecuteCommandAction editAction) {
            List<XRControl> controls = new List<XRControl>();
            // If ControlNames also lists the primary control, that control appears twice in the
            // list.
            controls.Add(control);
            controls.AddRange(FindControls(editAction, control));
            if (comparison != null) {
                controls.Sort(comparison);
            }
            this.ControlInvoke(control, controls);
        }
        protected abstract void ControlInvoke(XRControl primaryControl, IList<XRControl> controls);
    }
}
