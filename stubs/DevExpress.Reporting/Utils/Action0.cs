// Stand-in for the delegate of that name: only the members that the report service calls.
namespace DevExpress.Utils {
    public delegate void Action0();
}
