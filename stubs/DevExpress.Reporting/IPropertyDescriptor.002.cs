// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.IPropertyDescriptor`: only the members that the parts call.

namespace DevExpress.Data.Browsing.Design {
    public partial interface IPropertyDescriptor {
        TypeSpecifics Specifics { get; }
    }
}
