// Stand-in for the default service container of the export service: only the members that the parts call.
using System;
namespace DevExpress.Xpf.Printing.Service.Native.ServiceContainer {
    public static partial class DefaultContainer {
        public static IServiceProvider Current { get; private set; }
        public static void SafeSetContainer(IServiceProvider container) {
            if(container == null) throw new ArgumentNullException("container");
            Current = container;
        }
    }
}
