namespace CydeTo.DataTools
{
    public partial class ScriptValidationData
    {
        /// <summary>
        /// 审查的范围：整单、每框、每扇、每块玻璃
        /// </summary>
        public enum ScriptValidationDataCalcMethod
        {
            EachOrder = 0,
            EachFrame,
            EachLeaf,
            EachGlass
        }

        /// <summary>
        /// 成立时提示 prompt_msg 的条件
        /// </summary>
        public string condition { get; set; }

        /// <summary>
        /// 成立时不许保存(否则可以继续保存)
        /// </summary>
        public bool is_error { get; set; }
    }
}
