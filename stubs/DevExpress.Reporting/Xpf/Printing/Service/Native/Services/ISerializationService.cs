// Stand-in for the export-service interface of that name: only the members that the parts call.
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial interface ISerializationService {
        byte[] Serialize(object value);
        Watermark DeserializeWatermark(byte[] value);
        PageData DeserializePageData(byte[] value);
    }
}
