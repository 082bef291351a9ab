/*
 * A data record for a country: a name, an English name, and the CountryId that City records also
 * carry.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 国家
    /// </summary>
    public class Country
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string NameEn { get; set; }

        public string CountryId { get; set; }
    }
}
