/*
 * Gives the report designer client the binding of a control's main property as a string. The field
 * list service turns the binding's data source object into an id the client knows.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// Tells which property of a control takes a field binding, and writes that binding for the
    /// designer client as "dataSourceId;dataMember".
    /// </summary>
    class ReportClientBindingExportHelper : IClientBindingExportHelper {
        readonly IDataSourceFieldListService dataSourceFieldListService;
        public ReportClientBindingExportHelper(IDataSourceFieldListService dataSourceFieldListService) {
            Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");
            this.dataSourceFieldListService = dataSourceFieldListService;
        }
        /// <summary>
        /// The first matching type wins; any other control has no default binding property and gets
        /// null.
        /// </summary>
        public string GetDefaultBindingPropertyName(object control) {
            if(control is XRPictureBox)
                return "Image";
            if(control is XRCheckBox)
                return "Checked";
            if(control is XRLabel || control is XRTableCell)
                return "Text";
            return null;
        }
        public string GetBindingString(object control) {
            string propertyName = GetDefaultBindingPropertyName(control);
            // A property name is found only for the report control types checked above, so only
            // those controls reach the cast.
            XRBinding binding = propertyName != null ? ((XRControl)control).DataBindings[propertyName] : null;
            if(binding == null)
                return null;
            // A binding with no data source of its own passes a null id.
            return XRBindingHelper.SaveToString(binding.DataSource != null ? dataSourceFieldListService.GetDataSourceId(binding.DataSource) : null, binding);
        }
    }
}
