/*
 * Three fill kinds, numbered Glass 0, FlyScreen 1, HoneycombBoard 2.
 */
namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public enum fillableTypeEnum
    {
        Glass,
        FlyScreen,
        HoneycombBoard
    }
}
