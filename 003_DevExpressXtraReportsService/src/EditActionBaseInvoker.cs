/*
 * Applies a designer edit action to one control of a report. Invoke resolves the target, which is
 * the report itself or a control found by name, and passes it to the subclass's ControlInvoke.
 * Static helpers let subclasses order controls by position, rescale 96 DPI pixel values to a
 * report unit, and replace or clear a control's default data binding. ParameterValidationException
 * is an InvalidOperationException with message and serialization constructors.
 */
namespace DevExpress.XtraReports.Service {
    using System;
    using System.Drawing;
    using System.Linq;
    using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraReports.Service.Native.Services;
    using DevExpress.XtraReports.UI;
    public abstract class EditActionBaseInvoker {
        internal static readonly SizeF GridSizeInPixels = new SizeF(12.5f, 12.5f);
        protected static readonly SizeF DefaultControlSize = new SizeF(100f, 23f);
        /// <summary>
        /// Source resolution for every ConvertTo overload: incoming values are taken as pixels at
        /// 96 per inch.
        /// </summary>
        protected static readonly float FromDpi = 96f;
        protected abstract void ControlInvoke(XRControl control, EditActionBase editAction);
        /// <summary>
        /// The difference is rounded up, not truncated, so X = 10.2 against 10.0 gives 1 while 10.0
        /// against 10.2 gives 0 and counts as equal.
        /// </summary>
        protected static int CompareControlsByLocationX(XRControl control1, XRControl control2) {
            PointF location1 = control1.LocationF;
            return (int)Math.Ceiling((double)location1.X - (double)control2.LocationF.X);
        }
        protected static int CompareControlsByLocationY(XRControl control1, XRControl control2) {
            PointF location1 = control1.LocationF;
            return (int)Math.Ceiling((double)location1.Y - (double)control2.LocationF.Y);
        }
        /// <summary>
        /// The search starts from the root report, not from baseControl, so any control in the same
        /// report can be reached by name from any starting control.
        /// </summary>
        internal static XRControl FindControl(XRControl baseControl, string controlName) {
            return ((XRControl)baseControl.RootReport).FindControl(controlName, false);
        }
        /// <summary>
        /// Rescales from FromDpi to the dots per inch that ToDpi reports for the given unit; the
        /// SizeF and PointF overloads below do the same per coordinate.
        /// </summary>
        protected static float ConvertTo(float value, ReportUnit unit) {
            return GraphicsUnitConverter.Convert(value, FromDpi, unit.ToDpi());
        }
        protected static SizeF ConvertTo(SizeF value, ReportUnit unit) {
            return GraphicsUnitConverter.Convert(value, FromDpi, unit.ToDpi());
        }
        protected static PointF ConvertTo(PointF value, ReportUnit unit) {
            return GraphicsUnitConverter.Convert(value, FromDpi, unit.ToDpi());
        }
        /// <summary>
        /// Nothing happens when the printing system has no IClientBindingExportHelper or the helper
        /// names no default property for this control; that helper is installed by
        /// AssignRemoteDesignerServices.
        /// </summary>
        protected static void ApplyBinding(XRControl control, XRBindingProxy binding, XtraReport rootReport, IDataSourceFieldListService dataSourceFieldListService) {
            PrintingSystemBase printingSystem = rootReport.PrintingSystem;
            IClientBindingExportHelper service = printingSystem.GetService<IClientBindingExportHelper>();
            if(service == null) return;
            string propertyName = service.GetDefaultBindingPropertyName(control);
            if(string.IsNullOrEmpty(propertyName)) return;
            if(binding != null) {
                object dataSource = dataSourceFieldListService.GetDataSource(binding.DataSource);
                string formatString = string.Empty;
                // A control keeps at most one binding per property here: the old binding is
                // removed before the new one is added, and its format string carries over to the
                // new binding.
                XRBinding existingBinding = control.DataBindings.FirstOrDefault(b => b.PropertyName == propertyName);
                if(existingBinding != null) {
                    formatString = existingBinding.FormatString;
                    control.DataBindings.Remove(existingBinding);
                }
                control.DataBindings.Add(new XRBinding(propertyName, dataSource, binding.DataMember, formatString));
            } else {
                // A null binding means unbind: only the binding on the default property is
                // removed, and bindings on other properties stay.
                XRBinding currentBinding = control.DataBindings[propertyName];
                if(currentBinding != null) control.DataBindings.Remove(currentBinding);
            }
        }
        public void Invoke(XtraReport report, EditActionBase editAction) {
            // The report itself is the target when the action names no control or names the
            // report.
            XRControl control = string.IsNullOrEmpty(editAction.ControlName) || report.Name == editAction.ControlName ? report : report.FindControl(editAction.ControlName, false);
            this.ControlInvoke(control, editAction);
        }
    }
    public class ParameterValidationException : InvalidOperationException {
        public ParameterValidationException(string message) : base(message) { }
        [System.Security.SecuritySafeCritical]
        protected ParameterValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
