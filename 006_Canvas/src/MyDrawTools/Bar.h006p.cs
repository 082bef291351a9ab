namespace Canvas.MyDrawTools
{
    public partial class Bar
    {
        /// <summary>
        /// 杆件外轮廓的四个角
        /// </summary>
        public BarVertexs BarVertexs
        {
            get { return new BarVertexs(new UnitPoint(Left, Bottom), new UnitPoint(Left, Top), new UnitPoint(Right, Top), new UnitPoint(Right, Bottom)); }
        }
    }

    public class BarVertexs
    {
        public BarVertexs(UnitPoint lb, UnitPoint lt, UnitPoint rt, UnitPoint rb)
        {
            LBVertex = lb;
            LTVertex = lt;
            RTVertex = rt;
            RBVertex = rb;
        }

        public UnitPoint LBVertex { get; }
        public UnitPoint LTVertex { get; }
        public UnitPoint RTVertex { get; }
        public UnitPoint RBVertex { get; }
    }
}
