// Stand-in for the known-type list of the service contracts: only the members that the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
namespace DevExpress.Xpf.Printing {
    public static partial class ServiceKnownTypeProvider {
        public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider) {
            return typeof(EditActionBase).Assembly.GetTypes().Where(type => !type.IsAbstract && (typeof(EditActionBase).IsAssignableFrom(type) || typeof(InstanceIdentity).IsAssignableFrom(type)));
        }
    }
}
