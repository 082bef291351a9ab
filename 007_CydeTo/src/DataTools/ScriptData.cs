using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A design script (a product's calculation rules).
    /// </summary>
    public class ScriptData
    {
        public int id { get; set; }
        public string name { get; set; }
        public int? group_id { get; set; }
        public int? series_id { get; set; }
    }

    /// <summary>
    /// A script with its details.
    /// </summary>
    public class ScriptInfoData
    {
        public ScriptData Script { get; set; }
    }

    public class ScriptGroupData
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
