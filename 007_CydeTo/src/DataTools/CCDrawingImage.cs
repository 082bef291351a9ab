namespace CydeTo.DataTools
{
    /// <summary>
    /// 表示加工单附图对象。
    /// </summary>
    public class CCDrawingImage
    {
        /// <summary>
        /// 获得或设置附图ID。
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 获得或设置订单ID号。
        /// </summary>
        public int order_id { get; set; }
        /// <summary>
        /// 获得或设置附图URL。
        /// </summary>
        public string image_url { get; set; }
        /// <summary>
        /// 获得或设置图片类型。
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 获得或设置附图备注信息。
        /// </summary>
        public string note { get; set; }
    }
}
