// Stand-in for the interface of that name: only the members that the parts call.
using System;
using System.Collections.Generic;
namespace DevExpress.Xpf.Printing.Service {
    public partial interface IExtensionsResolver {
        IEnumerable<object> Resolve(Type extensionType);
    }
}
