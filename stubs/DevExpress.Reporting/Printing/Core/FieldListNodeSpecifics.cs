// Stand-in for the enum of that name: only the members that the parts call.
using System;
namespace DevExpress.Printing.Core {
    [Flags]
    public enum FieldListNodeSpecifics : long {
        None = 0, Default = 1, String = 2, Int = 4, Float = 8, Bool = 16, DateTime = 32, List = 64, ListSource = 128, Array = 256, Parameters = 512,
        CalcDefault = 1024, CalcString = 2048, CalcInt = 4096, CalcFloat = 8192, CalcBool = 16384, CalcDateTime = 32768,
        Field = 65536, Group = 131072, NonDraggable = 262144,
        BandLabel = 524288, BandMark = 1048576, BandPictureBox = 2097152, BandShape = 4194304, BandLine = 8388608,
        XRLabel = Field | BandLabel, XRCheckBox = Field | BandMark, XRPictureBox = Field | BandPictureBox, XRShape = Field | BandShape, XRLine = Field | BandLine,
        Char = 1L << 24, Long = 1L << 25, Double = 1L << 26, Decimal = 1L << 27, Byte = 1L << 28,
        Url = 1L << 29, Html = 1L << 30, Picture = 1L << 31, Line = 1L << 32, RoundRectangle = 1L << 33
    }
}
