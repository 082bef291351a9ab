// Stand-in for the endpoint lookup of the export service (no web host here: no endpoint): only the members that the parts call.
using System;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class OperationEndpointService : IOperationEndpointService {
        public Uri GetEndpointUri<TContract>() {
            return null;
        }
    }
}
