/*
 * Lists three handle lock kinds with explicit integer values 0 to 2.
 */
namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public enum lockTypeEnum
    {
        zhishou = 0,
        koushou = 1,
        lashou = 2,
    }
}
