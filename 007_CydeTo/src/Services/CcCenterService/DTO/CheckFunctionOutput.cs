using System;

namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 检查功能权限 输出
    /// </summary>
    public class CheckFunctionOutput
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

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime? ValidTime { get; set; }

        /// <summary>
        /// 剩余天数
        /// </summary>
        public double ExpDays { get; set; }

        /// <summary>
        /// 版本类型
        /// </summary>
        public int Type { get; set; }
    }
}
