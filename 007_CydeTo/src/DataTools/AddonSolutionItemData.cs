using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The fields of an addon solution item that a bill of materials reads: its names, its cost and price formulas,
    /// how its count is worked out and whether it belongs to the bill structure.
    /// </summary>
    public partial class AddonSolutionItemData
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string Spec { get; set; }
        public string Color { get; set; }
        public string Unit { get; set; }
        public string Cost { get; set; }
        public string Price { get; set; }
        public double Weight { get; set; }
        public string Venus_id { get; set; }
        public bool? bill_structure { get; set; }
        public AddonItemCalcMethod calc_method { get; set; }
    }
}
