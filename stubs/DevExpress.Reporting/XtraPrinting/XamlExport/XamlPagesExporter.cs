// Stand-in for the XAML page exporter (a renderer, not rebuilt: it writes an empty page): only the members that the parts call.
using System.IO;
using System.Xml;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraPrinting.XamlExport {
    public partial class XamlPagesExporter : IXamlPagesExporter {
        public XamlPagesExporter() { InnerExporter = new XamlExporter(); }
        public XamlCompatibility Compatibility { get; set; }
        public XamlExporter InnerExporter { get; private set; }
        public void Export(Document document, int pageIndex, Stream stream) {
            using(XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = true }))
                writer.WriteElementString("Canvas", "http://schemas.microsoft.com/winfx/2006/xaml/presentation", string.Empty);
        }
    }
}
