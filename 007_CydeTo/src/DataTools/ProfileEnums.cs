/*
 * Defines the numbers that profile data stores for a member's role in a window, its surface
 * colouring, its item kind and how a grouped sash's area is worked out. BarType and
 * GoogleGroupSashAreaSolution number every member explicitly, while SurfaceColorType and
 * ProfileItemType let their last members take numbers from their place, so reordering those
 * changes what stored numbers mean.
 */
namespace CydeTo.DataTools
{
    /// <summary>
    /// What a profile is used as in a window; profiles store the member's number.
    /// </summary>
    public enum BarType
    {
        /// <summary>
        /// 管材 and 辅助轨道 are both 70, so a stored 70 matches either name, and turning 70 back into a
        /// name yields only one of them.
        /// </summary>
        管材 = 70,
        Other = 0,
        Bar1 = 1,
        BarKC = 2,
        BeadH = 3,
        BeadV = 4,
        BindTopH = 5,
        BindTopV = 6,
        BoundarySill = 7,
        BoundarySillGlassBead = 8,
        CGLine = 9,
        CaiGuangTiao = 10,
        CascadingThreshold = 11,
        Colum = 12,
        Corner = 13,
        Couple = 14,
        DockingBar = 15,
        DoorCill = 16,
        Fake = 17,
        FakeMullion = 18,
        FakeMullion7 = 19,
        FakeMullionScreen = 20,
        FakeMullionWindow = 21,
        FakeScreen = 22,
        FangFanTou = 23,
        FangGuan = 24,
        Flip = 25,
        FrameColumn = 26,
        FrameGlassBead = 27,
        Gasketbar = 28,
        GeLiang = 29,
        Glass = 30,
        GridProfile = 31,
        GuolvTiao = 32,
        Hook = 33,
        IndoorOutdoorMullion = 34,
        JianLian = 35,
        Leaf1 = 36,
        LouverBarV = 37,
        LouverGlassBar = 38,
        MuLiang = 39,
        Mullion = 40,
        OpenBar41 = 41,
        PVCBAR = 42,
        /// <summary>
        /// SQUARE (43) and Square (47) differ only in case but are separate values.
        /// </summary>
        SQUARE = 43,
        ScanMullion = 44,
        Spacer = 45,
        SpacerGlassBead = 46,
        Square = 47,
        SquareBar = 48,
        Strip = 49,
        TZ11 = 50,
        TZ15 = 51,
        TZ16 = 52,
        TZ21 = 53,
        TZ24 = 54,
        TZ25 = 55,
        TZ26 = 56,
        TZ7 = 57,
        WindmillBead = 58,
        ZR40 = 59,
        bottom = 60,
        foldScreenCouple = 61,
        foldScreenFakeMullion = 62,
        insideLockBottom = 63,
        insideLockMullion = 64,
        insideLockTop = 65,
        left_right = 66,
        plateNoSlot = 67,
        top = 68,
        铝材 = 69,
        辅助轨道 = 70
    }

    /// <summary>
    /// How a profile's surface is coloured.
    /// </summary>
    public enum SurfaceColorType
    {
        None = 0,
        无 = 1,
        NoColor = 2,
        Surface1 = 3,
        PAINTED = 4,
        /// <summary>
        /// 四无色 has no number of its own and takes 5, one after PAINTED.
        /// </summary>
        四无色,
    }

    /// <summary>
    /// The kind of a profile's item (its parts and accessories).
    /// </summary>
    public enum ProfileItemType
    {
        Profile = 0,
        Main = 1,
        Major = 2,
        Accessory = 3,
        INTERNAL = 4,
        Items = 5,
        PE = 6,
        Surface = 7,
        yufuzhi = 8,
        zifuzhi = 9,
        /// <summary>
        /// 型材 through 轨道 follow zifuzhi and take 10 to 13 in order.
        /// </summary>
        型材,
        辅料,
        功能件,
        轨道,
    }

    /// <summary>
    /// How the area of a grouped sash is worked out.
    /// </summary>
    public enum GoogleGroupSashAreaSolution
    {
        /// <summary>
        /// Numbering starts at 1, so a field left at its default holds 0, which neither member
        /// names.
        /// </summary>
        Bridge = 1,
        GlassPress = 2
    }
}
