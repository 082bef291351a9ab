using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class ScriptInfoData
    {
        public List<ScriptProcessStepPriceData> ScriptProcessStepPriceData { get; set; }
    }
}
