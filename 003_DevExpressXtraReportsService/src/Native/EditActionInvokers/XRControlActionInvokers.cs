/*
 * Applies edits that target a single report control: setting a property by name, setting a color
 * property, calling a method through reflection, binding a control to data, and changing borders.
 * Properties are looked up through TypeDescriptor and methods through reflection, so the action
 * carries names rather than typed members. Edits that change appearance also clear the matching
 * StylePriority flag, so the control's own value takes precedence over its style. The binding edit
 * takes an IDataSourceFieldListService in its constructor and passes it, with the root report, to
 * ApplyBinding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Service.Native.Services;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class AssignPropertyActionInvoker : EditActionBaseInvoker<AssignPropertyAction> {
        protected override void ControlInvoke(XRControl control, AssignPropertyAction editAction) {
            // The PropertyDescriptorCollection indexer returns null for an unknown name, so an
            // unknown PropertyName fails on the SetValue call. The value is assigned as received,
            // without conversion.
            var currentPropertyDescriptor = TypeDescriptor.GetProperties(control)[editAction.PropertyName];
            currentPropertyDescriptor.SetValue(control, editAction.Value);
        }
    }

    class AssignColorPropertyActionInvoker : EditActionBaseInvoker<AssignColorPropertyAction> {
        protected override void ControlInvoke(XRControl control, AssignColorPropertyAction editAction) {
            var currentPropertyDescriptor = TypeDescriptor.GetProperties(control)[editAction.PropertyName];
            // The unboxing cast succeeds only if Value holds a boxed int. FromArgb reads alpha
            // from the high byte of that int.
            int argb = (int)editAction.Value;
            Color color = Color.FromArgb(argb);
            currentPropertyDescriptor.SetValue(control, color);

            // Builds the StylePriority flag name from the property name. Example: "BackColor"
            // becomes "UseBackColor", which is then set to false.
            string useFlagName = "Use" + editAction.PropertyName;
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(control.StylePriority)[useFlagName];
            propertyDescriptor.SetValue(control.StylePriority, false);
        }
    }

    class CallMethodActionInvoker : EditActionBaseInvoker<CallMethodAction> {
        protected override void ControlInvoke(XRControl control, CallMethodAction editAction) {
            MethodInfo methodInfo;
            // When the first argument is an XRTableCell, the overload taking a single XRTableCell
            // is chosen explicitly. Otherwise the lookup is by name alone, which throws
            // AmbiguousMatchException if the method is overloaded.
            if(editAction.Arguments != null && editAction.Arguments.Length > 0 && editAction.Arguments[0] is XRTableCell) {
                methodInfo = control.GetType().GetMethod(editAction.MethodName, new Type[] { typeof(XRTableCell) });
            } else {
                methodInfo = control.GetType().GetMethod(editAction.MethodName);
            }
            methodInfo.Invoke(control, editAction.Arguments);
        }
    }

    class AssignXRBindingActionInvoker : EditActionBaseInvoker<AssignXRBindingAction> {
        readonly IDataSourceFieldListService dataSourceFieldListService;

        public AssignXRBindingActionInvoker(IDataSourceFieldListService dataSourceFieldListService) {
            Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");
            this.dataSourceFieldListService = dataSourceFieldListService;
        }

        protected override void ControlInvoke(XRControl control, AssignXRBindingAction editAction) {
            ApplyBinding(control, editAction.Binding, control.RootReport, dataSourceFieldListService);
        }
    }

    public class ChangeBordersActionInvoker : EditActionBaseInvoker<ChangeBordersAction> {
        protected override void ControlInvoke(XRControl control, ChangeBordersAction editAction) {
            var borderSide = editAction.BorderSide;
            control.StylePriority.UseBorders = false;
            switch(borderSide) {
                case BorderSide.None:
                case BorderSide.All:
                    control.Borders = borderSide;
                    break;
                case BorderSide.Left:
                case BorderSide.Right:
                case BorderSide.Top:
                case BorderSide.Bottom:
                    // XOR toggles just that side. Example: Borders of Left|Top toggled with Top
                    // become Left. Combined values other than All match no case, so only the
                    // UseBorders flag changes.
                    control.Borders ^= borderSide;
                    break;
            }

        }
    }

    public class ChangeBordersWidthActionInvoker : EditActionBaseInvoker<ChangeBordersWidthAction> {
        protected override void ControlInvoke(XRControl control, ChangeBordersWidthAction editAction) {
            control.StylePriority.UseBorderWidth = false;
            // The width arrives untyped and is converted to a single-precision float, which throws
            // if the value cannot be converted.
            control.BorderWidth = Convert.ToSingle(editAction.BorderWidth);
        }
    }

    public class ChangeBordersDashStyleActionInvoker : EditActionBaseInvoker<ChangeBordersDashStyleAction> {
        protected override void ControlInvoke(XRControl control, ChangeBordersDashStyleAction editAction) {
            control.StylePriority.UseBorderDashStyle = false;
            control.BorderDashStyle = editAction.BorderDashStyle;
        }
    }
}
