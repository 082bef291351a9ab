// Stand-in for the binary store of the export service (kept in memory): only the members that the parts call.
using System;
using System.Collections.Concurrent;
using DevExpress.Xpo;
namespace DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore {
    public partial class BinaryDataStorageService : IBinaryDataStorageService {
        readonly ConcurrentDictionary<string, byte[]> store = new ConcurrentDictionary<string, byte[]>();
        public string Save(byte[] data) {
            string key = Guid.NewGuid().ToString("N");
            store[key] = data;
            return key;
        }
        public byte[] Load(string key) {
            byte[] data;
            store.TryGetValue(key, out data);
            return data;
        }
        public void Clean(string[] externalKeys, UnitOfWork session) {
            byte[] removed;
            foreach(string key in externalKeys) store.TryRemove(key, out removed);
        }
    }
}
