using System.Collections.Generic;
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Globalization;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A profile (bar section) of the catalogue, with its items.
    /// </summary>
    public partial class ProfileData
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string note { get; set; }
        public int? series_id { get; set; }
        public int? profile_solution_id { get; set; }
        public int ccbarId { get; set; }
        public string wh_id { get; set; }
        public int? priority { get; set; }
        public BarType profile_type { get; set; }
        public ProfileItemType bom_type { get; set; }
        public SurfaceColorType surface_color { get; set; }
        public ProfileLocation profile_location { get; set; }
        public GoogleGroupSashAreaSolution google_group_sash_area_solution { get; set; }
        public int leaf_type { get; set; }
        public int? bridge_cut_type { get; set; }
        public BarJoinType? join_type { get; set; }
        public int track_count { get; set; }
        public int is_virtual { get; set; }
        public double ProfileWidth { get; set; }
        public double OverlapD { get; set; }
        public double ExtLength { get; set; }
        public double LengthA { get; set; }
        public double remnant { get; set; }
        public double self_insert_len { get; set; }
        public double fit_position_width { get; set; }
        public double profile_spec { get; set; }
        public double big_face { get; set; }
        public double small_face { get; set; }
        public double wing_width { get; set; }
        public double molecularsize { get; set; }
        public string overlap { get; set; }
        public double rebate { get; set; }
        public double coating_length { get; set; }
        public string covering_wall_length { get; set; }
        public double? glue_volume_kgm { get; set; }
        public double? meter_weight { get; set; }
        public double ActualMeterWeight { get; set; }
        public double weight { get; set; }
        public double? price { get; set; }
        public double? cost { get; set; }
        public decimal s_height { get; set; }
        public decimal cut_length { get; set; }
        public bool use_aluingot { get; set; }
        public bool optimizerable { get; set; }
        public bool IsComponent { get; set; }
        public string is_welding { get; set; }
        public string woodmaterial { get; set; }
        public string ab_axis { get; set; }
        public string colorSetting { get; set; }
        public string aux_track_param { get; set; }
        public string unit { get; set; }
        public string length_formula { get; set; }
        public string cut_name { get; set; }
        public List<ProfileItemData> cc_profile_item { get; set; }
        public List<ProfileItemData> ComponentProfilItems { get; set; }
        public List<ProfileData> AttachedProfileDatas { get; set; }
        public List<CcHoleData> cc_hole_datas { get; set; }
    }

    /// <summary>
    /// One item of a profile: a part or accessory, linked to the profile it is made of.
    /// </summary>
    public partial class ProfileItemData
    {
        public int id { get; set; }
        public int ccbarId { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string wh_id { get; set; }
        public string calc_formula { get; set; }
        public string new_enable_condition { get; set; }
        public string woodmaterial { get; set; }
        public string is_welding { get; set; }
        public string CutDesc { get; set; }
        public BarType profile_type { get; set; }
        public ProfileItemType bom_type { get; set; }
        public SurfaceColorType surface_color { get; set; }
        public int? bridge_cut_type { get; set; }
        public double length { get; set; }
        public string cut_angle { get; set; }
        public string count { get; set; }
        public double cost { get; set; }
        public double rebate_money { get; set; }
        public double weight { get; set; }
        public double ActualLength { get; set; }
        public double ActualMeterWeight { get; set; }
        public bool is_aluingot { get; set; }
        public bool use_aluingot { get; set; }
        public bool optimizerable { get; set; }
        public bool IsInner { get; set; }
        public ProfileData LinkProfileData { get; set; }
    }

    /// <summary>
    /// A relation between two profiles of a script.
    /// </summary>
    public partial class ProfileRelationData
    {
        public int id { get; set; }
        public int? profile_id { get; set; }
        public int? link_profile_id { get; set; }
    }
}

namespace CydeTo.DataTools
{
    /// <summary>
    /// The fields of a profile that the profile editor edits and saves.
    /// </summary>
    public partial class ProfileData
    {
        public double big_face_parm { get; set; }
        public string glass_slot { get; set; }
        public bool? has_bead { get; set; }
        public int bead_position { get; set; }
        public double insulation_strip_width { get; set; }
        public bool IsReverseColor { get; set; }
        public double remain_ceiling { get; set; }
        public double remain_floor { get; set; }
        public SourceType source_location_type { get; set; }
        public double decorative_rib_padding { get; set; }
        public string glass_apply_width { get; set; }
        public double profile_big_face { get; set; }

        /// <summary>
        /// The bar uses the profile serves, as their numbers joined by commas; empty serves all.
        /// </summary>
        public string usecontent { get; set; }

        /// <summary>
        /// The url of the profile's section drawing (.dxf) in the object store.
        /// </summary>
        public string content { get; set; }

        public List<ProfileAddonData> cc_profile_addon { get; set; }
        public List<ProfileProcessing> cc_profile_processing { get; set; }

        public bool CheckUseContent(BarUseType useType)
        {
            return string.IsNullOrEmpty(usecontent) ||
                   usecontent.Split(',').Contains(((int)useType).ToString());
        }
    }

    /// <summary>
    /// The kinds of profile items (type_key), one a tab of the profile editor, and the fields each
    /// kind fills. A field of another kind reads as filled, so that the editor's checks of one kind
    /// pass the items of the others.
    /// </summary>
    public partial class ProfileItemData
    {
        public const int SubKey = 11, AuxKey = 21, TrackAuxKey = 31, WoodKey = 41, ComponentMainKey = 51, ComponentAuxKey = 52;

        private bool? _isMainMaterial;
        private double? _compomentWidth, _sWidth;

        public int type_key { get; set; }
        public int? linked_profile_id { get; set; }
        public string enable_condition { get; set; }
        public string position { get; set; }
        public string content { get; set; }
        public double? glass_insert { get; set; }
        public string note { get; set; }

        private bool IsComponentItem => type_key == ComponentMainKey || type_key == ComponentAuxKey;

        public bool? is_main_material
        {
            get { return IsComponentItem ? _isMainMaterial : false; }
            set { _isMainMaterial = value; }
        }

        public double? compoment_width
        {
            get { return IsComponentItem ? _compomentWidth : (double?)null; }
            set { _compomentWidth = value; }
        }

        public double? s_width
        {
            get { return IsComponentItem ? _sWidth : (double?)null; }
            set { _sWidth = value; }
        }

        [JsonIgnore]
        public string child_profile_code => CodeOf(SubKey);

        [JsonIgnore]
        public string child_aux_code => CodeOf(AuxKey);

        [JsonIgnore]
        public string ribcode_aux_code => CodeOf(TrackAuxKey);

        [JsonIgnore]
        public string wood_code => CodeOf(WoodKey);

        private string CodeOf(int kind)
        {
            return type_key == kind ? code : type_key.ToString();
        }
    }
}

namespace CydeTo.DataTools
{
    // 推拉、折叠扇排扇时读的型材数据：搭接量、面的内外、与别的型材的插入深度
    public partial class ProfileData
    {
        /// <summary>
        /// 一组 count 扇时相邻两扇的搭接量：overlap 写作 "扇数:搭接量" 以逗号分隔，
        /// 或只有一个数对任何扇数都适用；没有写时取 OverlapD
        /// </summary>
        public double GetOverLap(int count)
        {
            double value;
            if (string.IsNullOrWhiteSpace(overlap))
                return OverlapD;
            if (double.TryParse(overlap, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            foreach (var pair in overlap.Split(',', ';').Select(s => s.Split(':')).Where(p => p.Length == 2))
            {
                int n;
                if (int.TryParse(pair[0].Trim(), out n) && n == count && double.TryParse(pair[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return value;
            }
            return OverlapD;
        }

        /// <summary>
        /// 给每个子项挂上它所链接的型材(linked_profile_id)；force 时已挂上的也重新挂
        /// </summary>
        public void RefreshProfileItem(bool force = false)
        {
            if (cc_profile_item == null) return;
            foreach (var pi in cc_profile_item.Where(p => p.linked_profile_id > 0 && (force || p.LinkProfileData == null)))
            {
                var linked = ProfileDataHelper.ProfileDatas?.FirstOrDefault(p => p.id == pi.linked_profile_id);
                if (linked != null)
                    pi.LinkProfileData = linked.ShallowCopyEntity();
            }
        }
    }

    public partial class ProfileItemData
    {
        public FaceType face_type { get; set; }
    }

    public partial class ProfileRelationData
    {
        /// <summary>
        /// 链接的型材插进这根型材的深度
        /// </summary>
        public double insert_len { get; set; }
    }
}

namespace CydeTo.DataTools
{
    /// <summary>
    /// What a bill of materials reads of a profile: its cut length and cut description on a bar, its material, and
    /// its items linked to the profiles they are made of.
    /// </summary>
    public partial class ProfileData
    {
        public double ActualLength { get; set; }
        public string CutDesc { get; set; }

        /// <summary>
        /// An aluminium-wood profile (bridge cut type 4).
        /// </summary>
        public bool IsAlumWood => bridge_cut_type == (int)BridgeCutType.AlumWood;

        /// <summary>
        /// A thermal break (a strip or a glued break, bridge cut types 2 and 3): it takes the whole colour.
        /// </summary>
        public bool IsBridgeCutOff => bridge_cut_type == (int)BridgeCutType.Strip || bridge_cut_type == (int)BridgeCutType.Glue;
    }

    public partial class ProfileItemData
    {
        public string processing { get; set; }

        /// <summary>
        /// A thermal break (bridge cut types 2 and 3), as on a profile.
        /// </summary>
        public bool IsBridgeCutOff => bridge_cut_type == (int)BridgeCutType.Strip || bridge_cut_type == (int)BridgeCutType.Glue;
    }

    public partial class GlassItemData
    {
        public string cut_angle { get; set; }
        public SurfaceColorType surface_color { get; set; }
    }
}
