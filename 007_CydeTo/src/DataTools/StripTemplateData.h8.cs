using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A grille template's bars and the variables its formulas read, as the bill of materials uses them.
    /// </summary>
    public partial class StripTemplateData
    {
        public string code { get; set; }
        public int type { get; set; }
        public List<StripItemData> stripitems { get; set; }
        public List<VarsData> Vars { get; set; }
    }
}
