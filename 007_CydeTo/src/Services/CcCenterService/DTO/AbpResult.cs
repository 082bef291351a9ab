/*
 * A result wrapper that pairs a payload in Items with a count in totalCount.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// Abp返回结果
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class AbpResult<T>
    {
        public T Items { get; set; }

        /// <summary>
        /// 得结果集个数
        /// </summary>
        public int totalCount { get; set; }
    }
}
