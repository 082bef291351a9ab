using System.Linq;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    // 模板拼接：跟随的框、拼接后的偏移、改尺寸和整体平移
    public partial class Frame
    {
        /// <summary>
        /// 这个框跟随的框(同宽同高)的 Guid
        /// </summary>
        [ProtoMember(40)]
        public string FollowingFrameId { get; set; }

        public Frame FollowingFrame { get; set; }

        /// <summary>
        /// 框相对于它停靠或跟随的框的偏移
        /// </summary>
        [ProtoMember(41)]
        public UnitPoint Offset { get; set; }

        /// <summary>
        /// 架在这个框上面的框与它之间的拼接
        /// </summary>
        public ICoupleObject BottomCoupleObject { get; set; }

        /// <summary>
        /// 改宽度：左边不动
        /// </summary>
        public void ModifyFrameWidth(double width)
        {
            SetCorners(m_p1, new UnitPoint(m_p1.X + width, m_p2.Y));
        }

        /// <summary>
        /// 改高度：keepBottom 时底边不动，否则顶边不动
        /// </summary>
        public void ModifyFrameHeight(double height, bool keepBottom)
        {
            if (keepBottom)
                SetCorners(m_p1, new UnitPoint(m_p2.X, m_p1.Y + height));
            else
                SetCorners(new UnitPoint(m_p1.X, m_p2.Y - height), m_p2);
        }

        /// <summary>
        /// 框连同中梃、玻璃、扇整体平移，与它相拼的拼管随后贴着两边的框重新立好
        /// </summary>
        public void ReLocation(double offsetX, double offsetY)
        {
            Move(new UnitPoint(offsetX, offsetY));
            foreach (var couple in JoinCoupleObjects.OfType<Couple>())
                FitCouple(couple);
        }

        /// <summary>
        /// 拼管立在左框右边(没有左框时在右框左边)，上下盖住两边的框
        /// </summary>
        private static void FitCouple(Couple couple)
        {
            var frames = couple.Frames;
            if (frames.Count == 0) return;
            double x = couple.LeftFrame != null ? couple.LeftFrame.P2.X + couple.BarWidth / 2 : couple.RightFrame.P1.X - couple.BarWidth / 2;
            couple.P1 = couple.P1A = new UnitPoint(x, frames.Min(f => f.BottomY));
            couple.P2 = couple.P2A = new UnitPoint(x, frames.Max(f => f.TopY));
        }
    }
}
