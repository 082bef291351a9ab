using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    public partial class Frame
    {
        /// <summary>
        /// 与本框相连的拼管、转角
        /// </summary>
        public List<ICoupleObject> JoinCoupleObjects
        {
            get { return new[] { LeftCoupleObject, RightCoupleObject }.Where(c => c != null).Distinct().ToList(); }
        }
    }
}
