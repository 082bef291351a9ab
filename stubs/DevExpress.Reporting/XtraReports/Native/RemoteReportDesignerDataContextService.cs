// Stand-in for the data-context service of the remote designer: only the members that the parts call.
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native {
    public partial class RemoteReportDesignerDataContextService : IDataContextService {
        readonly XtraReport report;
        public RemoteReportDesignerDataContextService(XtraReport report) {
            this.report = report;
        }
        public DataContext CreateDataContext(DataContextOptions options) {
            return new DataContext();
        }
    }
}
