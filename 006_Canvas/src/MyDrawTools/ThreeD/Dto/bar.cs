/*
 * Turns a drawing-side Bar into a 3D transfer object that holds its four corner vertices, its
 * profile data, a depth taken from the profile spec and an arc height.
 */
using CydeTo.DataTools;
using System.Collections.Generic;

namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class bar: threeDBase
    {
        public bar()
        {

        }
        public bar(Bar b)
        {
            // `as` gives null for a straight bar, so arcHeight falls back to 0 and is nonzero only
            // for a BarArc.
            BarArc arc = b as BarArc;
            arcHeight = arc != null ? arc.ArcHeight : 0;
            this.profileData = new profileData(b.ProfileData);
            depth = b.ProfileData.profile_spec;
            this.profileData = new profileData(b.ProfileData);
            z_offset = 15;
            vector2s = new List<UnitPoint>
            {
                b.BarVertexs.LTVertex,
                b.BarVertexs.RTVertex,
                b.BarVertexs.RBVertex,
                b.BarVertexs.LBVertex
            };
        }
        public List<UnitPoint> vector2s { get; set; }
        public double arcHeight { get; set; }
        public profileData profileData { get; set; }
    }
}   
