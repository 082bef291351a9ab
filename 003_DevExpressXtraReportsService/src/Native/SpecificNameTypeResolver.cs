/*
 * Resolves a type by name ignoring case, returning null when it is not found.
 */
using System;
namespace DevExpress.XtraReports.Service.Native {
    class SpecificNameTypeResolver : ITypeResolver {
        public Type Resolve(string typeName) {
            return Type.GetType(typeName, false, true);
        }
    }
}
