namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// CheckFunctionOutput.Type 的取值
    /// </summary>
    public static class ResultType
    {
        /// <summary>
        /// 没有这项功能
        /// </summary>
        public const int None = 0;

        /// <summary>
        /// 功能按用户的设置开启
        /// </summary>
        public const int UserSetting = 1;
    }
}
