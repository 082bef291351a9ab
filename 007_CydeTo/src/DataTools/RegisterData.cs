/*
 * A tenant's registration, copied field by field from the CC centre's TenantDto, or left empty by
 * the parameterless constructor.
 */
using System;
using CydeTo.Services.CcCenterService.DTO;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A company's registration: where its servers are and until when it may run.
    /// </summary>
    public class RegisterData
    {
        public RegisterData()
        {
        }

        public RegisterData(TenantDto tenant)
        {
            // A null tenant leaves every field at its default: id 0 and the strings and valid_date
            // null, the same as the empty constructor.
            if (tenant == null)
                return;
            id = tenant.id;
            company = tenant.tenantName;
            app_key = tenant.appKey;
            server_url = tenant.serverUrl;
            wincc_url = tenant.winccUrl;
            wincc_path = tenant.winccPath;
            db_name = tenant.dbName;
            rds_url = tenant.rdsUrl;
            valid_date = tenant.validDate;
            domain_id = tenant.domainId;
            code_version = tenant.codeVersion;
        }

        public int id { get; set; }
        public string company { get; set; }
        public string app_key { get; set; }
        public string server_url { get; set; }
        public string wincc_url { get; set; }
        public string wincc_path { get; set; }
        public string db_name { get; set; }
        public string rds_url { get; set; }
        /// <summary>
        /// Null after the empty constructor or a null tenant, so readers must check it before
        /// comparing dates.
        /// </summary>
        public DateTime? valid_date { get; set; }
        public string domain_id { get; set; }
        public string code_version { get; set; }
    }
}
