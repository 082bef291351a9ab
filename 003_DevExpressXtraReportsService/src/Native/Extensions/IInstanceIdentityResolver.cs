/*
 * Extension point that turns a client's InstanceIdentity into a report instance.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Extensions {
    public interface IInstanceIdentityResolver {
        XtraReport Resolve(DevExpress.DocumentServices.ServiceModel.DataContracts.InstanceIdentity identity);
    }
}
