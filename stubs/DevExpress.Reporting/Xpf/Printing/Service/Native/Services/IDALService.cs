// Stand-in for the export-service interface of that name: only the members that the parts call.
using DevExpress.Xpo;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial interface IDALService {
        UnitOfWork CreateUnitOfWork();
    }
}
