/*
 * Writes a binding as "dataSourceId;dataMember", with an empty id when dataSourceId is null; for
 * example ("ds1", "Orders") gives "ds1;Orders".
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
namespace DevExpress.XtraReports.Service.Native {
    public static class XRBindingHelper {
        public static string SaveToString(DataSourceId dataSourceId, IXRBinding binding) {
            string dataSourceIdValue = dataSourceId != null ? dataSourceId.Value : string.Empty;
            return dataSourceIdValue + ";" + binding.DataMember;
        }
    }
}
