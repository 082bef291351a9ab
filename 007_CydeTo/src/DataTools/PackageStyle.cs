namespace CydeTo.DataTools
{
    /// <summary>
    /// 包装方案
    /// </summary>
    public class PackageStyle
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
    }
}
