// Stand-in for DevExpress `DevExpress.Data.Utils.ServiceModel.ServiceClientCreator`: only the members that the parts call.
using System;

namespace DevExpress.Data.Utils.ServiceModel {
    /// <summary>Keeps a service address and builds clients through the factory made for it.</summary>
    public partial class ServiceClientCreator<TClient, TFactory> where TFactory : class, IServiceClientFactory<TClient> {
        readonly Func<string, TFactory> createFactory;
        string serviceUri;
        public ServiceClientCreator(Func<string, TFactory> createFactory) { this.createFactory = createFactory; }
        public TFactory Factory { get; set; }
        public string ServiceUri {
            get { return serviceUri; }
            set { serviceUri = value; Factory = string.IsNullOrEmpty(value) ? null : createFactory(value); }
        }
        public bool CanCreateClient { get { return Factory != null; } }
        public TClient Create() {
            if(Factory == null) throw new InvalidOperationException("The service address is not set.");
            return Factory.Create();
        }
    }
}
