/*
 * Resolves a type name string to a Type object.
 */
using System;

namespace DevExpress.XtraReports.Service.Native {
    public interface ITypeResolver {
        Type Resolve(string typeName);
    }
}
