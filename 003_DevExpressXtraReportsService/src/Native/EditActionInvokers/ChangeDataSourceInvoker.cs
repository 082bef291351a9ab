using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    /// <summary>
    /// Binds the report to a data source of its field list, by the id the field list gave it.
    /// </summary>
    class ChangeDataSourceInvoker : EditActionBaseInvoker<XtraReport, ChangeDataSourceAction> {
        readonly IDataSourceFieldListService dataSourceFieldListService;
        public ChangeDataSourceInvoker(IDataSourceFieldListService dataSourceFieldListService) {
            Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");
            this.dataSourceFieldListService = dataSourceFieldListService;
        }
        protected override void ControlInvoke(XtraReport report, ChangeDataSourceAction editAction) {
            report.DataSource = editAction.DataSourceId != null ? dataSourceFieldListService.GetDataSource(editAction.DataSourceId) : null;
            report.DataMember = editAction.DataMember;
        }
    }
}
