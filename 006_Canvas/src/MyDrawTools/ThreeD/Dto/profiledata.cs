/*
 * Copies the face widths of a ProfileData and takes its profile_spec as depth_mm. dxf_url starts
 * as an empty string rather than null.
 */
using CydeTo.DataTools;
namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class profileData
    {
        public profileData(ProfileData p)
        {
            big_face = p.big_face;
            small_face = p.small_face;
            depth_mm = p.profile_spec;
            dxf_url = "";
        }


        public double big_face { get; set; }
        public double small_face { get; set; }
        public double depth_mm { get; set; }
        public string dxf_url { get; set; }
    }
}
