/*
 * Adds to DrawObjectBase a static print flag and a serialized hidden flag. It also adds an empty
 * Draw hook for objects that draw a whole view, and factories for the dimension pens.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Canvas.DrawTools
{
    // 尺寸标注的画笔、打印时不画选中和热点的开关、藏起的图元，以及自己画整幅图的图元的入口
    public abstract partial class DrawObjectBase
    {
        /// <summary>
        /// 正在为打印或导出出图：不画选中标记和可点击的尺寸热点
        /// </summary>
        public static bool IsPrint { get; set; }

        /// <summary>
        /// 藏起的图元(如单轨时的扇)：不画、不出料
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public bool IsHidden { get; set; }

        /// <summary>
        /// 自己画整幅图的图元(俯视图)在这里画
        /// </summary>
        public virtual void Draw(ICanvas canvas)
        {
        }

        /// <summary>
        /// 尺寸线：两端带箭头
        /// </summary>
        protected Pen CreateDimArrowPen(ICanvas canvas)
        {
            // A new pen is created on every call, so the caller owns it and must dispose it.
            var pen = new Pen(Color.Black, 1);
            // Both ends get the same small arrow cap, 3 wide and 5 tall in pen-width units.
            pen.CustomStartCap = new AdjustableArrowCap(3, 5);
            pen.CustomEndCap = new AdjustableArrowCap(3, 5);
            return pen;
        }

        /// <summary>
        /// 尺寸界线：细实线
        /// </summary>
        protected Pen CreateDimNormalPen(ICanvas canvas)
        {
            return new Pen(Color.Black, 1);
        }
    }
}
