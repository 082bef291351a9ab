/*
 * A data record for a province: a name, an English name, and the ProvinceId that City records also
 * carry.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 省
    /// </summary>
    public class Province
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public string ProvinceId { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string NameEn { get; set; }
    }
}
