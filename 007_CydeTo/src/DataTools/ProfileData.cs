using System.Collections.Generic;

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
