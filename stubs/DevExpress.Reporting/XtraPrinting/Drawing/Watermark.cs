// Stand-in for the watermark of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.XtraPrinting.Drawing {
    [DataContract]
    public partial class Watermark {
        [DataMember]
        public string Text { get; set; }
        public void CopyFrom(Watermark watermark) {
            Text = watermark.Text;
        }
    }
}
