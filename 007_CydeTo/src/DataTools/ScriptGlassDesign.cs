/*
 * Protobuf contract linking a script to a glass design, with air thickness and width and height
 * formula strings. The member numbers 1 to 6 fix the serialized field identity.
 */
using ProtoBuf;

namespace CydeTo.DataTools
{
    [ProtoContract]
    public class ScriptGlassDesign
    {
        /// <summary>
        /// Changing these ProtoMember numbers would stop existing serialized data from mapping onto
        /// the same properties.
        /// </summary>
        [ProtoMember(1)]
        public int id { get; set; }

        [ProtoMember(2)]
        public int script_id { get; set; }

        [ProtoMember(3)]
        public int glass_design_id { get; set; }

        [ProtoMember(4)]
        public double air_thickness { get; set; }

        [ProtoMember(5)]
        public string width_formula { get; set; }

        [ProtoMember(6)]
        public string height_formula { get; set; }
    }
}
