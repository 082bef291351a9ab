using System;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The insurance taken out for a contract.
    /// </summary>
    public class InsuranceUsageData
    {
        public int id { get; set; }
        public string companyname { get; set; }
        public string fog_code { get; set; }
        public string insurance_no { get; set; }
        public double? money { get; set; }
        public DateTime? start_time { get; set; }
        public DateTime? end_time { get; set; }
    }
}
