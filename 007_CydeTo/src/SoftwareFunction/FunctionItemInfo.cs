/*
 * Holds one sub-item of a function: its id, name, note and whether it is enabled.
 */
namespace CydeTo.SoftwareFunction
{
    /// <summary>
    /// 功能子项
    /// </summary>
    public class FunctionItemInfo
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// 工程状态enum CProductFunctionItemInfoIsEnabled:bool
        /// </summary>
        public bool is_enable { get; set; }
        public string note { get; set; }
    }
}
