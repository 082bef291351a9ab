// Stand-in for DevExpress `DevExpress.XtraPrinting.TextEditMode`: only the members that the parts call.
using System;

namespace DevExpress.XtraPrinting {
    [Flags]
    public enum TextEditMode { None = 0, Ignore = 1, Multiline = 2, ForceCRLF = 4, EditImage = 8, RenderingTextProperties = 16 }
}
