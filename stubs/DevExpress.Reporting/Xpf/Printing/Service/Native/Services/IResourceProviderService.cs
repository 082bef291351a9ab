// Stand-in for the export-service interface of that name: only the members that the parts call.
using System.Drawing;
using DevExpress.XtraPrinting;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial interface IResourceProviderService {
        string AddImage(PrintingSystemBase context, Image image);
    }
}
