// Stand-in for DevExpress `DevExpress.Data.Utils.ServiceModel.IServiceClientFactory`: only the members that the parts call.

namespace DevExpress.Data.Utils.ServiceModel {
    public partial interface IServiceClientFactory<TClient> {
        TClient Create();
    }
}
