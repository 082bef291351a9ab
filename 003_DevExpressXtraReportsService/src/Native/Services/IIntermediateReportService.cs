/*
 * Layer between the WCF contract and the domain services, mirroring IReportService operation by
 * operation. Operations that create, resolve, save or clear reports also take an
 * IDelegateOverriddenFunctionalityReportService, through which host overrides for layout storage,
 * data sources and report creation reach the work. Build, page, print and field-list operations
 * act only on ids or names of work already begun.
 */
using System.Collections.Generic;
using System.IO;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IIntermediateReportService {
        /// <summary>
        /// These calls take the functionality because answering them requires creating the report
        /// from the identity.
        /// </summary>
        ReportParameterContainer GetReportParameters(InstanceIdentity instanceIdentity, IDelegateOverriddenFunctionalityReportService functionality);
        ParameterLookUpValues[] GetLookUpValues(InstanceIdentity instanceIdentity, ReportParameter[] parameterValues, string[] requiredParameterPaths, IDelegateOverriddenFunctionalityReportService functionality);
        DocumentId StartBuild(InstanceIdentity instanceIdentity, ReportBuildArgs buildArgs, IDelegateOverriddenFunctionalityReportService functionality);
        /// <summary>
        /// From here to GetPrintDocument, each call acts on a DocumentId or PrintId and needs no
        /// functionality.
        /// </summary>
        void StopBuild(DocumentId documentId);
        BuildStatus GetBuildStatus(DocumentId documentId);
        string GetPage(DocumentId documentId, int pageIndex, PageCompatibility compatibility);
        byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility);
        DocumentData GetDocumentData(DocumentId documentId);
        PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility);
        void StopPrint(PrintId printId);
        PrintStatus GetPrintStatus(PrintId printId);
        Stream GetPrintDocument(PrintId printId);
        IEnumerable<DataSourceInfo> GetDataSources();
        IEnumerable<TableInfo> GetDataMembers(string datasourceName);
        IEnumerable<ColumnInfo> GetColumns(string dataSourceName, TableInfo dataMemberName);
        /// <summary>
        /// The functionality passed here also offers the wizard report naming methods.
        /// </summary>
        string AddNewReport(ReportModel model, IDelegateOverriddenFunctionalityReportService functionality);
        string GetDataSourceDisplayName(string dataSourceName, string dataMember);
        PropertyDescriptorProxy[] GetItemProperties(string dataSourceName, string dataMember);
        PropertyDescriptorProxy[] GetListItemProperties(string dataSourceName, string dataMember);
        /// <summary>
        /// Design calls take the functionality, which supplies layout storage, data sources and
        /// control properties.
        /// </summary>
        ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility, IDelegateOverriddenFunctionalityReportService functionality);
        void SaveReport(ReportSessionId reportId, IDelegateOverriddenFunctionalityReportService functionality);
        string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions, IDelegateOverriddenFunctionalityReportService functionality);
        void ClearReport(ReportSessionId reportId, IDelegateOverriddenFunctionalityReportService functionality);
        /// <summary>
        /// Field-list calls take no functionality; a session id or DataSourceId is enough.
        /// </summary>
        DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId);
        PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
        PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
        string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember);
    }
}
