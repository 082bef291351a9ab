using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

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
            get { return IsComponentItem ? _compomentWidth ?? 0 : (double?)null; }
            set { _compomentWidth = value; }
        }

        public double? s_width
        {
            get { return IsComponentItem ? _sWidth ?? 0 : (double?)null; }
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
