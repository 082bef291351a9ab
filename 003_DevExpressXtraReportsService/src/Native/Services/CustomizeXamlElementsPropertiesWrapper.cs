/*
 * Supplies a CustomizeXamlElementsProperties delegate that fills a property dictionary for a
 * report's control. Every designer control service from the extensions factory writes into the
 * same dictionary in turn, and the overridden-functionality service runs last.
 */
namespace DevExpress.XtraReports.Service.Native.Services
{
    using System.Collections.Generic;
    using DevExpress.Utils;
    using DevExpress.XtraReports.Service.Extensions;
    using DevExpress.XtraReports.Service.Native.Services.Factories;
    using DevExpress.XtraReports.UI;
    class CustomizeXamlElementsPropertiesWrapper
    {
        readonly IDelegateOverriddenFunctionalityReportService functionality;
        readonly IXRExtensionsFactory extensionsFactory;

        public CustomizeXamlElementsPropertiesWrapper(IDelegateOverriddenFunctionalityReportService functionality, IXRExtensionsFactory extensionsFactory)
        {
            Guard.ArgumentNotNull(functionality, "functionality");
            Guard.ArgumentNotNull(extensionsFactory, "extensionsFactory");
            this.functionality = functionality;
            this.extensionsFactory = extensionsFactory;
        }

        public CustomizeXamlElementsProperties CustomizeXamlElementsPropertiesMethod
        {
            // Each access returns a new delegate bound to this instance.
            get { return new CustomizeXamlElementsProperties(this.CustomizeXamlElementsProperties); }
        }

        void CustomizeXamlElementsProperties(string reportName, XRControl control, IDictionary<string, object> properties)
        {
            foreach (IDesignerControlService service in this.extensionsFactory.GetDesignerControlServices())
            {
                service.FillCustomProperties(reportName, control, properties);
            }
            this.functionality.FillCustomProperties(reportName, control, properties);
        }
    }
}
