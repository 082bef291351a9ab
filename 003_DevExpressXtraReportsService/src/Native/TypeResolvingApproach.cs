/*
 * Two ways to obtain a report type: create it from its type name, or search for the type in the
 * domain.
 */
namespace DevExpress.XtraReports.Service.Native {
    internal enum TypeResolvingApproach {
        CreateByTypeName,
        SearchTypeInDomain
    }
}
