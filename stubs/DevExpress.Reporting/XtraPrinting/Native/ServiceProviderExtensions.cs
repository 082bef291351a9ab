// Stand-in for the service-provider helpers of the printing library: only the members that the parts call.
using System;
namespace DevExpress.XtraPrinting.Native {
    public static partial class ServiceProviderExtensions {
        public static T GetService<T>(this IServiceProvider serviceProvider) {
            return (T)serviceProvider.GetService(typeof(T));
        }
    }
}
