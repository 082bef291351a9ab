/*
 * WCF contract through which remote clients design, build, page through, print and export reports;
 * export operations come from the inherited IExportService. Building is a multi-call exchange:
 * StartBuild returns a DocumentId that the stop, status, page and document-data calls take, and
 * StartPrint turns that DocumentId into a PrintId for the print status and output calls. Design
 * calls work on a ReportSessionId, and the wizard calls work on data source names given as
 * strings. Operations with FaultContract declare FaultException faults, and those with WebInvoke
 * also exchange JSON requests and responses.
 */
using System.Collections.Generic;
using System.IO;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Service;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace DevExpress.XtraReports.Service {
    /// <summary>
    /// ServiceKnownType makes WCF call ServiceKnownTypeProvider.GetKnownTypes, so message contents
    /// may use types the signatures do not name.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType("GetKnownTypes", typeof(ServiceKnownTypeProvider))]
    public interface IReportService : IExportService {
        /// <summary>
        /// Opens a design session for the report behind the identity; compatibility selects the
        /// XAML variant of the returned designer page.
        /// </summary>
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        ReportDesignerPage StartDesign(InstanceIdentity identity, XamlCompatibility compatibility);
        /// <summary>
        /// Takes only the session id and receives no layout from the client.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void SaveReport(ReportSessionId reportId);
        /// <summary>
        /// Applies a batch of edit actions to the session's report in one call and returns a string
        /// to the client.
        /// </summary>
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        string InvokeReportEditing(ReportSessionId reportId, EditActionBase[] editActions);
        /// <summary>
        /// Unlike its neighbours, this operation declares no FaultContract.
        /// </summary>
        [OperationContract]
        void ClearReport(ReportSessionId reportId);
        /// <summary>
        /// Field-list calls for an open session: this one lists the session report's data sources,
        /// and the next three identify a data source by DataSourceId plus a data member path.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        DataSourceInformation[] GetDataSourcesForFieldList(ReportSessionId reportId);

        [FaultContract(typeof(FaultException))]
        [OperationContract]
        PropertyDescriptorProxy[] GetItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        PropertyDescriptorProxy[] GetListItemPropertiesForFieldList(DataSourceId dataSourceId, string dataMember);

        [FaultContract(typeof(FaultException))]
        [OperationContract]
        string GetDataSourceDisplayNameForFieldList(DataSourceId dataSourceId, string dataMember);

        /// <summary>
        /// Wizard drill-down with no fault contracts: data sources by name, then their tables, then
        /// the columns of a TableInfo returned by GetDataMembers.
        /// </summary>
        [OperationContract]
        IEnumerable<DataSourceInfo> GetDataSources();
        [OperationContract]
        IEnumerable<TableInfo> GetDataMembers(string dataSourceName);
        [OperationContract]
        IEnumerable<ColumnInfo> GetColumns(string dataSourceName, TableInfo dataMemberName);
        /// <summary>
        /// Creates a report from a wizard ReportModel and returns a string to the client.
        /// </summary>
        [OperationContract]
        string AddNewReport(ReportModel model);
        /// <summary>
        /// Name-based counterparts of the field-list calls, taking a data source name instead of a
        /// DataSourceId.
        /// </summary>
        [OperationContract]
        string GetDataSourceDisplayName(string dataSourceName, string dataMember);
        [OperationContract]
        PropertyDescriptorProxy[] GetItemProperties(string dataSourceName, string dataMember);
        [OperationContract]
        PropertyDescriptorProxy[] GetListItemProperties(string dataSourceName, string dataMember);
        /// <summary>
        /// Resolves the report from the identity and returns its parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [FaultContract(typeof(FaultException))]
        ReportParameterContainer GetReportParameters(InstanceIdentity identity);
        /// <summary>
        /// Returns the DocumentId that every later build, page and print call for this document
        /// takes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        DocumentId StartBuild(InstanceIdentity identity, ReportBuildArgs buildArgs);
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void StopBuild(DocumentId documentId);
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        BuildStatus GetBuildStatus(DocumentId documentId);
        /// <summary>
        /// Returns a single page as a string; GetPages below returns several pages in one byte
        /// array and declares no WebInvoke attribute.
        /// </summary>
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        string GetPage(DocumentId documentId, int pageIndex, PageCompatibility compatibility);
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility);
        [FaultContract(typeof(FaultException))]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        DocumentData GetDocumentData(DocumentId documentId);
        /// <summary>
        /// Takes a DocumentId, so printing starts from a document that StartBuild produced; the
        /// PrintId it returns keys the three print calls below.
        /// </summary>
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility);
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void StopPrint(PrintId printId);
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [FaultContract(typeof(FaultException))]
        PrintStatus GetPrintStatus(PrintId printId);
        /// <summary>
        /// Returns the print output of the job as a stream.
        /// </summary>
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        Stream GetPrintDocument(PrintId printId);
        /// <summary>
        /// Returns lookup values for the parameters named in requiredParameterPaths, given the
        /// current values passed in parameterValues.
        /// </summary>
        [FaultContract(typeof(FaultException))]
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ParameterLookUpValues[] GetLookUpValues(InstanceIdentity identity, ReportParameter[] parameterValues, string[] requiredParameterPaths);
    }
}
