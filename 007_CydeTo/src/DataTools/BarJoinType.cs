/*
 * Names the ways bars can be joined to one another, as plain integer-backed members.
 */
namespace CydeTo.DataTools
{
    /// <summary>
    /// 杆件之间的连接方式；前五项与 BarJoinType_Eng 一一对应
    /// </summary>
    public enum BarJoinType
    {
        /// <summary>
        /// Only this member has an explicit value, so each later one takes the next integer:
        /// StraightH is 1, ADML is 5, Contained is 15 and M is 29. Inserting or moving a member
        /// changes the value of every member after it.
        /// </summary>
        StraightV = 0,
        StraightH,
        Straight45,
        StraightV45,
        Straight45V,
        ADML,
        ADMR,
        ADML_45,
        ADMR_L45,
        ADML_L_45,
        ADMR_L_45,
        ADML_R,
        ADMR_R,
        ADML_R45,
        AdmRBottomFlat,
        // 扇料、百叶扇料与护栏扇的接法
        Contained,
        Rectangular,
        Butt,
        CornerBoth,
        CornerBottom,
        CornerLeft,
        CornerRight,
        Mixed,
        OneOneJoin,
        OneTwoJoin,
        TwoTwoJoin,
        Overlap,
        OverlapV,
        Slide,
        M,
    }
}
