/*
 * Extends the base cleanup so that, besides the base behaviour, outdated printed-document records
 * and their external binary data are removed in the same unit of work.
 */
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.Service.Native.DAL;
using DevExpress.Xpo;
using System;
using System.Linq;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
namespace DevExpress.XtraReports.Service.Native.Services {
    public class XRCleanService : CleanService {
        readonly IBinaryDataStorageServiceProvider binaryDataStorageServiceProvider;
        public XRCleanService(IDALService dalService, IConfigurationService configurationService, IXpfServiceExtensionsFactory extensionsFactory, IBinaryDataStorageServiceProvider binaryDataStorageServiceProvider) : base(dalService, configurationService, extensionsFactory, binaryDataStorageServiceProvider) {
            Guard.ArgumentNotNull(binaryDataStorageServiceProvider, "binaryDataStorageServiceProvider");
            this.binaryDataStorageServiceProvider = binaryDataStorageServiceProvider;
        }
        /// <summary>
        /// Runs the base cleanup first. It then selects PrintedDocument records with FindOutdated
        /// for the criteria time and collects their non-empty external keys before deleting the
        /// records. Finally it passes those keys to the binary storage service to clean within the
        /// same session.
        /// </summary>
        protected override void CleanCore(DateTime criteria, UnitOfWork session) {
            base.CleanCore(criteria, session);
            var queryResult = PrintedDocument.FindOutdated(criteria, session);
            string[] externalKeys = queryResult.Select(x => x.ExternalKey).Where(x => !String.IsNullOrEmpty(x)).ToArray();
            session.Delete(queryResult);
            IBinaryDataStorageService binaryDataStorageService = binaryDataStorageServiceProvider.GetService();
            binaryDataStorageService.Clean(externalKeys, session);
        }
    }
}
