// Stand-in for the event data of the exporter: only the members that the parts call.
using System;
using System.Drawing;
namespace DevExpress.XtraPrinting.XamlExport {
    public partial class ImageResolveEventArgs : EventArgs {
        public Image Image { get; set; }
        public string Uri { get; set; }
    }
}
