namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// Abp错误
    /// </summary>
    public class AbpError
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 详情
        /// </summary>
        public object details { get; set; }

        /// <summary>
        /// 验证错误
        /// </summary>
        public object validationErrors { get; set; }
    }
}
