// Stand-in for the XAML exporter (a renderer, not rebuilt): only the members that the parts call.
using System;
namespace DevExpress.XtraPrinting.XamlExport {
    public partial class XamlExporter {
        public bool IsDesignMode { get; set; }
        public bool EmbedImagesToXaml { get; set; } = true;
        public event EventHandler<CustomPropertiesEventArgs> WriteCustomProperties;
        public event EventHandler<ImageResolveEventArgs> ImageResolve;
    }
}
