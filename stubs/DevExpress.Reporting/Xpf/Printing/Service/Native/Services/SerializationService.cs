// Stand-in for the contract serializer of the export service: only the members that the parts call.
using System.IO;
using System.Runtime.Serialization;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class SerializationService : ISerializationService {
        public byte[] Serialize(object value) {
            if(value == null) return null;
            using(MemoryStream stream = new MemoryStream()) {
                new DataContractSerializer(value.GetType()).WriteObject(stream, value);
                return stream.ToArray();
            }
        }
        static T Deserialize<T>(byte[] value) {
            if(value == null || value.Length == 0) return default(T);
            using(MemoryStream stream = new MemoryStream(value))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
        public Watermark DeserializeWatermark(byte[] value) {
            return Deserialize<Watermark>(value);
        }
        public PageData DeserializePageData(byte[] value) {
            return Deserialize<PageData>(value);
        }
    }
}
