/*
 * A data record for a city, holding its own id and names along with the ids and names of its
 * province and country, in both native and English forms.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 市
    /// </summary>
    public class City
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ProvinceId and CountryId match the ids carried by Province and Country records.
        /// </summary>
        public string ProvinceId { get; set; }

        public string CityId { get; set; }

        /// <summary>
        /// 省名字
        /// </summary>
        public string ProvinceName { get; set; }

        public string CountryName { get; set; }

        public string CountryId { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string NameEn { get; set; }

        public string ProvinceEn { get; set; }

        public string CountryEn { get; set; }
    }
}
