namespace Canvas.MyDrawTools
{
    public partial class Leaf
    {
        public double Top
        {
            get { return m_p2.Y; }
        }

        public double Bottom
        {
            get { return m_p1.Y; }
        }

        /// <summary>
        /// 开启辅助线反向(内开内倒)
        /// </summary>
        public bool isNSLeafAuxLine { get; set; }
    }
}
