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
