// Stand-in for the margins type of that name: only the members that the parts call.
using System;
using System.Drawing.Printing;
using System.Runtime.Serialization;
namespace DevExpress.XtraPrinting.Native {
    [DataContract]
    public partial class MarginsF {
        public MarginsF() { }
        public MarginsF(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public MarginsF(Margins margins) {
            Left = margins.Left; Right = margins.Right; Top = margins.Top; Bottom = margins.Bottom;
        }
        [DataMember]
        public float Left { get; set; }
        [DataMember]
        public float Right { get; set; }
        [DataMember]
        public float Top { get; set; }
        [DataMember]
        public float Bottom { get; set; }
        public static implicit operator Margins(MarginsF margins) {
            return new Margins((int)Math.Round(margins.Left), (int)Math.Round(margins.Right), (int)Math.Round(margins.Top), (int)Math.Round(margins.Bottom));
        }
    }
}
