using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 格子里装的玻璃(或蜂窝板)和它的玻璃资料
    /// </summary>
    public partial class Glass
    {
        [ProtoMember(2)]
        public GlassFillType Type { get; set; }

        public bool IsHoneycomb
        {
            get { return Type == GlassFillType.HoneyComb; }
        }

        public GlassData GlassData { get; set; }
    }
}
