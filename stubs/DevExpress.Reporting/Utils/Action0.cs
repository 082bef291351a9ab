// Stand-in for the delegate of that name: only the members that the parts call.
namespace DevExpress.Utils {
    public delegate void Action0();
}
