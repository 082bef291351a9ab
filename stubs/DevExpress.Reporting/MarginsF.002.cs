// Stand-in for DevExpress `DevExpress.XtraPrinting.Native.MarginsF`: only the members that the parts call.

namespace DevExpress.XtraPrinting.Native {
    public partial class MarginsF {
        public MarginsF() { }
        public MarginsF(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}
