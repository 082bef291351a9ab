using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A strip-glass record as the bill of materials reads it: the strip items it starts with, its condition and the
    /// consumables that go with it.
    /// </summary>
    public partial class StripGlassData
    {
        public string name { get; set; }
        public string code { get; set; }
        public string condition { get; set; }
        public string width { get; set; }
        public string height { get; set; }
        public string count { get; set; }
        public List<StripItemData> stripitems { get; set; }
        public List<StripConsumeData> consumes { get; set; }
    }

    /// <summary>
    /// A consumable of a strip-glass record: a strip item used when its condition holds.
    /// </summary>
    public class StripConsumeData
    {
        public string name { get; set; }
        public string code { get; set; }
        public string condition { get; set; }
        public StripItemData strip { get; set; }
    }
}
