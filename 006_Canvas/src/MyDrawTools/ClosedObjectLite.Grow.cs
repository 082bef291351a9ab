/*
 * Default growth hooks for pieces that fill a cell. The midpoint of m_p1 and m_p2 picks the cell.
 * The second growth round just reruns GrowToContainer. Colouring does nothing unless a subclass
 * overrides it.
 */
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    public abstract partial class ClosedObjectLite
    {
        /// <summary>
        /// 重新生长时用来找所在格子的点：默认是图元的中心
        /// </summary>
        public virtual UnitPoint GrowPoint
        {
            get { return HitUtil.CenterPointFrom2Points(m_p1, m_p2); }
        }

        /// <summary>
        /// 框的杆件变动后的第二轮生长(扇组等先等组内的扇长好)
        /// </summary>
        public virtual void GrowToContainer2()
        {
            GrowToContainer();
        }

        /// <summary>
        /// 按订单颜色给自身的型材上色；没有自身杆件的图元没有要上色的
        /// </summary>
        public virtual void SetColor(IColorInfo colorInfo)
        {
        }
    }
}
