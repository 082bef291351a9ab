// Stand-in for the extension lookup of the export service: only the members that the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Printing.Service;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Factories {
    public partial class ExtensionsFactoryBase {
        public ExtensionsFactoryBase(IServiceProvider serviceProvider) {
        }
        protected IEnumerable<T> Get<T>() {
            return ExportServiceExtensionsResolver.Current.Resolve(typeof(T)).OfType<T>();
        }
    }
}
