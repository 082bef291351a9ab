using CydeTo.Extensions;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 型材价格
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{name} - {code} => {price}")]
    public class ProfilePrice
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string profileTypeString { get { return ((CCBarType)type).GetDescription(); } }

        /// <summary>
        /// 价格
        /// </summary>
        public double price { get; set; }

        /// <summary>
        /// 成本价
        /// </summary>
        public double cost { get; set; }

        /// <summary>
        /// 删除
        /// </summary>
        public bool is_deleted { get; set; }

    }
}
