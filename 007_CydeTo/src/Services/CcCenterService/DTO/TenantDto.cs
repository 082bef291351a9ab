/*
 * Tenant record from the central server: name, app key, server and database locations, validity
 * date, code version and identity and bank fields. TenantService.GetRegister reads it from the
 * response and passes it to the RegisterData constructor.
 */
using System;

namespace CydeTo.Services.CcCenterService.DTO
{
    public class TenantDto
    {
        public int id { get; set; }
        public string tenantName { get; set; }
        public string appKey { get; set; }
        public string serverPath { get; set; }
        public string serverUrl { get; set; }
        public string winccPath { get; set; }
        public string winccUrl { get; set; }
        public string dbName { get; set; }
        public string rdsUrl { get; set; }
        /// <summary>
        /// Nullable so missing dates or flags stay null instead of a default.
        /// </summary>
        public DateTime? validDate { get; set; }
        public DateTime? createTime { get; set; }
        public string domainId { get; set; }
        public string codeVersion { get; set; }
        public string idCard { get; set; }
        public string bankReservationPhone { get; set; }
        public string bankCard { get; set; }
        public int? isSubmitApp { get; set; }
    }
}
