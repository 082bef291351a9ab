using System.Linq;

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
