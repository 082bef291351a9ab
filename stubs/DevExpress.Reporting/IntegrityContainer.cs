// Stand-in for DevExpress `DevExpress.Utils.IoC.IntegrityContainer`: only the members that the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils.IoC {
    /// <summary>A small container: instances by type, and types built through their widest constructor.</summary>
    public partial class IntegrityContainer {
        readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        readonly Dictionary<Type, Type> types = new Dictionary<Type, Type>();
        public void RegisterInstance<T>(T instance) { RegisterInstance(typeof(T), instance); }
        public void RegisterInstance(Type type, object instance) { instances[type] = instance; }
        public void RegisterType<TService, TImplementation>() where TImplementation : TService {
            instances.Remove(typeof(TService));
            types[typeof(TService)] = typeof(TImplementation);
        }
        public T Resolve<T>() { return (T)Resolve(typeof(T)); }
        public object Resolve(Type type) {
            object instance;
            if(instances.TryGetValue(type, out instance)) return instance;
            Type implementation;
            if(!types.TryGetValue(type, out implementation)) implementation = type;
            var ctor = implementation.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            instance = ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
            instances[type] = instance;
            return instance;
        }
    }
}
