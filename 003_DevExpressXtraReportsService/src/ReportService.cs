/*
 * A WCF report service exposing report design, data-source and field-list browsing, parameters,
 * document building, paging and printing, with each public operation forwarding to an
 * IIntermediateReportService. Calls that may need customized behaviour pass the service itself.
 * The intermediate layer reaches it through the explicitly implemented
 * IDelegateOverriddenFunctionalityReportService, whose members forward to protected virtual hooks.
 * Those hooks default to doing nothing, returning null or false, or, for saving layouts, throwing
 * a fault, so subclasses supply report creation, loading, saving and data sources. The static
 * constructor installs the default service container before any instance exists, and the
 * parameterless constructor resolves its dependencies from it.
 */
using DevExpress.Data;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Xpo;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.ServiceContainer;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Service.Native;
using DevExpress.XtraReports.Service.Native.DAL;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.Service.Native.ServiceContainer;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
using DevExpress.Xpf.Printing.Service;
using System.ComponentModel;
namespace DevExpress.XtraReports.Service {
    /// <summary>
    /// Allowed lets the host run this service with ASP.NET compatibility mode either on or off.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ReportService : ExportService, IReportService, IDelegateOverriddenFunctionalityReportService {
        void IDelegateOverriddenFunctionalityReportService.FillCustomProperties(string reportName, XRControl control, IDictionary<string, object> properties) {
            FillCustomProperties(reportName, control, properties);
        }
        /// <summary>
        /// Adds nothing by default; override to put per-control entries into properties.
        /// </summary>
        protected virtual void FillCustomProperties(string reportName, XRControl control, IDictionary<string, object> properties) {
        }
        void IDelegateOverriddenFunctionalityReportService.ClearReport(XtraReport report, string reportName) {
            ClearReport(report, reportName);
        }
        protected virtual void ClearReport(XtraReport report, string reportName) {
        }
        /// <summary>
        /// Reads DefaultLogger.Current on each access rather than caching it.
        /// </summary>
        protected static ILoggingService Logger { get { return DefaultLogger.Current; } }
        readonly IIntermediateReportService intermediateService;
        /// <summary>
        /// Runs once per AppDomain before first use: XtraReport's static setup first, then the
        /// default container, then export-level static initialization.
        /// </summary>
        static ReportService() {
            XtraReport.EnsureStaticConstructor();
            StaticSetContainer();
            StaticInitialize();
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void StaticSetContainer() {
            // Builds and initializes a container with XRBootstrapper and hands it to
            // DefaultContainer.SafeSetContainer; the parameterless constructor later reads
            // DefaultContainer.Current.
            DefaultContainer.SafeSetContainer(XRBootstrapper.CreateInitializedContainer());
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void StaticInitialize() {
            // Also run by ReportServiceExtensionsResolver's static constructor.
            ExportService.StaticInitialize();
        }
        /// <summary>
        /// Resolves dependencies from whatever DefaultContainer.Current holds when the instance is
        /// created.
        /// </summary>
        public ReportService() : this(DefaultContainer.Current) { }
        public ReportService(System.IServiceProvider serviceProvider) : this(
            serviceProvider.GetService<IIntermediateReportService>(),
            serviceProvider.GetService<IIntermediateExportService>(),
            serviceProvider.GetService<IDALService>(),
            serviceProvider.GetService<ICleanService>()) { }
        /// <summary>
        /// Export, data-access and cleanup services go to the ExportService base; only the
        /// intermediate report service is kept here, and it must not be null.
        /// </summary>
        public ReportService(IIntermediateReportService intermediateReportService, IIntermediateExportService intermediateExportService, IDALService dalService, ICleanService cleanService)
            : base(intermediateExportService, dalService, cleanService) {
            Guard.ArgumentNotNull(intermediateReportService, "intermediateExportService");
            this.intermediateService = intermediateReportService;
        }
        /// <summary>
        /// Passing this lets the intermediate layer call back into the overridable hooks while
        /// starting a design session.
        /// </summary>
        public virtual ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility) {
            return intermediateService.StartDesign(identity, compatibility, this);
        }
        public virtual void SaveReport(ReportSessionId reportId) {
            intermediateService.SaveReport(reportId, this);
        }
        public virtual string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions) {
            return intermediateService.InvokeReportEditing(reportId, editActions, this);
        }
        public virtual void ClearReport(ReportSessionId reportId) {
            intermediateService.ClearReport(reportId, this);
        }
        /// <summary>
        /// The field-list queries work by DataSourceId, while GetDataSources and the methods after
        /// it work by data source name; all of them are plain forwards.
        /// </summary>
        public virtual DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId) {
            return intermediateService.GetDataSourcesForFieldList(reportId);
        }
        public virtual PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember) {
            return intermediateService.GetItemPropertiesForFieldList(dataSourceId, dataMember);
        }
        public virtual PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember) {
            return intermediateService.GetListItemPropertiesForFieldList(dataSourceId, dataMember);
        }
        public virtual string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember) {
            return intermediateService.GetDataSourceDisplayNameForFieldList(dataSourceId, dataMember);
        }
        public virtual IEnumerable<DataSourceInfo> GetDataSources() {
            return intermediateService.GetDataSources();
        }
        public virtual IEnumerable<TableInfo> GetDataMembers(string dataSourceName) {
            return intermediateService.GetDataMembers(dataSourceName);
        }
        public virtual IEnumerable<ColumnInfo> GetColumns(string dataSourceName, TableInfo dataMemberName) {
            return intermediateService.GetColumns(dataSourceName, dataMemberName);
        }
        public virtual string GetDataSourceDisplayName(string dataSourceName, string dataMember) {
            return intermediateService.GetDataSourceDisplayName(dataSourceName, dataMember);
        }
        public virtual PropertyDescriptorProxy[] GetItemProperties(string dataSourceName, string dataMember) {
            return intermediateService.GetItemProperties(dataSourceName, dataMember);
        }
        public virtual PropertyDescriptorProxy[] GetListItemProperties(string dataSourceName, string dataMember) {
            return intermediateService.GetListItemProperties(dataSourceName, dataMember);
        }
        public virtual string AddNewReport(ReportModel model) {
            return intermediateService.AddNewReport(model, this);
        }
        string IDelegateOverriddenFunctionalityReportService.CreateNewWizardGeneratedReportName() {
            return CreateNewWizardGeneratedReportName();
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        protected virtual string CreateNewWizardGeneratedReportName() {
            return null;
        }
        bool IDelegateOverriddenFunctionalityReportService.IsWizardGeneratedReportName(string reportName) {
            return IsWizardGeneratedReportName(reportName);
        }
        /// <summary>
        /// No name counts as wizard-generated by default.
        /// </summary>
        protected virtual bool IsWizardGeneratedReportName(string reportName) {
            return false;
        }
        public virtual ReportParameterContainer GetReportParameters(InstanceIdentity instanceIdentity) {
            return intermediateService.GetReportParameters(instanceIdentity, this);
        }
        public virtual ParameterLookUpValues[] GetLookUpValues(InstanceIdentity identity, ReportParameter[] parameterValues, string[] requiredParameterPaths) {
            return intermediateService.GetLookUpValues(identity, parameterValues, requiredParameterPaths, this);
        }
        /// <summary>
        /// A ParameterValidationException reaches the client as a FaultException carrying only its
        /// message text; any other exception propagates unchanged.
        /// </summary>
        public virtual DocumentId StartBuild(InstanceIdentity instanceIdentity, ReportBuildArgs buildArgs) {
            try {
                return intermediateService.StartBuild(instanceIdentity, buildArgs, this);
            } catch(ParameterValidationException ex) {
                throw new FaultException(ex.Message);
            }
        }
        public virtual void StopBuild(DocumentId documentId) {
            intermediateService.StopBuild(documentId);
        }
        public virtual BuildStatus GetBuildStatus(DocumentId documentId) {
            return intermediateService.GetBuildStatus(documentId);
        }
        /// <summary>
        /// Returns one page as a string; GetPages below returns several requested pages as a byte
        /// array.
        /// </summary>
        public virtual string GetPage(DocumentId documentId, int pageIndex, PageCompatibility compatibility) {
            return intermediateService.GetPage(documentId, pageIndex, compatibility);
        }
        public virtual byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility) {
            return intermediateService.GetPages(documentId, pageIndexes, compatibility);
        }
        public virtual DocumentData GetDocumentData(DocumentId documentId) {
            return intermediateService.GetDocumentData(documentId);
        }
        public virtual PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility) {
            return intermediateService.StartPrint(documentId, compatibility);
        }
        public virtual void StopPrint(PrintId printId) {
            intermediateService.StopPrint(printId);
        }
        public virtual PrintStatus GetPrintStatus(PrintId printId) {
            return intermediateService.GetPrintStatus(printId);
        }
        public virtual Stream GetPrintDocument(PrintId printId) {
            return intermediateService.GetPrintDocument(printId);
        }
        void IDelegateOverriddenFunctionalityReportService.SaveReportLayout(string reportName, byte[] layoutData) {
            SaveReportLayout(reportName, layoutData);
        }
        /// <summary>
        /// Saving fails with a FaultException until a subclass overrides this.
        /// </summary>
        protected virtual void SaveReportLayout(string reportName, byte[] layoutData) {
            throw new FaultException("The saving/loading functionality has not been provided. For an implementation example, refer to http://docs.vendor.example/scid=E3743/.");
        }
        byte[] IDelegateOverriddenFunctionalityReportService.LoadReportLayout(string reportName) {
            return LoadReportLayout(reportName);
        }
        /// <summary>
        /// Returns null by default, meaning no stored layout is supplied.
        /// </summary>
        protected virtual byte[] LoadReportLayout(string reportName) {
            return null;
        }
        void IDelegateOverriddenFunctionalityReportService.RegisterDataSources(XtraReport report, string reportName) {
            RegisterDataSources(report, reportName);
        }
        protected virtual void RegisterDataSources(XtraReport report, string reportName) {
        }
        void IDelegateOverriddenFunctionalityReportService.FillDataSources(XtraReport report, string reportName, bool isDesignActive) {
            FillDataSources(report, reportName, isDesignActive);
        }
        protected virtual void FillDataSources(XtraReport report, string reportName, bool isDesignActive) {
        }
        XtraReport IDelegateOverriddenFunctionalityReportService.CreateReportByName(string reportName) {
            return CreateReportByName(reportName);
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        protected virtual XtraReport CreateReportByName(string reportName) {
            return null;
        }
        bool IDelegateOverriddenFunctionalityReportService.TryCustomProcessInstanceIdentity(InstanceIdentity identity, out XtraReport result) {
            return TryCustomProcessInstanceIdentity(identity, out result);
        }
        /// <summary>
        /// By default declines every identity, returning false with a null report.
        /// </summary>
        protected virtual bool TryCustomProcessInstanceIdentity(InstanceIdentity identity, out XtraReport result) {
            result = null;
            return false;
        }
    }
}
