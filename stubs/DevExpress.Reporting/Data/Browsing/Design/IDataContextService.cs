// Stand-in for the interface of that name: only the members that the parts call.
using DevExpress.Data.Native;
namespace DevExpress.Data.Browsing.Design {
    public partial interface IDataContextService {
        DataContext CreateDataContext(DataContextOptions options);
    }
}
