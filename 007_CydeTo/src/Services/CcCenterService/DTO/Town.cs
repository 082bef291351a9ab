/*
 * A data record for a town, tied to its Distribute entry through DistributeId.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 镇
    /// </summary>
    public class Town
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public string DistributeId { get; set; }

        public string TownId { get; set; }
    }
}
