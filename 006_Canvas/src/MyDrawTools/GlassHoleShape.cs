/*
 * Two glass hole shapes, each labelled by a Description attribute and converted through
 * EnumDescConverter.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    [TypeConverter(typeof(EnumDescConverter))]
    public enum GlassHoleShape
    {
        [Description("圆形")]
        Circle,

        [Description("方形")]
        Square
    }
}
