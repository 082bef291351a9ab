// Stand-in for the contract serializer of the export service: only the members that the report service calls.
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class SerializationService : ISerializationService {
        public string Serialize(object value) {
            if(value == null) return null;
            using(MemoryStream stream = new MemoryStream()) {
                new DataContractSerializer(value.GetType()).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
        static T Deserialize<T>(string value) {
            if(string.IsNullOrEmpty(value)) return default(T);
            using(MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(value)))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
        public Watermark DeserializeWatermark(string value) {
            return Deserialize<Watermark>(value);
        }
        public PageData DeserializePageData(string value) {
            return Deserialize<PageData>(value);
        }
    }
}
