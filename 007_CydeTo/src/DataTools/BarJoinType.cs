namespace CydeTo.DataTools
{
    /// <summary>
    /// How the bars of a frame or sash meet at its corners.
    /// </summary>
    public enum BarJoinType
    {
        none = -1,
        Rectangular = 0,
        M,
        Ohk,
        Butt,
        Contained,
        Mixed,
        Slide,
        OverlapV,
        OneTwoJoin,
        TwoTwoJoin,
        AL135,
        ADML,
        ADML_45,
        ADML_L_45,
        ADML_R,
        ADML_R45,
        AdmL45,
        ADMR,
        ADMR_L45,
        ADMR_L_45,
        ADMR_R,
        AdmRBottomFlat,
        CornerBottom,
        CornerLeft,
        CornerRight
    }
}
