namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 检查功能权限 输入
    /// </summary>
    public class CheckFunctionInput
    {
        /// <summary>
        /// 注册码Id
        /// </summary>
        public int RegisterId { get; set; }

        /// <summary>
        /// 功能标识
        /// </summary>
        public string FunctionKey { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunctionName { get; set; }
    }
}
