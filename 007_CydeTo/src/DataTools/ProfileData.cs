using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A profile (bar section) of the catalogue.
    /// </summary>
    public class ProfileData
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string note { get; set; }
        public int? series_id { get; set; }
        public int? profile_solution_id { get; set; }
        public int ccbarId { get; set; }
        public string wh_id { get; set; }
        public double? meter_weight { get; set; }
        public double? price { get; set; }
        public double? cost { get; set; }
        public int? priority { get; set; }
    }

    /// <summary>
    /// A relation between two profiles of a script.
    /// </summary>
    public class ProfileRelationData
    {
        public int id { get; set; }
        public int? profile_id { get; set; }
        public int? link_profile_id { get; set; }
    }
}
