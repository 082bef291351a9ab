// Stand-in for the margins type of that name: only the members that the report service calls.
using System;
using System.Drawing.Printing;
using System.Runtime.Serialization;
namespace DevExpress.XtraPrinting {
    [DataContract]
    public partial class MarginsF {
        public MarginsF() { }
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
        public Margins Round() {
            return new Margins((int)Math.Round(Left), (int)Math.Round(Right), (int)Math.Round(Top), (int)Math.Round(Bottom));
        }
    }
}
