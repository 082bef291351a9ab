// Stand-in for the REST export-service contract: only the members that the parts call.
using System.ServiceModel;
namespace DevExpress.Xpf.Printing.Service {
    [ServiceContract]
    public partial interface IExportServiceRest {
    }
}
