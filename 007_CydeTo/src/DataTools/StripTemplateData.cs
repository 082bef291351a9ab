using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A grille (strip) template, with its thumbnail once loaded.
    /// </summary>
    public partial class StripTemplateData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string thumb_url { get; set; }

        public List<StripAddoData> StripAddons { get; set; }
        public List<StripGlassData> StripGlasses { get; set; }

        [JsonIgnore]
        public Image image { get; set; }
    }
}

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
