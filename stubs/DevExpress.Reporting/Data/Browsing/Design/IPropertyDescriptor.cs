// Stand-in for the field-list property interface: only the members that the parts call.
namespace DevExpress.Data.Browsing.Design {
    public partial interface IPropertyDescriptor {
        string Name { get; }
        string DisplayName { get; }
        TypeSpecifics Specifics { get; }
    }
}
