/*
 * Every call that opens a report (design, parameters, lookups, build) goes through
 * CreateReportOrFault, which resolves the report, fixes its name, and then registers and fills its
 * data sources. StartDesign stores the report in the session container under a ReportSessionId.
 * SaveReport, InvokeReportEditing, ClearReport and GetDataSourcesForFieldList all reach that
 * report through ProcessSession, so StartDesign must come first, and ClearReport ends the session.
 * The wizard methods never touch a session: each builds a fresh throwaway report only to list its
 * registered data sources. Build and print calls are forwarded to their services by DocumentId and
 * PrintId.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Service.Extensions;
using DevExpress.XtraReports.Service.Native.Services.Domain;
using DevExpress.XtraReports.Service.Native.Services.Factories;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// What ReportService forwards to. A report is found, in this order, by the host's custom
    /// identity handling, the identity resolvers, the report resolvers, the host's CreateReportByName
    /// and last as a report class name, or, for a name the wizard gave, as a new report; a stored
    /// layout, from a report store or the host, then replaces its own. Design sessions live in the session container; built documents and print
    /// jobs in the build and print services.
    /// </summary>
    public class IntermediateReportService : IIntermediateReportService {
        /// <summary>
        /// Holds the open design sessions. Every design call after StartDesign finds its report
        /// here by its ReportSessionId.
        /// </summary>
        readonly IReportSessionContainerService sessionContainer;
        readonly IReportEditService reportEditService;
        readonly IDataSourceFieldListService dataSourceFieldListService;
        readonly IPrintingSystemConfigurationService printingSystemConfigurationService;
        readonly IXRExtensionsFactory extensionsFactory;
        readonly IReportFactory reportFactory;
        readonly IDocumentBuildService documentBuildService;
        readonly IDocumentPrintService documentPrintService;
        public IntermediateReportService(IReportSessionContainerService sessionContainer, IReportEditService reportEditService, IDataSourceFieldListService dataSourceFieldListService, IPrintingSystemConfigurationService printingSystemConfigurationService, IXRExtensionsFactory extensionsFactory, IReportFactory reportFactory, IDocumentBuildService documentBuildService, IDocumentPrintService documentPrintService) {
            Guard.ArgumentNotNull(sessionContainer, "sessionContainer");
            Guard.ArgumentNotNull(reportEditService, "reportEditService");
            Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");
            Guard.ArgumentNotNull(printingSystemConfigurationService, "printingSystemConfigurationService");
            Guard.ArgumentNotNull(extensionsFactory, "extensionsFactory");
            Guard.ArgumentNotNull(reportFactory, "reportFactory");
            this.sessionContainer = sessionContainer;
            this.reportEditService = reportEditService;
            this.dataSourceFieldListService = dataSourceFieldListService;
            this.printingSystemConfigurationService = printingSystemConfigurationService;
            this.extensionsFactory = extensionsFactory;
            this.reportFactory = reportFactory;
            this.documentBuildService = documentBuildService;
            this.documentPrintService = documentPrintService;
        }
        #region reports
        XtraReport CreateReport(InstanceIdentity identity, IDelegateOverriddenFunctionalityReportService functionality, bool getParameters, out string reportName) {
            // The name stays null unless the identity is a ReportNameIdentity that neither custom
            // handling nor an identity resolver answered; CreateReportOrFault then derives a name.
            reportName = null;
            XtraReport report;
            // When the host's handling returns true, its report is used as it is, with no layout
            // loading and no further resolution.
            if(functionality.TryCustomProcessInstanceIdentity(identity, out report))
                return report;
            // Select is lazy, so resolvers after the first one that returns a report are never
            // called.
            report = extensionsFactory.GetInstanceIdentityResolvers().Select(x => x.Resolve(identity)).FirstOrDefault(x => x != null);
            ReportNameIdentity nameIdentity = identity as ReportNameIdentity;
            // A report from a resolver, or an identity that is not a name, ends resolution here
            // without a stored layout. A non-name identity that no resolver knew gives null, which
            // the caller turns into a fault.
            if(report != null || nameIdentity == null)
                return report;
            reportName = nameIdentity.Value;
            // A copy of the out parameter, because C# does not let a lambda capture an out
            // parameter.
            string name = reportName;
            // Wizard names skip every resolver: the empty report gets all its content from the
            // stored layout loaded below.
            if(IsWizardGeneratedReportName(reportName, functionality))
                report = new XtraReport();
            else
                report = extensionsFactory.GetReportResolvers().Select(x => x.Resolve(name, getParameters)).FirstOrDefault(x => x != null)
                    ?? functionality.CreateReportByName(reportName)
                    ?? reportFactory.Create(reportName);
            // The stored layout is applied to any report found by name, whether it came from a
            // resolver, the host or the class name.
            if(report != null) {
                byte[] layout = LoadLayout(reportName, functionality);
                // With no stored layout, the report keeps the definition its class or resolver
                // gave it.
                if(layout != null)
                    using(MemoryStream stream = new MemoryStream(layout))
                        report.LoadLayoutFromXml(stream);
            }
            return report;
        }
        XtraReport CreateReportOrFault(InstanceIdentity identity, IDelegateOverriddenFunctionalityReportService functionality, bool getParameters, bool isDesignActive, out string reportName) {
            XtraReport report = CreateReport(identity, functionality, getParameters, out reportName);
            // Raised as a FaultException so that the service client receives a fault instead of a
            // null report.
            if(report == null)
                throw new FaultException(ReportServiceMessages.NoReport);
            // Example: a report from an identity resolver whose Name is empty is named by its
            // type's full name. That name is then used for data source registration and for the
            // session.
            if(string.IsNullOrEmpty(reportName))
                reportName = string.IsNullOrEmpty(report.Name) ? report.GetType().FullName : report.Name;
            // Extension data source services act before the host, both when registering and when
            // filling. isDesignActive is true only when called from StartDesign.
            RegisterDataSources(report, reportName, functionality);
            FillDataSources(report, reportName, isDesignActive, functionality);
            return report;
        }
        /// <summary>
        /// A report that the wizard added has no class: it is a new report with its stored layout.
        /// </summary>
        bool IsWizardGeneratedReportName(string reportName, IDelegateOverriddenFunctionalityReportService functionality) {
            // True when any name generator claims the name, or else when the host does.
            return extensionsFactory.GetWizardReportNameGenerators().Any(x => x.IsGenerated(reportName))
                || functionality.IsWizardGeneratedReportName(reportName);
        }
        byte[] LoadLayout(string reportName, IDelegateOverriddenFunctionalityReportService functionality) {
            // The first store that returns a layout wins. The host is asked only when every store
            // returns null or no store is registered.
            return extensionsFactory.GetDesignerReportStores().Select(x => x.LoadLayout(reportName)).FirstOrDefault(x => x != null)
                ?? functionality.LoadReportLayout(reportName);
        }
        void SaveLayout(string reportName, byte[] layout, IDelegateOverriddenFunctionalityReportService functionality) {
            // Materialized once, so the store count can be checked and the same stores iterated.
            IDesignerReportStore[] stores = extensionsFactory.GetDesignerReportStores().ToArray();
            // The host saves only when no store exists. Otherwise every store gets the layout and
            // the host is skipped.
            if(stores.Length == 0)
                functionality.SaveReportLayout(reportName, layout);
            foreach(IDesignerReportStore store in stores)
                store.SaveLayout(reportName, layout);
        }
        static byte[] GetLayout(XtraReport report) {
            using(MemoryStream stream = new MemoryStream()) {
                report.SaveLayoutToXml(stream);
                // ToArray copies the whole buffer whatever the stream's position, so the full XML
                // layout is returned.
                return stream.ToArray();
            }
        }
        void RegisterDataSources(XtraReport report, string reportName, IDelegateOverriddenFunctionalityReportService functionality) {
            foreach(IDataSourceService service in extensionsFactory.GetDataSourceServices())
                service.RegisterDataSources(report, reportName);
            functionality.RegisterDataSources(report, reportName);
        }
        void FillDataSources(XtraReport report, string reportName, bool isDesignActive, IDelegateOverriddenFunctionalityReportService functionality) {
            foreach(IDataSourceService service in extensionsFactory.GetDataSourceServices())
                service.FillDataSources(report, reportName, isDesignActive);
            functionality.FillDataSources(report, reportName, isDesignActive);
        }
        CustomizeXamlElementsProperties GetCustomizeMethod(IDelegateOverriddenFunctionalityReportService functionality) {
            // A new wrapper is built for each call, binding this call's host functionality to the
            // extensions. Its method is the delegate that the edit service uses for XAML
            // customization.
            return new CustomizeXamlElementsPropertiesWrapper(functionality, extensionsFactory).CustomizeXamlElementsPropertiesMethod;
        }
        T ProcessSession<T>(ReportSessionId reportId, System.Func<ReportDesignerSession, T> action) {
            // The generic result lets operations that return nothing pass a placeholder true
            // through the container.
            return sessionContainer.ProcessReport(reportId, action);
        }
        #endregion
        #region design
        public ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility, IDelegateOverriddenFunctionalityReportService functionality) {
            string reportName;
            // Resolution runs without parameters and with design marked active, unlike the build
            // and parameter calls.
            XtraReport report = CreateReportOrFault(identity, functionality, false, true, out reportName);
            // Registers the report's data sources with the field list, so later field list calls
            // can look them up by DataSourceId without a session.
            dataSourceFieldListService.RegisterDataSources(report);
            printingSystemConfigurationService.AssignRemoteDesignerServices(report.PrintingSystem);
            // The session is stored before the design page is built. The page carries reportId,
            // which the client sends back on every later design call.
            ReportSessionId reportId = sessionContainer.AddReport(report, reportName);
            return reportEditService.StartDesign(report, reportName, compatibility, reportId, GetCustomizeMethod(functionality));
        }
        public void SaveReport(ReportSessionId reportId, IDelegateOverriddenFunctionalityReportService functionality) {
            ProcessSession(reportId, session => {
                // Saves the session report's current layout under the name it was opened with. For
                // a wizard name, the next CreateReport loads this layout into a new empty report.
                SaveLayout(session.ReportName, GetLayout(session.Report), functionality);
                return true;
            });
        }
        public string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions, IDelegateOverriddenFunctionalityReportService functionality) {
            // The whole batch of edit actions is applied to the session report inside the
            // container's processing, and the edit service's string result is returned.
            return ProcessSession(reportId, session => reportEditService.Edit(session.Report, session.ReportName, editActions, GetCustomizeMethod(functionality)));
        }
        public void ClearReport(ReportSessionId reportId, IDelegateOverriddenFunctionalityReportService functionality) {
            ProcessSession(reportId, session => {
                // Design ends first, then the field list entries for this report are dropped, then
                // the host clears its own state.
                reportEditService.EndDesign(session.Report);
                dataSourceFieldListService.ClearByReport(session.Report);
                functionality.ClearReport(session.Report, session.ReportName);
                return true;
            });
            // The session is removed only after the clearing callback has finished.
            sessionContainer.Remove(reportId);
        }
        public DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId) {
            return ProcessSession(reportId, session => dataSourceFieldListService.GetDataSources(session.Report));
        }
        /// <summary>
        /// These field list lookups take no session id. They depend on the registration that
        /// StartDesign made.
        /// </summary>
        public PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember) {
            return dataSourceFieldListService.GetItemProperties(dataSourceId, dataMember);
        }
        public PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember) {
            return dataSourceFieldListService.GetListItemProperties(dataSourceId, dataMember);
        }
        public string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember) {
            return dataSourceFieldListService.GetDataSourceDisplayName(dataSourceId, dataMember);
        }
        #endregion
        #region wizard
        /// <summary>
        /// The wizard offers the data sources that the host and the data source services register by
        /// name on a new report.
        /// </summary>
        XtraReport CreateWizardReport() {
            // Only the extension data source services register here, and with a null report name.
            // The host is not involved.
            XtraReport report = new XtraReport();
            foreach(IDataSourceService service in extensionsFactory.GetDataSourceServices())
                service.RegisterDataSources(report, null);
            // Each wizard call builds its own report, so nothing is shared between calls.
            return report;
        }
        object GetWizardDataSource(string dataSourceName) {
            object dataSource = CreateWizardReport().GetDataSourceByName(dataSourceName);
            // An unknown data source name is reported to the client as a fault.
            if(dataSource == null)
                throw new FaultException("There is no such data source");
            return dataSource;
        }
        static PropertyDescriptorProxy[] GetProperties(object dataSource, string dataMember, bool listItems) {
            GetPropertiesEventArgs args = null;
            // The provider hands its result to the callback, which stores the event args. The args
            // are read after the context and provider are disposed.
            using(DataContext dataContext = new DataContext())
            using(DataSortedPropertiesProvider provider = new DataSortedPropertiesProvider(dataContext, null)) {
                // listItems chooses the properties of a list's items over the properties of the
                // member itself.
                if(listItems)
                    provider.GetListItemProperties(dataSource, dataMember, (s, e) => args = e);
                else
                    provider.GetItemProperties(dataSource, dataMember, (s, e) => args = e);
            }
            // Each property descriptor is turned into a proxy that can be sent to the client.
            return args.Properties.Select(PropertyDescriptorProxy.CreateFrom).ToArray();
        }
        public IEnumerable<DataSourceInfo> GetDataSources() {
            XtraReport report = CreateWizardReport();
            INamedDataSourceContainer container = report.PrintingSystem.GetService<INamedDataSourceContainer>();
            // ToList forces the lazy Select to run while dataContext is still alive. Without it,
            // display names would be computed after disposal.
            using(DataContext dataContext = new DataContext())
                return container.GetDataSourceNames().Select(name => new DataSourceInfo { Name = name, DisplayName = dataContext.GetDataSourceDisplayName(container.GetDataSource(name), null) }).ToList();
        }
        public IEnumerable<TableInfo> GetDataMembers(string datasourceName) {
            // Data members are the list-item properties at the data source's root (null member).
            return GetProperties(GetWizardDataSource(datasourceName), null, true).Select(p => new TableInfo { Name = p.Name, DisplayName = p.DisplayName }).ToList();
        }
        public IEnumerable<ColumnInfo> GetColumns(string dataSourceName, TableInfo dataMemberName) {
            // Columns are the item properties of the chosen member. A null member means the data
            // source's root.
            return GetProperties(GetWizardDataSource(dataSourceName), dataMemberName != null ? dataMemberName.Name : null, false).Select(p => new ColumnInfo { Name = p.Name, DisplayName = p.DisplayName }).ToList();
        }
        public string GetDataSourceDisplayName(string dataSourceName, string dataMember) {
            using(DataContext dataContext = new DataContext())
                return dataContext.GetDataSourceDisplayName(GetWizardDataSource(dataSourceName), dataMember);
        }
        public PropertyDescriptorProxy[] GetItemProperties(string dataSourceName, string dataMember) {
            return GetProperties(GetWizardDataSource(dataSourceName), dataMember, false);
        }
        public PropertyDescriptorProxy[] GetListItemProperties(string dataSourceName, string dataMember) {
            return GetProperties(GetWizardDataSource(dataSourceName), dataMember, true);
        }
        /// <summary>
        /// The name comes from the first name generator, else from the host. The new report's layout
        /// goes to every wizard report processor, or, when there is none, is saved as a layout.
        /// </summary>
        public string AddNewReport(ReportModel model, IDelegateOverriddenFunctionalityReportService functionality) {
            // The first generator that returns a non-null name wins. The host is asked only when
            // all generators return null or none exist.
            string reportName = extensionsFactory.GetWizardReportNameGenerators().Select(x => x.Generate()).FirstOrDefault(x => x != null)
                ?? functionality.CreateNewWizardGeneratedReportName();
            // A null or empty name means neither generators nor host can name wizard reports, so
            // the call faults.
            if(string.IsNullOrEmpty(reportName))
                throw new FaultException(ReportServiceMessages.SaveLoadFunctionalityNotImplemented);
            // The layout is that of an empty report carrying only the new name.
            byte[] layout = GetLayout(new XtraReport { Name = reportName });
            IWizardReportProcessor[] processors = extensionsFactory.GetWizardReportProcessors().ToArray();
            // Same rule as SaveLayout: with no processors the layout is saved through the stores
            // or the host. Otherwise every processor receives it and nothing is saved here.
            if(processors.Length == 0)
                SaveLayout(reportName, layout, functionality);
            foreach(IWizardReportProcessor processor in processors)
                processor.OnAddNewReport(reportName, model, layout);
            // The returned name is what IsWizardGeneratedReportName later recognises when the
            // report is opened.
            return reportName;
        }
        #endregion
        #region build and print
        public ReportParameterContainer GetReportParameters(InstanceIdentity instanceIdentity, IDelegateOverriddenFunctionalityReportService functionality) {
            string reportName;
            // Resolution runs with getParameters true and design inactive. The report's data
            // sources are registered and filled before the factory reads its parameters.
            return reportFactory.GetReportParameters(CreateReportOrFault(instanceIdentity, functionality, true, false, out reportName));
        }
        public ParameterLookUpValues[] GetLookUpValues(InstanceIdentity instanceIdentity, ReportParameter[] parameterValues, string[] requiredParameterPaths, IDelegateOverriddenFunctionalityReportService functionality) {
            string reportName;
            return reportFactory.GetLookUpValues(CreateReportOrFault(instanceIdentity, functionality, true, false, out reportName), requiredParameterPaths);
        }
        public DocumentId StartBuild(InstanceIdentity instanceIdentity, ReportBuildArgs buildArgs, IDelegateOverriddenFunctionalityReportService functionality) {
            string reportName;
            XtraReport report = CreateReportOrFault(instanceIdentity, functionality, false, false, out reportName);
            // Resolution runs without parameters. The build arguments are wrapped in a
            // ReportConfiguration, and the returned DocumentId addresses every later build, page
            // and print call.
            return documentBuildService.StartBuild(report, new ReportConfiguration { BuildArgs = buildArgs });
        }
        public void StopBuild(DocumentId documentId) {
            // Build control, status, pages and document data are all forwarded unchanged to the
            // build service by DocumentId.
            documentBuildService.StopBuild(documentId);
        }
        public BuildStatus GetBuildStatus(DocumentId documentId) {
            return documentBuildService.GetBuildStatus(documentId);
        }
        public string GetPage(DocumentId documentId, int pageIndex, PageCompatibility compatibility) {
            return documentBuildService.GetPage(documentId, pageIndex, compatibility);
        }
        public byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility) {
            return documentBuildService.GetPages(documentId, pageIndexes, compatibility);
        }
        public DocumentData GetDocumentData(DocumentId documentId) {
            return documentBuildService.GetDocumentData(documentId);
        }
        public PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility) {
            // A print job starts from an already built document. The returned PrintId is used to
            // stop it, poll its status and fetch its output stream.
            return documentPrintService.StartPrint(documentId, compatibility);
        }
        public void StopPrint(PrintId printId) {
            documentPrintService.StopPrint(printId);
        }
        public PrintStatus GetPrintStatus(PrintId printId) {
            return documentPrintService.GetPrintStatus(printId);
        }
        public Stream GetPrintDocument(PrintId printId) {
            return documentPrintService.GetPrintDocument(printId);
        }
        #endregion
    }
}
