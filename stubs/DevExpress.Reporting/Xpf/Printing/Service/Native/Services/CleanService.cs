// Stand-in for the store cleaner of the export service: only the members that the report service calls.
using System;
using DevExpress.Xpo;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class CleanService : ICleanService {
        public CleanService(IDALService dalService, IConfigurationService configurationService, IXpfServiceExtensionsFactory extensionsFactory, IBinaryDataStorageServiceProvider binaryDataStorageServiceProvider) {
        }
        public void Clean(DateTime criteria) {
            UnitOfWork session = new UnitOfWork();
            CleanCore(criteria, session);
            session.CommitChanges();
        }
        protected virtual void CleanCore(DateTime criteria, UnitOfWork session) {
        }
    }
}
