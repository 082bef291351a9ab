// Stand-in for the XAML writer of the exporter: only the members that the parts call.
using System.Xml;
namespace DevExpress.XtraPrinting.XamlExport {
    public partial class XamlWriter {
        readonly XmlWriter writer;
        public XamlWriter(XmlWriter writer) { this.writer = writer; }
        public void WriteAttribute(XamlNsPrefix prefix, string name, string value) {
            writer.WriteAttributeString(prefix.ToString(), name, null, value);
        }
    }
}
