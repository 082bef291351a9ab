/*
 * Holds catalogue records for glass, glass items and addons, plus the enums their fields use.
 * GlassData is spread over three partial parts, which add its addons, layers and conditional sale
 * prices. None of these types has logic.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A glass (or screen, or panel) of the catalogue, with its items.
    /// </summary>
    public partial class GlassData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string spec { get; set; }
        public string addon_id { get; set; }
        public GlassType type { get; set; }
        public double thick { get; set; }
        public bool is_virtual { get; set; }
        public bool is_factory_merge { get; set; }
        /// <summary>
        /// cost, sale_price, rebate and price are stored independently; nothing here works out one
        /// from the others.
        /// </summary>
        public double cost { get; set; }
        public double sale_price { get; set; }
        public double rebate { get; set; }
        public double price { get; set; }
        /// <summary>
        /// The only decimal on the glass. Null means no weight per square metre was set, which is
        /// different from 0.
        /// </summary>
        public decimal? weight_per_sqm { get; set; }
        /// <summary>
        /// The louvre values are nullable and stay null for glass without them.
        /// </summary>
        public double? louvre_min_area { get; set; }
        public double? louvre_height { get; set; }
        public double? louvre_overlap { get; set; }
        /// <summary>
        /// Null until assigned; nothing here creates an empty list.
        /// </summary>
        public List<GlassItemData> cc_glass_items { get; set; }
        public List<GlassValidation> GlassValidations { get; set; }
    }

    /// <summary>
    /// One item of a glass: a part counted by its formula when its condition holds.
    /// </summary>
    public partial class GlassItemData
    {
        public int id { get; set; }
        public int ccbarId { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string wh_id { get; set; }
        /// <summary>
        /// The condition, count and formula are kept as text and are not parsed here.
        /// </summary>
        public string enable_condition { get; set; }
        public string count { get; set; }
        public string calc_formula { get; set; }
        public bool optimizerable { get; set; }
        public FaceType face_type { get; set; }
    }

    /// <summary>
    /// An addon (hardware or accessory) of the catalogue.
    /// </summary>
    public partial class AddonData
    {
        public int id { get; set; }
        public string addon_id { get; set; }
        /// <summary>
        /// These links are nullable, so null means no base addon, base or linked bar.
        /// </summary>
        public int? base_addon_id { get; set; }
        public int? base_id { get; set; }
        public int? link_bar_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string spec { get; set; }
        public string color { get; set; }
        public string unit { get; set; }
        public string note { get; set; }
        public string category { get; set; }
        public string catelog { get; set; }
        public AddonType type { get; set; }
        /// <summary>
        /// length and cost are nullable, so an addon may have neither.
        /// </summary>
        public double? length { get; set; }
        public double? cost { get; set; }
        public bool is_factory_install { get; set; }
    }

    /// <summary>
    /// Every member has an explicit value, so each one keeps its number even if members are
    /// inserted or reordered. English and Chinese names both appear.
    /// </summary>
    public enum GlassType
    {
        Glass = 0,
        Monolayer = 1,
        FlyScreen = 2,
        Plate = 3,
        Honeycomb = 4,
        KB = 5,
        KC = 6,
        WWS = 7,
        单玻 = 8,
        钢化 = 9,
        纱网 = 10,
        蜂巢 = 11,
        蜂窝铝板 = 12,
        八度百叶 = 13,
        炙钢真空玻璃 = 14
    }

    /// <summary>
    /// Explicit values 0 to 4; 非钢 is 0, the default for an unset field.
    /// </summary>
    public enum SteelType
    {
        非钢 = 0,
        面钢 = 1,
        底钢 = 2,
        双面钢 = 3,
        钢中空 = 4
    }

    /// <summary>
    /// Explicit values, so Group is always 1 and SixSystemFinishGroup is 6.
    /// </summary>
    public enum AddonType
    {
        Addon = 0,
        Group = 1,
        AddonGroup = 2,
        Parent = 3,
        Follow = 4,
        QueryAddon = 5,
        SixSystemFinishGroup = 6
    }

    /// <summary>
    /// How the count of an addon item is worked out.
    /// </summary>
    public enum AddonItemCalcMethod
    {
        /// <summary>
        /// FormulaDefault is 0, so an unset field of this type reads as FormulaDefault.
        /// </summary>
        FormulaDefault = 0,
        ItemSingleCalcMethod = 1,
        SashCalcMethod = 2,
        CasementCalcMethod = 3,
        DoubleLeafCalcMethod = 4,
        ScreenCalcMethod = 5,
        DoubleScreenCalcMethod = 6,
        AirScreenCalcMethod = 7,
        FanCalcMethod = 8,
        FixedGlassCalcMethod = 9
    }

    /// <summary>
    /// Only Whole is explicit, so Join is 1 and JoinT is 2.
    /// </summary>
    public enum PlateCombinationMode
    {
        Whole = 0,
        Join,
        JoinT
    }

    public enum GlassPlateType
    {
        GlassPlate = 0
    }

    /// <summary>
    /// Normal is 0, the value an unset field of this type holds.
    /// </summary>
    public enum FrameKindType
    {
        Normal = 0,
        Display = 1
    }
}

namespace CydeTo.DataTools
{
    public partial class GlassData
    {
        /// <summary>
        /// Both lists stay null until assigned.
        /// </summary>
        public List<GlassAddonData> cc_glass_addons { get; set; }
        public List<GlassLayerData> cc_glass_layers { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class GlassData
    {
        /// <summary>
        /// 按条件的售价：第一条成立的售价代替 sale_price
        /// </summary>
        public List<GlassSaleData> cc_glass_sale { get; set; }
    }

    /// <summary>
    /// One conditional price: the condition is kept as text and is not parsed here; sale is the
    /// amount that goes with it.
    /// </summary>
    public class GlassSaleData
    {
        public int id { get; set; }
        public string condition { get; set; }
        public double sale { get; set; }
    }
}
