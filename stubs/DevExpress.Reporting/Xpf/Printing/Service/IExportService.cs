// Stand-in for the export-service contract (document export is a renderer, not rebuilt): only the members that the parts call.
using System.ServiceModel;
namespace DevExpress.Xpf.Printing.Service {
    [ServiceContract]
    public partial interface IExportService {
    }
}
