// Stand-in for the interface of that name: only the members that the parts call.
using DevExpress.Xpo;
namespace DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore {
    public partial interface IBinaryDataStorageService {
        string Save(byte[] data);
        byte[] Load(string key);
        void Clean(string[] externalKeys, UnitOfWork session);
    }
}
