using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    public partial class Frame
    {
        /// <summary>
        /// 宽度标注的位置
        /// </summary>
        public DimPosition HorizontalDimPos { get; set; } = DimPosition.Bottom;

        /// <summary>
        /// 高度标注的位置
        /// </summary>
        public DimPosition VerticalDimPos { get; set; } = DimPosition.Right;

        /// <summary>
        /// 与本框相连的拼管、转角
        /// </summary>
        public List<ICoupleObject> JoinCoupleObjects
        {
            get { return new[] { LeftCoupleObject, RightCoupleObject }.Where(c => c != null).Distinct().ToList(); }
        }
    }
}
