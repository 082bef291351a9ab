using CydeTo.DataTools;
using GridCanvas.MyDrawTools;

namespace Canvas.MyDrawTools
{
    // What the bill of materials reads of a joining piece: its direction, its colour and size for the colour totals,
    // its cover bars.
    public partial class Couple
    {
        public CoupleType CoupleType { get; set; }

        public BarDirType BarDirType
        {
            get { return IsHorizontal() ? BarDirType.Horizontal : BarDirType.Vertical; }
        }

        public CydeTo.DataTools.BarCutType CutType { get; set; }

        public string Color
        {
            get { return ProfileData == null ? null : ProfileData.color; }
        }

        /// <summary>
        /// The profile's code, which the bill's rows of this piece carry.
        /// </summary>
        public string ObjType
        {
            get { return ProfileData == null ? null : ProfileData.code; }
        }

        public double Length
        {
            get { return ActualLength; }
        }

        /// <summary>
        /// The coated width of the profile in metres (its area per metre of length).
        /// </summary>
        public double Size
        {
            get { return ProfileData == null ? 0 : ProfileData.coating_length * 0.001; }
        }

        /// <summary>
        /// The length counts once for the whole row (a piece around a circle) rather than once a piece.
        /// </summary>
        public bool CircleLength { get; set; }

        public int ExstrudedQuantity { get; set; }

        public Bar LeftCoverBar { get; set; }

        public Bar RightCoverBar { get; set; }

        public bool HasLeftCoverBar
        {
            get { return LeftCoverBar != null; }
        }

        public bool HasRightCoverBar
        {
            get { return RightCoverBar != null; }
        }

        /// <summary>
        /// The piece takes the order's colour on its profile; myColor is the colour it took.
        /// </summary>
        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            myColor = color;
            if (ProfileData != null && color != null)
                ProfileData.color = color.Color;
        }
    }
}
