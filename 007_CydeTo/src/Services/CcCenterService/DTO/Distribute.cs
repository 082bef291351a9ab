/*
 * A data record for a Distribute entry: a name, its own DistributeId and the CityId of its city.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 区
    /// </summary>
    public class Distribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public string DistributeId { get; set; }

        public string CityId { get; set; }
    }
}
