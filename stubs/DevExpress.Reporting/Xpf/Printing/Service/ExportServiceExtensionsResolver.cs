// Stand-in for the extension resolver of the export service: only the members that the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Xpf.Printing.Service {
    public partial class ExportServiceExtensionsResolver {
        class FuncResolver : IExtensionsResolver {
            readonly Func<Type, IEnumerable<object>> resolve;
            public FuncResolver(Func<Type, IEnumerable<object>> resolve) { this.resolve = resolve; }
            public IEnumerable<object> Resolve(Type extensionType) { return resolve(extensionType) ?? Enumerable.Empty<object>(); }
        }
        public static IExtensionsResolver Current { get; private set; } = new FuncResolver(type => Enumerable.Empty<object>());
        public static void SetResolver(object serviceLocator) {
            IServiceProvider provider = serviceLocator as IServiceProvider;
            if(provider == null) throw new ArgumentException("The service locator must be an IServiceProvider.", "serviceLocator");
            SetResolver(type => {
                object service = provider.GetService(typeof(IEnumerable<>).MakeGenericType(type)) ?? provider.GetService(type);
                IEnumerable<object> many = service as IEnumerable<object>;
                return many ?? (service == null ? Enumerable.Empty<object>() : new[] { service });
            });
        }
        public static void SetResolver(IExtensionsResolver resolver) {
            Current = resolver;
        }
        public static void SetResolver(Func<Type, IEnumerable<object>> resolve) {
            Current = new FuncResolver(resolve);
        }
        public static void SetEmptyResolver() {
            SetResolver(type => Enumerable.Empty<object>());
        }
    }
}
