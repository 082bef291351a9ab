using System.Collections.Generic;
using System;
using System.Linq;
using CydeTo.MathUtil;
using Newtonsoft.Json;

namespace CydeTo.DataTools
{
    /// <summary>
    /// One profile row of an order's bill of materials.
    /// </summary>
    public partial class OutitemBomData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public int? profile_id { get; set; }
        public int? ccbar_id { get; set; }
        public int? step_id { get; set; }
        public string frame_guid { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string theory_color { get; set; }
        public string wh_id { get; set; }
        public string note { get; set; }
        public string mark { get; set; }
        public string tag_name { get; set; }
        public string anchor { get; set; }
        public string cut_angle { get; set; }
        public string theory_cut_angle { get; set; }
        public string processing { get; set; }
        public string formula { get; set; }
        public string formula_tooltip { get; set; }
        public string format1 { get; set; }
        public string format2 { get; set; }
        public string woodmaterial { get; set; }
        public string is_welding { get; set; }
        public string produce_method { get; set; }
        public BarType profile_type { get; set; }
        public BomUsage bar_usage { get; set; }
        public MaterialType? material_type { get; set; }
        public double length { get; set; }
        public double theory_length { get; set; }
        public double total_length { get; set; }
        public double? area { get; set; }
        public double? coating_area { get; set; }
        public int count { get; set; }
        public int cir_seg_corner { get; set; }
        public bool optimizerable { get; set; }
        public bool rationale { get; set; }
        public bool? obj_type { get; set; }
        public bool? disable { get; set; }
        public List<OutitemBomItemData> cc_outitem_bom_item { get; set; }
    }

    /// <summary>
    /// A part of a bill-of-materials profile row.
    /// </summary>
    public partial class OutitemBomItemData
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public double? cost { get; set; }
        public double? rebate_money { get; set; }
        public double? weight { get; set; }
    }

    /// <summary>
    /// One glass row of an order's bill of materials.
    /// </summary>
    public partial class OutitemGlassData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public int? glass_id { get; set; }
        public int? step_id { get; set; }
        public string guid { get; set; }
        public string frame_guid { get; set; }
        public string addon_id { get; set; }
        public string cc_code { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string spec { get; set; }
        public string color { get; set; }
        public string unit { get; set; }
        public string note { get; set; }
        public string tag_name { get; set; }
        public string location { get; set; }
        public string status { get; set; }
        public string design_name { get; set; }
        public string separator_name { get; set; }
        public string glass_pattern_code { get; set; }
        public string glass_combination { get; set; }
        public string glass_design_info { get; set; }
        public string glass_file { get; set; }
        public int shape { get; set; }
        public string format1 { get; set; }
        public string format2 { get; set; }
        public string HeightFormulaString { get; set; }
        public string WidthFormulaString { get; set; }
        public GlassType glass_type { get; set; }
        public InstallMode install_mode { get; set; }
        public double width { get; set; }
        public double height { get; set; }
        public double theory_width { get; set; }
        public double theory_height { get; set; }
        public double thick { get; set; }
        public double? price { get; set; }
        public double? cost { get; set; }
        public double? rebate { get; set; }
        public double? rebate_money { get; set; }
        public double? weight { get; set; }
        public double? quantity { get; set; }
        public int count { get; set; }
        public int seq { get; set; }
        public OrderData order { get; set; }
        public bool is_fixed { get; set; }
        public bool is_steel { get; set; }
        public bool is_calc { get; set; }
        public bool is_factory_merge { get; set; }
        public bool? disable { get; set; }
        public byte[] image { get; set; }
    }

    /// <summary>
    /// One addon row of an order's bill of materials.
    /// </summary>
    public partial class OutitemAddonData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public int? step_id { get; set; }
        public int frame_index { get; set; }
        public string frame_guid { get; set; }
        public string addon_id { get; set; }
        public string cc_code { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string spec { get; set; }
        public string color { get; set; }
        public string theory_color { get; set; }
        public string unit { get; set; }
        public string note { get; set; }
        public string tag_name { get; set; }
        public string location { get; set; }
        public string requirement { get; set; }
        public string format1 { get; set; }
        public string format2 { get; set; }
        public string type { get; set; }
        public double? quantity { get; set; }
        public double? theory_quantity { get; set; }
        public double? price { get; set; }
        public double? cost { get; set; }
        public double? rebate_money { get; set; }
        public double? weight { get; set; }
        public double? width { get; set; }
        public double? height { get; set; }
        public int count { get; set; }
        public OrderData order { get; set; }
        public bool is_factory_install { get; set; }
        public bool optimizerable { get; set; }
        public bool? disable { get; set; }
    }

    /// <summary>
    /// One priced line of an order: a script money item and what it came to.
    /// </summary>
    public partial class OutitemMoneyData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public int? script_money_id { get; set; }
        public string name { get; set; }
        public string enable_condition { get; set; }
        public double? price { get; set; }
        public double? quantity { get; set; }
        public double? discount { get; set; }
        public double? money { get; set; }
        public int count { get; set; }
        public bool is_auto { get; set; }
    }

    /// <summary>
    /// One label row of an order.
    /// </summary>
    public partial class OutitemTagData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public int? step_id { get; set; }
        public string frame_guid { get; set; }
        public string tag_name { get; set; }
        public string cc_code { get; set; }
        public string color { get; set; }
        public string condition { get; set; }
        public string note { get; set; }
        public string customer_note { get; set; }
        public string format1 { get; set; }
        public string format2 { get; set; }
        public string format3 { get; set; }
        public string format4 { get; set; }
        public string quantity { get; set; }
        public string unit_quantity { get; set; }
        public bool? disable { get; set; }
    }

    /// <summary>
    /// One cost line of an order.
    /// </summary>
    public class OutitemCostData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public string name { get; set; }
        public string note { get; set; }
        public string tip { get; set; }
        public double? price { get; set; }
        public double? quantity { get; set; }
        public double? money { get; set; }
        public int priority { get; set; }
    }

    /// <summary>
    /// One priced line of an order at the end user's prices.
    /// </summary>
    public partial class OutitemMoneyEndUserData : OutitemMoneyData
    {
    }

    /// <summary>
    /// An order with all its output: the design order, the bill of materials, the prices and labels.
    /// </summary>
    public partial class OrderOutitemMapper
    {
        public int OrderId { get; set; }
        public OrderData Order { get; set; }
        public CCOrderData CadOrder { get; set; }
        public CustomerData Customer { get; set; }
        public List<OrderAttrData> OrderAttrs { get; set; }
        public List<OutitemBomData> OutitemBomList { get; set; }
        public List<OutitemGlassData> OutitemGlassList { get; set; }
        public List<OutitemAddonData> OutitemAddonList { get; set; }
        public List<OutitemMoneyData> OutitemMoneyList { get; set; }
        public List<OutitemMoneyEndUserData> OutitemMoneyEndUserList { get; set; }
        public List<OutitemCostData> OutitemCostList { get; set; }
        public List<OutitemTagData> OutitemTagList { get; set; }
        public List<ProcessStepPriceData> ProcessStepPriceList { get; set; }
        public List<OrderOutitemMapper> SubOrders { get; set; }
    }

    /// <summary>
    /// The price of one process step of an order.
    /// </summary>
    public partial class ProcessStepPriceData
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public string name { get; set; }
        public string step_price { get; set; }
        public string quantity { get; set; }
        public double? son_count { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        public OrderData order { get; set; }
        public ProfileData cc_profile { get; set; }
        public DateTime? deleted { get; set; }

        /// <summary>
        /// Links the row to its profile among the loaded ones.
        /// </summary>
        public void FillData()
        {
            cc_profile = ProfileDataHelper.ProfileDatas?.FirstOrDefault(p => p.id == profile_id);
        }
    }

    public partial class OutitemAddonData
    {
        public string addon_process_name { get; set; }
        public string AddonNameX { get; set; }
        public AddonData Addon { get; set; }
        public AddonData cc_addon { get; set; }
        public List<OutitemAddonData> cc_outitem_addon_item { get; set; }

        /// <summary>
        /// Links the row to its addon among the loaded ones.
        /// </summary>
        public void SetValue()
        {
            cc_addon = Addon = AddonDataHelper.AddonDatas?.FirstOrDefault(a => a.addon_id == addon_id);
        }
    }

    public partial class OutitemBomItemData
    {
        public AddonData cc_addon { get; set; }
        public DateTime? deleted { get; set; }

        /// <summary>
        /// Links the row to its addon among the loaded ones.
        /// </summary>
        public void FillData()
        {
            cc_addon = AddonDataHelper.AddonDatas?.FirstOrDefault(a => a.code == code);
        }
    }

    public partial class OutitemGlassData
    {
        public GlassData cc_glass { get; set; }
        public DateTime? deleted { get; set; }

        /// <summary>
        /// Links the row to its glass among the loaded ones.
        /// </summary>
        public void FillData()
        {
            cc_glass = GlassDataHelper.GlassDatas?.FirstOrDefault(g => g.id == glass_id);
        }
    }

    public partial class OrderOutitemMapper
    {
        public FinanceOrderGroup FinanceOrderGroup { get; set; }
        public List<OutitemBomItemData> OutitemBomItemList { get; set; }
        public string OutitemSoNoX => Order?.outitem_so_no;
    }
}

namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        /// <summary>
        /// "已删除" marks a row whose material the changed parameters took away.
        /// </summary>
        public string material_des { get; set; }

        /// <summary>
        /// The row's profile among the loaded ones; null when it matches none (an unchecked row).
        /// </summary>
        [JsonIgnore]
        public ProfileData CCProfile
        {
            get { return ProfileDataHelper.ProfileDatas == null ? null : ProfileDataHelper.ProfileDatas.FirstOrDefault(p => p.id == profile_id); }
        }

        /// <summary>
        /// The total length follows the length and count of the row.
        /// </summary>
        public void UpdateInnerLayout()
        {
            total_length = length * count;
        }
    }

    public partial class OutitemGlassData
    {
        /// <summary>
        /// The row's glass among the loaded ones; null when it matches none (an unchecked row).
        /// </summary>
        [JsonIgnore]
        public GlassData ccGlass
        {
            get { return GlassDataHelper.GlassDatas == null ? null : GlassDataHelper.GlassDatas.FirstOrDefault(g => g.id == glass_id); }
        }

        /// <summary>
        /// The quantity is the area of all the panes in square metres.
        /// </summary>
        public void CCompute()
        {
            quantity = MyMath.CalcuArea(width * height * count / 1000000.0);
        }
    }

    public partial class OutitemAddonData
    {
        /// <summary>
        /// A row with no quantity of its own takes the computed one.
        /// </summary>
        public void CCompute()
        {
            if (quantity == null)
            {
                quantity = theory_quantity;
            }
        }
    }

    public partial class OutitemMoneyData
    {
        /// <summary>
        /// The product the price row belongs to; negative when it matched none.
        /// </summary>
        public int? product_id { get; set; }

        /// <summary>
        /// Two price lists are the same when they hold the same rows, by name and money, in order.
        /// </summary>
        public static bool Same<T>(List<T> a, List<T> b) where T : OutitemMoneyData
        {
            if (a == null || b == null)
                return a == b;
            return a.Count == b.Count && a.Zip(b, (x, y) => x.name == y.name && (x.money ?? 0) == (y.money ?? 0)).All(same => same);
        }
    }
}
