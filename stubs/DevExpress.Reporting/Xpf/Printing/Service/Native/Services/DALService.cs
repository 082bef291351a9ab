// Stand-in for the data layer of the export service (kept in memory: no database here): only the members that the parts call.
using DevExpress.Xpo;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class DALService : IDALService {
        readonly UnitOfWork session = new UnitOfWork();
        public UnitOfWork CreateUnitOfWork() {
            return session;
        }
    }
}
