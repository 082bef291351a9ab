/*
 * Backs the designer field list. RegisterDataSources records a report's data sources,
 * GetDataSourceId and GetDataSource map between data source objects and DataSourceId values, and
 * the property and display-name lookups resolve a DataSourceId. ClearByReport drops what was
 * recorded for a report.
 */
using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IDataSourceFieldListService {
        void RegisterDataSources(XtraReport report);
        object GetDataSource(DataSourceId dataSourceId);
        DataSourceId GetDataSourceId(object dataSource);
        DataSourceInformation[] GetDataSources(XtraReport report);
        PropertyDescriptorProxy[] GetItemProperties(DataSourceId dataSourceId, string dataMember);
        PropertyDescriptorProxy[] GetListItemProperties(DataSourceId dataSourceId, string dataMember);
        string GetDataSourceDisplayName(DataSourceId dataSourceId, string dataMember);
        void ClearByReport(XtraReport report);
    }
}
