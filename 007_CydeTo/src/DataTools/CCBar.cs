/*
 * Holds one bar record: stock levels, dimensions, weight, cost and enum classifications, with each
 * enum also exposed as its description text. The free-form param string carries JSON whose shape
 * depends on type, and the settings getters parse it again on every read. FillBar rebuilds a bar's
 * base relations and extension from the shared loaders in DataLoaderFactory, and BarChildren needs
 * those relations loaded before it is read. UpdateRelatedItemProperty copies the bar's current
 * values onto profiles, profile item data, addon relations and glass items that reference its Id.
 * The two display models expose a wrapped bar read-only.
 */
using CydeTo.Extensions;
using CydeTo.Attributes.Insight.Utils.Common;
using Helper;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using DevExpress.XtraPrinting.Native;
using System.Linq;
using CydeTo;

namespace CydeTo.DataTools
{
    public partial class CCBar
    {
        /// <summary>
        /// param starts as an empty string rather than null; every settings getter treats a blank
        /// param as having no parameters and returns null, or 0 for SquareWidth.
        /// </summary>
        public CCBar()
        {
            param = String.Empty;
        }

        public int Id { get; set; }
        [Alias("型材名称")]
        public string name { get; set; }
        public int? inventory { get; set; }
        public int? max_inventory { get; set; }
        public int? min_inventory { get; set; }
        public int? freeze_inventory { get; set; }
        public int? warning_inventory { get; set; }
        [Alias("型材编号")]
        public string code { get; set; }
        public CCBarMaterialType material_type { get; set; }
        /// <summary>
        /// Text form of material_type through its description; assigning a string converts it back
        /// with GetEnum, which changes material_type itself. Ignored by JSON, so only the enum is
        /// serialized.
        /// </summary>
        [Alias("材料类型"), JsonIgnore]
        public string MaterialTypeDesc
        {
            get { return material_type.GetDescription(); }
            set { material_type = value.GetEnum<CCBarMaterialType>(); }
        }
        public BridgeCutType bridge_cut_type { get; set; }

        /// <summary>
        /// Same description round-trip as MaterialTypeDesc, backed by bridge_cut_type.
        /// </summary>
        [Alias("断桥类型"), JsonIgnore]
        public string BridgeCutTypeDesc
        {
            get { return bridge_cut_type.GetDescription(); }
            set { bridge_cut_type = value.GetEnum<BridgeCutType>(); }
        }
        public CCBarType type { get; set; }
        [JsonIgnore, Alias("型材类型")]
        public string TypeDesc
        {
            get { return type.GetDescription(); }
            set { type = value.GetEnum<CCBarType>(); }
        }
        [Alias("型材大面(mm)")]
        public double width { get; set; }
        [Alias("材料深度(mm)")]
        public double depth { get; set; }
        [Alias("壁厚(mm)")]
        public double thick { get; set; }
        [Alias("米重(kg/m)")]
        public double meter_weight { get; set; }
        [Alias("喷涂周长(mm)")]
        public double coating_length { get; set; }
        /// <summary>
        /// Holds JSON whose schema is chosen by type, or a bare number for Square bars; see the
        /// settings getters below.
        /// </summary>
        public String param { get; set; }
        public String remaining_limit { get; set; }
        [Alias("成本(元)")]
        public double cost { get; set; }
        public double cutting_height { get; set; }
        public bool is_mechine_cutting { get; set; }
        public List<CCBarExtension> cc_bar_extension { get; set; }
        public List<CCBarRelation> cc_bar_base { get; set; }
        public List<CCBarRelation> cc_bar_child { get; set; }
        public bool is_deleted { get; set; }
        public bool? optimizerable { get; set; }
        public string venusId { get; set; }
        public double price { get; set; }
        public int? domain_id { get; set; }
        public CCBarExtension CcBarExtension { get; set; }
        public List<CCBar> ChildBars { get; set; }
        /// <summary>
        /// Read-only duplicate of BridgeCutTypeDesc without JsonIgnore, so this text is written
        /// into serialized JSON while BridgeCutTypeDesc is not.
        /// </summary>
        public String BridgeCutType
        {
            get { return bridge_cut_type.GetDescription(); }
        }

        [JsonIgnore]
        public String Type
        {
            get { return type.GetDescription(); }
        }

        /// <summary>
        /// Parsed only when param is non-blank and type is Frame, otherwise null. There is no
        /// try/catch here, so an exception from JSON.parse reaches the caller.
        /// </summary>
        public CCBarParameterWithBead FrameSetting
        {
            get
            {
                CCBarParameterWithBead cCBarParameterWithBead = null;
                if (!string.IsNullOrWhiteSpace(param))
                {
                    if (type == CCBarType.Frame)
                    {
                        cCBarParameterWithBead = JSON.parse<CCBarParameterWithBead>(this.param);
                    }
                }
                return cCBarParameterWithBead;
            }
        }

        /// <summary>
        /// Same rules as FrameSetting, for Corner bars. Each read parses param again and returns a
        /// new object.
        /// </summary>
        public CCBarParameterCorner CornerSetting
        {
            get
            {
                CCBarParameterCorner cCBarParameterCorner = null;
                if (!string.IsNullOrWhiteSpace(param))
                {
                    if (type == CCBarType.Corner)
                    {
                        cCBarParameterCorner = JSON.parse<CCBarParameterCorner>(this.param);
                    }
                }
                return cCBarParameterCorner;
            }
        }


        /// <summary>
        /// Null for a blank param or a non-Square bar. If parsing throws, an empty instance
        /// (square_width 0, empty lists) is returned, so callers cannot tell bad JSON from an empty
        /// object.
        /// </summary>
        public CCBarParameterWithSquare SquareSetting
        {
            get
            {
                try
                {
                    CCBarParameterWithSquare Setting = null;
                    if (!string.IsNullOrWhiteSpace(param))
                    {
                        if (type == CCBarType.Square)
                        {
                            Setting = JSON.parse<CCBarParameterWithSquare>(this.param);
                        }
                    }
                    return Setting;
                }
                catch(Exception e)
                {
                    return new CCBarParameterWithSquare();
                }
            }

        }
        /// <summary>
        /// Accepts param either as a plain number or as JSON. Example: a Square bar with param "45"
        /// returns 45 straight from TryParse; with {"square_width":30} TryParse fails and leaves 0,
        /// so the JSON path returns 30. A parsed number of 0 or less also falls through to JSON
        /// parsing, and any exception there yields 0. Non-Square bars always get 0.
        /// </summary>
        public double SquareWidth
        {
            get
            {
                try
                {
                    CCBarParameterWithSquare Setting = null;
                    if (!string.IsNullOrWhiteSpace(param))
                    {
                        if (type == CCBarType.Square)
                        {
                            double SquareWidth = 0;
                            double.TryParse(param, out SquareWidth);
                            if (SquareWidth > 0)
                            {
                                return SquareWidth;
                            }
                            Setting = JSON.parse<CCBarParameterWithSquare>(this.param);
                        }
                    }
                    return Setting != null ? Setting.square_width : 0;
                }
                catch (Exception e)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads only the base fields shared by every parameter shape, whatever the type is.
        /// Returns null for a blank param and an empty CCBarParameter if parsing throws.
        /// </summary>
        public CCBarParameter WarehouseSetting
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(this.param))
                        return null;
                    return JSON.parse<CCBarParameter>(this.param);
                }
                catch(Exception e)
                {
                    return new CCBarParameter();
                }
            }
        }

        /// <summary>
        /// Reloads this bar's relations and extension from the loaders' Items; a bar with Id 0 or
        /// below is left untouched. The three lists must already be non-null, because they are
        /// cleared first; clearing keeps repeated calls from adding duplicates. cc_bar_child is
        /// emptied and not refilled here.
        /// </summary>
        public void FillBar()
        {
            if (this.Id <= 0)
                return;
            var barLoader = DataLoaderFactory.Instance.GetLoader<CCBar>();
            var relationLoader = DataLoaderFactory.Instance.GetLoader<CCBarRelation>();
            var extensionLoader = DataLoaderFactory.Instance.GetLoader<CCBarExtension>();
            this.cc_bar_base.Clear();
            this.cc_bar_child.Clear();
            this.cc_bar_extension.Clear();
            // Each relation whose base is this bar gets its cc_bar_child resolved by child_id;
            // relations whose child bar is not in the loader are dropped.
            relationLoader.Items.Where(p => p.base_id == this.Id).ForEach(relation =>
            {
                var child = barLoader.Items.FirstOrDefault(p => p.Id == relation.child_id);
                if (child != null)
                {
                    relation.cc_bar_child = child;
                    this.cc_bar_base.Add(relation);
                }
            });
            // Only the first matching extension is kept, so the list holds at most one item after
            // this call.
            var extension = extensionLoader.Items.FirstOrDefault(p => p.cc_bar_id == this.Id);
            if (extension != null)
            {
                this.cc_bar_extension.Add(extension);
            }
        }

        /// <summary>
        /// Returns (child bar, relation) pairs from cc_bar_base, or an empty list when none are
        /// loaded. It relies on each relation's cc_bar_child being set, as FillBar does. Each read
        /// calls FillBar on every child, so repeated reads repeat that loading.
        /// </summary>
        public List<Tuple<CCBar, CCBarRelation>> BarChildren
        {
            get
            {
                var result = new List<Tuple<CCBar, CCBarRelation>>();
                if (this.cc_bar_base == null || this.cc_bar_base.Count <= 0)
                    return result;
                this.cc_bar_base.ForEach(c =>
                {
                    c.cc_bar_child.FillBar();
                    result.Add(Tuple.Create(c.cc_bar_child, c));
                });
                return result;
            }
        }

        /// <summary>
        /// Returns the first extension, or null when the list is null or empty.
        /// </summary>
        public CCBarExtension BarExtension
        {
            get
            {
                if (this.cc_bar_extension != null && this.cc_bar_extension.Count > 0)
                {
                    return this.cc_bar_extension.FirstOrDefault();
                }
                return null;
            }
        }

        /// <summary>
        /// Pushes this bar's current values into every loaded item that references its Id. The
        /// queries are lazy and are enumerated by the ForEach calls below. Each target kind
        /// receives a different subset of fields; addon relations, for example, only get name,
        /// code, VenusId and coating_length.
        /// </summary>
        public void UpdateRelatedItemProperty()
        {
            var Profiles = DataLoaderFactory.Instance.Profile.Items.Where(x => x.ccbarId == this.Id);
            var ProfileData = ProfileItemDataHelper.ProfileItemDatas.Where(x => x.ccbarId == this.Id);
            var addonRelations = DataLoaderFactory.Instance.GetLoader<AddonProfileRelationData>().Items.Where(x => x.link_bar_id == this.Id);
            // A null glass list or a null item list counts as empty, so missing glass data
            // produces no updates.
            var glassItems = (DataLoaderFactory.Instance.GetLoader<GlassData>().Items ?? new List<GlassData>()).SelectMany(g => g.cc_glass_items ?? new List<GlassItemData>()).Where(x => x.ccbarId == this.Id);
            Profiles.ForEach(p =>
            {
                p.code = code;
                p.name = name;
                p.bridge_cut_type = (int)bridge_cut_type;
                p.meter_weight = meter_weight;
                p.remaining_limit = remaining_limit;
                p.cost = cost;
                p.wh_id = venusId;
                p.coating_length = coating_length;
                p.BigFaceWidth = width;
                // Corner geometry is copied only when this bar's own type is Corner, because
                // CornerSetting is null otherwise, and each access parses param again. The mapping
                // is front to big_face, side as text to overlap, inside_front to small_face,
                // inside_side to profile_spec, and angle to self_insert_len.
                if (p.profile_type == BarType.Corner && CornerSetting != null)
                {
                    p.big_face = CornerSetting.front;
                    p.overlap = CornerSetting.side.ToString();
                    p.small_face = CornerSetting.inside_front;
                    p.profile_spec = CornerSetting.inside_side;
                    p.self_insert_len = CornerSetting.angle;
                }
            });
            ProfileData.ForEach(pi =>
            {
                pi.name = name;
                pi.code = code;
                pi.meter_weight = meter_weight;
                pi.cost = cost;
                pi.wh_id = venusId;
                pi.coating_length = coating_length;
            });
            addonRelations.ForEach(ap =>
            {
                ap.name = name;
                ap.code = code;
                ap.VenusId = venusId;
                ap.coating_length = coating_length;
            });
            glassItems.ForEach(gp =>
            {
                gp.name = name;
                gp.code = code;
                gp.cost = cost;
                gp.meter_weight = meter_weight;
                gp.wh_id = venusId;
                gp.coating_length = coating_length;
            });
        }
    }

    /// <summary>
    /// Links a base bar to a child bar by id, with the child's location and count. FillBar sets
    /// cc_bar_child on the relations it loads; it does not set cc_bar_base.
    /// </summary>
    public class CCBarRelation
    {
        public int Id { get; set; }
        public int base_id { get; set; }
        public int child_id { get; set; }
        public CCBarSubLocation location { get; set; }
        public int count { get; set; }
        public CCBar cc_bar_base { get; set; }
        public CCBar cc_bar_child { get; set; }
    }

    /// <summary>
    /// Binary content and EMF data attached to one bar through cc_bar_id.
    /// </summary>
    public class CCBarExtension
    {
        public int Id { get; set; }
        public int cc_bar_id { get; set; }
        public byte[] content { get; set; }
        public byte[] emf_data { get; set; }
        /// <summary>
        /// Excluded from JSON, so serializing a bar's extensions does not lead back into the bar.
        /// </summary>
        [JsonIgnore]
        public CCBar cc_bar { get; set; }
        public string thumb_url { get; set; }
    }

    /// <summary>
    /// Base shape of the JSON in CCBar.param. The constructor creates empty lists, so the fallback
    /// instances returned on a parse failure have empty lists rather than null.
    /// </summary>
    public class CCBarParameter
    {
        public CCBarParameter()
        {
            material_length = new List<double>();
            surface_color = new List<SurfaceColorType>();
        }
        public List<double> material_length { get; set; }

        public List<SurfaceColorType> surface_color { get; set; }
    }

    public class CCBarParameterWithSquare : CCBarParameter
    {
        public double square_width { get; set; }
    }

    public class CCBarParameterWithBead:CCBarParameter
    {
        public double big_face_param { get; set; }
    }

    /// <summary>
    /// Shape of param for Corner bars; UpdateRelatedItemProperty copies these values onto corner
    /// profiles.
    /// </summary>
    public class CCBarParameterCorner : CCBarParameter
    {
        public double angle { get; set; }
        public double front { get; set; }
        public double side { get; set; }
        public double inside_front { get; set; }
        public double inside_side { get; set; }
    }

    /// <summary>
    /// Read-only projection of a bar. Every getter dereferences Bar, so Bar must be set before any
    /// of them is read. ChildBars starts as its own empty list, separate from Bar.ChildBars.
    /// </summary>
    public class BarDisplayModel
    {
        public BarDisplayModel()
        {
            this.ChildBars = new List<CCBar>();
        }

        public CCBar Bar { get; set; }
        public string name { get { return Bar.name; } }
        public string code { get { return Bar.code; } }
        public string material_type { get { return Bar.material_type.GetDescription(); } }
        public string BridgeCutType { get { return Bar.BridgeCutType; } }
        public string Type { get { return Bar.Type; } }
        public double width { get { return Bar.width; } }
        public double depth { get { return Bar.depth; } }
        public double thick { get { return Bar.thick; } }
        public double meter_weight { get { return Bar.meter_weight; } }
        public double coating_length { get { return Bar.coating_length; } }
        public double cost { get { return Bar.cost; } }
        public bool? optimizerable { get { return Bar.optimizerable; } }
        public List<CCBar> ChildBars { get; set; }
    }

    /// <summary>
    /// Smaller projection without dimensions or ChildBars; Bar must be set before any getter is
    /// read.
    /// </summary>
    public class ChildBarDisplayModel
    {
        public CCBar Bar { get; set; }
        public string name { get { return Bar.name; } }
        public string code { get { return Bar.code; } }
        public string material_type { get { return Bar.material_type.GetDescription(); } }
        public string BridgeCutType { get { return Bar.BridgeCutType; } }
        public string Type { get { return Bar.Type; } }
        public double meter_weight { get { return Bar.meter_weight; } }
        public double cost { get { return Bar.cost; } }
        public bool? optimizerable { get { return Bar.optimizerable; } }
    }
}
