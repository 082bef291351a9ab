/*
 * Holds a design script's data as the program receives it: ScriptData with its settings, and
 * ScriptInfoData, which bundles one script with lists of its variables, tags, validations, price
 * lines, costs, order form fields and minimum areas. Several classes are partial and gain fields
 * in later blocks of this file and in other files, and each partial class compiles into one type,
 * so all its blocks' fields travel together. The file declares data and enums only, and the nested
 * enum's values follow declaration order.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A design script (a product's calculation rules).
    /// </summary>
    public partial class ScriptData
    {
        /// <summary>
        /// ScriptInfoDataList.Remove matches scripts by this id and skips entries whose Script is
        /// null.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        public string english { get; set; }
        public int? group_id { get; set; }
        public int? series_id { get; set; }
        public int? solution_id { get; set; }
        public bool is_use_double_color { get; set; }
        /// <summary>
        /// Parameter has no initializer and stays null until set, so reading AreaAnalysisFormula
        /// needs a null check first.
        /// </summary>
        public ScriptParameter Parameter { get; set; }
    }

    /// <summary>
    /// The settings of a script.
    /// </summary>
    public class ScriptParameter
    {
        /// <summary>
        /// Which area the analysis uses, e.g. "实际面积".
        /// </summary>
        public string AreaAnalysisFormula { get; set; }
    }

    /// <summary>
    /// A script with all that belongs to it.
    /// </summary>
    public partial class ScriptInfoData
    {
        /// <summary>
        /// Script may be null, as ScriptInfoDataList.Remove checks; none of these lists has an
        /// initializer, so each is null until set, unlike EndUserScriptMoneys in the other part,
        /// which starts empty.
        /// </summary>
        public ScriptData Script { get; set; }
        public List<ScriptVarData> Variables { get; set; }
        public List<ScriptTagData> Tags { get; set; }
        public List<ScriptValidationData> Validations { get; set; }
        public List<ScriptMoneyData> Moneys { get; set; }
        public List<ScriptCostData> Costs { get; set; }
        public List<OrderFormatData> OrderFormats { get; set; }
        public List<ScriptMinAreaData> MinAreas { get; set; }
    }

    public partial class ScriptGroupData
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// A variable of a script, plain or a table of items.
    /// </summary>
    public partial class ScriptVarData
    {
        public int id { get; set; }
        public string name { get; set; }
        public byte? tb_type { get; set; }
        public int priority { get; set; }
        /// <summary>
        /// A variable carries two item lists: ScriptTbVarItems here, whose entries have a row and
        /// column, and ScriptVarItems in the later block, whose entries have a condition and
        /// priority.
        /// </summary>
        public List<ScriptTbVarItem> ScriptTbVarItems { get; set; }
    }

    public partial class ScriptTbVarItem
    {
        public int id { get; set; }
        public int row { get; set; }
        public int col { get; set; }
        public string txt { get; set; }
        public string formula { get; set; }
    }

    /// <summary>
    /// A label the script prints on the parts it names.
    /// </summary>
    public class ScriptTagData
    {
        public int id { get; set; }
        public string tag_name { get; set; }
        public string condition { get; set; }
        public string quantity { get; set; }
        public string note { get; set; }
        public string format1 { get; set; }
        public string format2 { get; set; }
        public string format3 { get; set; }
        public string format4 { get; set; }
        public CalculationType calculation { get; set; }
    }

    /// <summary>
    /// A check the script runs on a design.
    /// </summary>
    public partial class ScriptValidationData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string formula { get; set; }
        public string prompt_msg { get; set; }
        /// <summary>
        /// calc_method uses the enum nested in this class's other part, whose members run from
        /// EachOrder = 0 to EachGlass = 3.
        /// </summary>
        public ScriptValidationDataCalcMethod calc_method { get; set; }
        public int priority { get; set; }
    }

    /// <summary>
    /// A price line of a script and how it is counted.
    /// </summary>
    public partial class ScriptMoneyData
    {
        /// <summary>
        /// Only Default has a number and the rest count up from it, so Sash is 3, SASH 4, Opening
        /// 5, OPENING 6 and UNIT_SETTING 19; names differing only in case are separate values, and
        /// inserting a member shifts every later number already stored.
        /// </summary>
        public enum ScriptMoneyDataCalcMethod
        {
            Default = 0,
            Global,
            Frame,
            Sash,
            SASH,
            Opening,
            OPENING,
            Couple,
            COUPLE,
            COUPLE_ANY,
            Addon,
            ASH,
            AntiTheftFrame,
            ANTITHEFT,
            BATCH,
            SQUARE,
            SquareBar,
            GLASS_TOTAL,
            TotalGlassMonry,
            UNIT_SETTING
        }

        /// <summary>
        /// EndUserScriptMoneyData.ToScriptMoneyData copies each field of this class one by one,
        /// priority and note from the later block included, so a field added here must be added to
        /// that copy too or it is lost in the conversion.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        public string Variable { get; set; }
        public string price { get; set; }
        public string quantity { get; set; }
        public string print_condition { get; set; }
        public string tag { get; set; }
        public ScriptMoneyDataCalcMethod calc_method { get; set; }
    }

    /// <summary>
    /// A cost line of a script.
    /// </summary>
    public partial class ScriptCostData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string price { get; set; }
        public string quantity { get; set; }
        public int priority { get; set; }
    }

    /// <summary>
    /// A smallest area the script bills, by name (e.g. "固玻最小面积").
    /// </summary>
    public partial class ScriptMinAreaData
    {
        public int id { get; set; }
        public string name { get; set; }
        public double value { get; set; }
    }

    /// <summary>
    /// A field of an order's form: its label, choices and rules.
    /// </summary>
    public partial class OrderFormatData
    {
        public int id { get; set; }
        /// <summary>
        /// ScriptInfoDataHelper.GetOrderFormatByFog takes the formats whose script_id is null as a
        /// contract's fields, so a null here puts the field among the contract's rather than a
        /// script's.
        /// </summary>
        public int? script_id { get; set; }
        public string key { get; set; }
        public string name { get; set; }
        public string label { get; set; }
        public string english { get; set; }
        public string auto_value { get; set; }
        public string auto_value_english { get; set; }
        public string combox_list { get; set; }
        public string combox_english { get; set; }
        public string condition_list { get; set; }
        public string price_list { get; set; }
        public string note_list { get; set; }
        public string enable_condition { get; set; }
        public string thumb_url { get; set; }
        public string role { get; set; }
        public bool rule_type { get; set; }
        public int priority { get; set; }
        /// <summary>
        /// editable is a nullable int while the other flags here are bools, so it can hold more
        /// than two states or none.
        /// </summary>
        public int? editable { get; set; }
        public bool is_digital { get; set; }
        public bool is_hide_for_agency { get; set; }
    }

    /// <summary>
    /// A value an order gives one field of its form.
    /// </summary>
    public partial class OrderAttrData
    {
        /// <summary>
        /// key and value each have an English twin (key_english, value_english); image holds raw
        /// bytes and is null until set.
        /// </summary>
        public int id { get; set; }
        public int? order_id { get; set; }
        public string key { get; set; }
        public string key_english { get; set; }
        public string name { get; set; }
        public string label { get; set; }
        public string value { get; set; }
        public string value_english { get; set; }
        public string status { get; set; }
        public string status_label { get; set; }
        public byte[] image { get; set; }
    }

    public partial class OrderFormatItem
    {
        /// <summary>
        /// Carries only key, key_english, value and image, a subset of OrderAttrData's fields
        /// without ids, status or labels.
        /// </summary>
        public string key { get; set; }
        public string key_english { get; set; }
        public string value { get; set; }
        public byte[] image { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class ScriptData
    {
        public int priority { get; set; }
    }
}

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
        /// <summary>
        /// These two are inherited by EndUserScriptMoneyData and copied by its ToScriptMoneyData.
        /// </summary>
        public int priority { get; set; }
        public string note { get; set; }
    }
}
