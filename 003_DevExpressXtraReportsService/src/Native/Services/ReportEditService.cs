/*
 * Turns an XtraReport into design-mode XAML for a remote designer and applies the edit actions the
 * designer sends back. StartDesign names any unnamed controls and records the requested XAML
 * compatibility for that report instance in a shared concurrent map. It then returns the XAML of
 * page 0 together with the serialized watermark and page settings. Edit replays actions on the
 * report and exports again, and EndDesign drops the map entry. Each export rebuilds the layout
 * document and configures a XamlExporter to write per-control custom properties and, when a REST
 * export endpoint is registered, to reference images by URI instead of embedding them.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ServiceModel;
namespace DevExpress.XtraReports.Service.Native.Services {
    using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
    using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
    using System.Runtime.Serialization;
    using DevExpress.DocumentServices.ServiceModel;
    using DevExpress.XtraReports.Service.Native.DAL;
    using DevExpress.XtraReports.Service.Native.Services;
    using DevExpress.Xpf.Printing.Service;
    public class ReportEditService : IReportEditService {
        readonly IExportFactory exportFactory;
        readonly IOperationEndpointService operationEndpointService;
        readonly IResourceProviderService resourceProviderService;
        readonly ISerializationService serializationService;
        /// <summary>
        /// Walks every nested component under the report's bands and gives each one whose Name is
        /// null or empty a name from ReportServiceHelper.MakeUniqueName, based on the component's
        /// type and the report.
        /// </summary>
        static void ResolveUnnamedXRControls(XtraReport report) {
            NestedComponentEnumerator en = new NestedComponentEnumerator(report.Bands);
            while (en.MoveNext()) {
                if (string.IsNullOrEmpty(en.Current.Name))
                    en.Current.Name = ReportServiceHelper.MakeUniqueName(en.Current.GetType(), report);
            }
        }
        /// <summary>
        /// Hooks WriteCustomProperties so that, for each control written, the optional callback
        /// fills a dictionary, which is then serialized with DataContractSerializer using the
        /// printing known types and written as a dxren attribute. One dictionary and one serializer
        /// are created per exporter and shared by every control in that export.
        /// </summary>
        static void ConfigureXamlExporterToCustomizeDesignProperties(XamlExporter exporter, string reportName, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
            Dictionary<string, object> properties = new Dictionary<string, object>();
            var serializer = new DataContractSerializer(typeof (Dictionary<string, object>), DevExpress.Xpf.Printing.ServiceKnownTypeProvider.GetKnownTypes(null));
            exporter.WriteCustomProperties += (s, e) => {
                XRControl control = (XRControl) e.Obj;
                if(customizeXamlElementsProperties != null)
                    customizeXamlElementsProperties(reportName, control, properties);
                // With a null callback the dictionary stays empty, so no attribute is written for
                // any control.
                if (properties.Count == 0) 
                    return;
                using (MemoryStream stream = new MemoryStream()) {
                    serializer.WriteObject(stream, properties);
                    e.Writer.WriteAttribute(XamlNsPrefix.dxren, XamlAttribute.DesignPropertiesXRControlCustomProperties, stream.GetUTF8String());
                }
                // The dictionary is captured once per exporter, so it is cleared after each write;
                // otherwise one control's entries would be written again for the next control.
                properties.Clear();
            };
        }
        /// <summary>
        /// XAML compatibility per report instance. StartDesign sets it, every export reads it, and
        /// EndDesign removes it. A report that is not present here exports with the default
        /// XamlCompatibility value that TryGetValue leaves.
        /// </summary>
        readonly ConcurrentDictionary<XtraReport, XamlCompatibility> compatibilities = new ConcurrentDictionary<XtraReport, XamlCompatibility>();
        public ReportEditService(IExportFactory exportFactory, IConfigurationService configurationContainer, IOperationEndpointService operationEndpointService, IResourceProviderService resourceProviderService, ISerializationService serializationService) {
            Guard.ArgumentNotNull(exportFactory, "exportFactory");
            Guard.ArgumentNotNull(configurationContainer, "configurationContainer");
            Guard.ArgumentNotNull(operationEndpointService, "operationEndpointService");
            Guard.ArgumentNotNull(resourceProviderService, "resourceProviderService");
            Guard.ArgumentNotNull(serializationService, "serializationService");
            this.exportFactory = exportFactory;
            this.operationEndpointService = operationEndpointService;
            this.resourceProviderService = resourceProviderService;
            this.serializationService = serializationService;
        }
        /// <summary>
        /// Order matters here: controls are named and the compatibility is stored before
        /// GetReportXamlPage reads the map, so the first page already uses both.
        /// </summary>
        public ReportDesignerPage StartDesign(XtraReport report, string reportName, XamlCompatibility compatibility, ReportSessionId reportSessionId, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
            ResolveUnnamedXRControls(report);
            compatibilities[report] = compatibility;
            // The watermark is cast to the XtraPrinting.Drawing Watermark type before it is passed
            // to Serialize.
            var watermark = serializationService.Serialize((DevExpress.XtraPrinting.Drawing.Watermark)report.Watermark);
            // Page settings carry the margins, paper kind and landscape flag of the report.
            PageData pageData = new PageData(new MarginsF(report.Margins), report.PaperKind, report.Landscape);
            var pageSettings = serializationService.Serialize(pageData);
            return new ReportDesignerPage {
                ReportSessionId = reportSessionId,
                Xaml = GetReportXamlPage(report, reportName, customizeXamlElementsProperties),
                Watermark = watermark,
                PageData = pageSettings
            };
        }
        /// <summary>
        /// A null action array returns null and skips the export, while an empty array still
        /// re-exports. Actions run in array order, and each is dispatched to an invoker chosen by
        /// the action's runtime type.
        /// </summary>
        public virtual string Edit(XtraReport report, string reportName, EditActionBase[] editActions, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
            if (editActions == null)
                return null;
            foreach (var editAction in editActions) {
                EditActionInvokerFactory.Create(editAction.GetType()).Invoke(report, editAction);
            }
            return GetReportXamlPage(report, reportName, customizeXamlElementsProperties);
        }
        /// <summary>
        /// TryRemove simply does nothing for a report that was never registered or was already
        /// removed.
        /// </summary>
        public virtual void EndDesign(XtraReport report) {
            XamlCompatibility xamlCompatibility;
            compatibilities.TryRemove(report, out xamlCompatibility);
        }
        /// <summary>
        /// When no IExportServiceRest endpoint URI is available, images stay embedded in the XAML.
        /// Otherwise embedding is turned off and each image is resolved to a resource URI under
        /// that endpoint.
        /// </summary>
        void ConfigureXamlExporterToNotEmbedImages(XamlExporter exporter, PrintingSystemBase ps) {
            var figureUri = operationEndpointService.GetEndpointUri<IExportServiceRest>();
            if (figureUri == null)
                return;
            exporter.EmbedImagesToXaml = false;
            exporter.ImageResolve += (s, e) => e.Uri = GenerateImageUri(ps, figureUri, e.Image);
        }
        /// <summary>
        /// Builds the report's layout view document, then exports it with the exporter switched to
        /// design mode and wired for custom properties and image URIs.
        /// </summary>
        string GetReportXamlPage(XtraReport report, string reportName, CustomizeXamlElementsProperties customizeXamlElementsProperties) {
            report.CreateLayoutViewDocument();
            XamlCompatibility compatibility;
            compatibilities.TryGetValue(report, out compatibility);
            Action<XamlExporter> configureExporter = xamlExporter => {
                xamlExporter.IsDesignMode = true;
                ConfigureXamlExporterToCustomizeDesignProperties(xamlExporter, reportName, customizeXamlElementsProperties);
                ConfigureXamlExporterToNotEmbedImages(xamlExporter, report.PrintingSystem);
            };
            return GetReportXamlPage(report, configureExporter);
        }
        /// <summary>
        /// Creates a pages exporter, applies the stored compatibility, and runs the configuration
        /// callback on its inner XamlExporter. It then exports only page index 0 of the printing
        /// system's document into memory and returns it as UTF-8 text.
        /// </summary>
        string GetReportXamlPage(XtraReport report, Action<XamlExporter> configureExporter) {
            XamlCompatibility compatibility;
            compatibilities.TryGetValue(report, out compatibility);
            IXamlPagesExporter xamlExporter = exportFactory.CreateXamlPagesExporter();
            xamlExporter.Compatibility = compatibility;
            configureExporter(xamlExporter.InnerExporter);
            using (MemoryStream stream = new MemoryStream()) {
                xamlExporter.Export(report.PrintingSystem.Document, 0, stream);
                return stream.GetUTF8String();
            }
        }
        /// <summary>
        /// Stores the image with the resource provider under the given printing system, binds the
        /// returned key by position into ExportService's resource URI template relative to the REST
        /// endpoint, and returns the absolute URI.
        /// </summary>
        string GenerateImageUri(PrintingSystemBase context, Uri restEndpointUri, Image image) {
            string key = resourceProviderService.AddImage(context, image);
            var fileUri = ExportService.GetResourceUriTemplate.BindByPosition(restEndpointUri, key);
            return fileUri.AbsoluteUri;
        }
    }
}
