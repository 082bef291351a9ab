using CydeTo.DataTools;
using Canvas.MyDrawTools;
namespace Canvas.UiTools.FrameUi {
    /// <summary>
    /// 门窗属性（用于修改所选墙内门窗）
    /// </summary>
    public class FrameSetProperty {
        /// <summary>
        /// 门窗形状
        /// </summary>
        public FrameShape FrameShape { get; set; }
        /// <summary>
        /// 门窗
        /// </summary>
        public DoorWindowType DoorWindowType { get; set; }
        /// <summary>
        /// 洞口宽度
        /// </summary>
        public double Width { get; set; }
        /// <summary>
        /// 洞口高度，第三个顶点位置
        /// </summary>
        public double Height { get; set; }
        /// <summary>
        /// 门窗洞口对应墙的偏移墙厚
        /// </summary>
        public double VisualWallWidth { get; set; }
        /// <summary>
        /// 连接方式
        /// </summary>
        public FrameJoinType FrameJoinType { get; set; }
        /// <summary>
        /// 聊一个方位中心点，记录角度
        /// </summary>
        public double CornerAngle { get; set; }
        /// <summary>
        /// Where the joint sits on the frame; read together with FrameJoinType, which gives the
        /// kind of joint.
        /// </summary>
        public FrameJoinLocation FrameJoinLocation { get; set; }
        /// <summary>
        /// 是否中介代开间
        /// </summary>
        public bool IsAgency { get; set; }
        /// <summary>
        /// 是否含有辅助窗
        /// </summary>
        public bool HasAuxWindow { get; set; }
        /// <summary>
        /// 是否是浮窗
        /// </summary>
        public bool IsFloatFrame { get; set; }
        /// <summary>
        /// Null means no script is referenced, so check HasValue rather than assuming a default
        /// value.
        /// </summary>
        public int? ScriptId { get; set; }
    }
}
