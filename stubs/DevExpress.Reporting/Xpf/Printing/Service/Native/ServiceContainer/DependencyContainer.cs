// Stand-in for the service container of the export service: only the members that the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace DevExpress.Xpf.Printing.Service.Native.ServiceContainer {
    /// <summary>
    /// Registered services are singletons; a concrete class that is not registered is built anew on each
    /// request, its constructor (the one with most parameters) taking services from this container. An
    /// unregistered interface resolves to null.
    /// </summary>
    public partial class DependencyContainer : IServiceProvider {
        readonly Dictionary<Type, Func<object>> registrations = new Dictionary<Type, Func<object>>();
        public void RegisterInstance<T>(T instance) {
            registrations[typeof(T)] = () => instance;
        }
        public void RegisterType<TService, TImplementation>() where TImplementation : TService {
            Lazy<object> instance = new Lazy<object>(() => Create(typeof(TImplementation)));
            registrations[typeof(TService)] = () => instance.Value;
        }
        public object GetService(Type serviceType) {
            Func<object> factory;
            if(registrations.TryGetValue(serviceType, out factory)) return factory();
            if(serviceType == typeof(IServiceProvider)) return this;
            if(serviceType.IsAbstract || serviceType.IsInterface) return null;
            return Create(serviceType);
        }
        object Create(Type type) {
            ConstructorInfo constructor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderByDescending(c => c.GetParameters().Length).First();
            object[] arguments = constructor.GetParameters().Select(p => GetService(p.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }
    }
}
