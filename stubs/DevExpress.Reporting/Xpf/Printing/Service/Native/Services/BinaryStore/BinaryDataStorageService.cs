// Stand-in for the binary store of the export service (kept in memory): only the members that the report service calls.
using System.Collections.Concurrent;
using DevExpress.Xpo;
namespace DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore {
    public partial class BinaryDataStorageService : IBinaryDataStorageService {
        readonly ConcurrentDictionary<string, byte[]> store = new ConcurrentDictionary<string, byte[]>();
        public void Clean(string[] externalKeys, UnitOfWork session) {
            byte[] removed;
            foreach(string key in externalKeys) store.TryRemove(key, out removed);
        }
    }
}
