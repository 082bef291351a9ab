// Stand-in for the store cleaner of the export service: only the members that the parts call.
using System;
using DevExpress.Xpo;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class CleanService : ICleanService {
        readonly IDALService dalService;
        public CleanService(IDALService dalService, IConfigurationService configurationService, IXpfServiceExtensionsFactory extensionsFactory, IBinaryDataStorageServiceProvider binaryDataStorageServiceProvider) {
            this.dalService = dalService;
        }
        public void Clean(DateTime criteria) {
            UnitOfWork session = dalService.CreateUnitOfWork();
            CleanCore(criteria, session);
            session.CommitChanges();
        }
        /// <summary>
        /// Empty here, so Clean deletes nothing, while DevExpress removes stored data older than
        /// criteria.
        /// </summary>
        protected virtual void CleanCore(DateTime criteria, UnitOfWork session) {
        }
    }
}
