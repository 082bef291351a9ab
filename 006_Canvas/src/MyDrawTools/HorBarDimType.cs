/*
 * Three dimension modes labelled by fully qualified Description attributes; default(HorBarDimType)
 * is Empty, value 0.
 */
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    public enum HorBarDimType
    {
        [System.ComponentModel.Description("扇内空")]
        Empty,

        [System.ComponentModel.Description("扇底到中横中")]
        ToLeafBottom,

        [System.ComponentModel.Description("框底到中横中")]
        ToFrameBottom
    }
}
