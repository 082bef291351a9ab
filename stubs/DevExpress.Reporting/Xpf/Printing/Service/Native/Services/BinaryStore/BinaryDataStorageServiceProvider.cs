// Stand-in for the binary store provider of the export service: only the members that the parts call.
namespace DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore {
    public partial class BinaryDataStorageServiceProvider : IBinaryDataStorageServiceProvider {
        readonly IBinaryDataStorageService service = new BinaryDataStorageService();
        public IBinaryDataStorageService GetService() {
            return service;
        }
    }
}
