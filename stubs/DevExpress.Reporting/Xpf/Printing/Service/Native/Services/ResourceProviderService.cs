// Stand-in for the resource store of the export service: only the members that the parts call.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using DevExpress.XtraPrinting;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class ResourceProviderService : IResourceProviderService {
        readonly ConcurrentDictionary<string, Image> images = new ConcurrentDictionary<string, Image>();
        public string AddImage(PrintingSystemBase context, Image image) {
            string key = Guid.NewGuid().ToString("N");
            images[key] = image;
            return key;
        }
    }
}
