namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 框在设计中的属性和重算
    /// </summary>
    public partial class Frame
    {
        /// <summary>
        /// 框的杆件按现在的外形重排，中梃、玻璃和扇跟着重长
        /// </summary>
        public void ReCalcFrame()
        {
            CalcBars(FrameBarWidth);
            RegrowChildren();
        }
    }
}
