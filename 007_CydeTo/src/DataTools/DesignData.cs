using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class DesignData
    {
        /// <summary>
        /// The template's spare-part cost lines.
        /// </summary>
        public List<DesignMoneyData> DesignMoneyList { get; set; } = new List<DesignMoneyData>();
    }
}

namespace CydeTo.DataTools
{
    public partial class DesignData
    {
        /// <summary>How often the template was used; the library lists the most used first.</summary>
        public int? frequency { get; set; }
    }
}
