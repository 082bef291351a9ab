using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The fields of an auxiliary profile of an addon that a bill of materials reads: its formulas, colour and cut.
    /// </summary>
    public partial class AddonProfileRelationData
    {
        public string calc_formula { get; set; }
        public string count { get; set; }
        public string color { get; set; }
        public string cut_angle { get; set; }
        public double? length { get; set; }
        public string note { get; set; }
        public bool optimizerable { get; set; }
        public double ActualMeterWeight { get; set; }
    }
}
