// Stand-in for the field-list property interface: only the members that the report service calls.
namespace DevExpress.Data.Browsing.Design {
    public partial interface IPropertyDescriptor {
        string Name { get; }
        string DisplayName { get; }
        TypeSpecifics Specifics { get; }
    }
}
