using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class ScriptCostData
    {
        /// <summary>
        /// 计入成本的条件；空时总是计入
        /// </summary>
        public string print_condition { get; set; }
        public string note { get; set; }
    }

    public partial class ScriptMinAreaData
    {
        /// <summary>
        /// 最小面积的公式
        /// </summary>
        public string min_area { get; set; }

        /// <summary>
        /// "单个"：每一块分别按最小面积计；否则合计按最小面积计
        /// </summary>
        public string range { get; set; }
    }

    public partial class ScriptVarData
    {
        /// <summary>
        /// 普通变量的取值：按 priority 试条件，第一条成立的给出公式
        /// </summary>
        public List<ScriptVarItemData> ScriptVarItems { get; set; }
    }

    /// <summary>
    /// 变量的一条取值：条件与公式
    /// </summary>
    public class ScriptVarItemData
    {
        public int id { get; set; }
        public string condition { get; set; }
        public string formula { get; set; }
        public int priority { get; set; }
    }

    public partial class ScriptMoneyData
    {
        public int priority { get; set; }
        public string note { get; set; }
    }
}
