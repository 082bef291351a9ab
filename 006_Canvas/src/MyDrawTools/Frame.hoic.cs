namespace Canvas.MyDrawTools
{
    // 订单信息用到的窗号
    public partial class Frame
    {
        public int WindowIndex { get; set; }
    }
}
