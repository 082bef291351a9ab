/*
 * Lists how the top bar of a quadrilateral frame joins its side bars; Description holds the
 * display text, and none is 0.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 四边形框上框与边框的连接方式
    /// </summary>
    public enum QuaDrangleBarJoinType
    {
        [Description("跟随上框")]
        none = 0,
        [Description("直角平切")]
        Ohk,
        [Description("135度角")]
        AL135,
        [Description("左45度角")]
        AdmL45,
        [Description("低点平切")]
        LowFlat,
    }
}
