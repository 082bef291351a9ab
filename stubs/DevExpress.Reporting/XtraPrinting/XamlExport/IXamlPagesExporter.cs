// Stand-in for the interface of that name: only the members that the parts call.
using System.IO;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraPrinting.XamlExport {
    public partial interface IXamlPagesExporter {
        XamlCompatibility Compatibility { get; set; }
        XamlExporter InnerExporter { get; }
        void Export(Document document, int pageIndex, Stream stream);
    }
}
