// Stand-in for the printing system (its document builder is a renderer, not rebuilt): only the members that the parts call.
using System;
using System.Collections.Generic;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraPrinting {
    public partial class PrintingSystemBase : IServiceProvider, IDisposable {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        public PrintingSystemBase() {
            Document = new Document();
        }
        public Document Document { get; private set; }
        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();
        public event EventHandler PageSettingsChanged;
        public object GetService(Type serviceType) {
            object service;
            services.TryGetValue(serviceType, out service);
            return service;
        }
        public void ReplaceService<T>(T service) {
            services[typeof(T)] = service;
        }
        public void Dispose() {
            services.Clear();
        }
    }
}
