namespace CydeTo.DataTools
{
    public partial class OrderFormatData
    {
        /// <summary>
        /// 显示顺序，空的排在后面
        /// </summary>
        public int? seq { get; set; }
    }

    /// <summary>
    /// 订单属性下拉的一项：名称、单价、备注
    /// </summary>
    public partial class OrderFormatItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Note { get; set; }
    }
}
